/*
 * Drives the level-selection screen. Awake normalises the saved "LevelOpen" count in PlayerPrefs
 * and caches it in levelOpen. Update then reads levelOpen every frame to unlock that many level
 * buttons. A click is handled either by Update's raycast, which loads the scene named after the
 * clicked collider, or by PlayLevel and backbuttton when they are wired to UI events. On Android,
 * Start asks a Java activity to build an exit dialog, and Escape goes back one scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{

    public bool check;
    public GameObject backBtn;
    public GameObject loading;
    public GameObject left;
    public GameObject rite;
    public GameObject secpart1;
    public GameObject secpart2;
    public GameObject lev;
    RaycastHit hit;
    public GameObject button01;
    public GameObject[] levels;
    GameObject lockicon;
    public int levelOpen;
    public AudioClip bsound;
    AndroidJavaClass exitClass;
    AndroidJavaObject exitClassObject;
    void Awake()
    {
        Debug.Log(PlayerPrefs.GetInt("LevelOpen"));
        // A missing key reads as 0, so a fresh install starts with one level unlocked.
        if (PlayerPrefs.GetInt("LevelOpen") == 0)
        {
            PlayerPrefs.SetInt("LevelOpen",1);
        }
		// A stored 11 is pulled back to 10, so levelOpen from this path never exceeds 10. The
		// levels array needs at least that many entries, because Update indexes it from 0 to
		// levelOpen-1.
		if (PlayerPrefs.GetInt ("LevelOpen") == 11)
		{
			PlayerPrefs.SetInt ("LevelOpen",10);
		}
        levelOpen = PlayerPrefs.GetInt("LevelOpen");
    }
    // Use this for initialization
    void Start()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
            exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
            exitClassObject.Call("CreateExitDialog");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                Application.LoadLevel(Application.loadedLevel - 1);
            }
        }
         // This runs every frame. With levelOpen 3, it enables the Buttons on levels[0], [1] and
         // [2] and hides each one's first child.
         for (int i = 0; i < levelOpen; i ++)
        {
             levels[i].GetComponent<Button>().enabled = true;
            lockicon = levels[i].transform.GetChild(0).gameObject;
            lockicon.SetActive(false);
        }

        check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
        if (check && Input.GetMouseButtonDown(0))
        {
            GetComponent<AudioSource>().PlayOneShot(bsound);
            // Any hit other than the three navigation objects counts as a level. The collider's
            // GameObject name is passed to LoadLevel as a scene name.
            if (hit.collider != null && hit.collider.gameObject != backBtn  && hit.collider.gameObject != left && hit.collider.gameObject != rite)
            {
                loading.SetActive(true);
                Application.LoadLevel(hit.collider.name);
            }
           
            if (hit.collider.gameObject == backBtn)
            {
                DMAD.Instance.ShowInterstitial("ads");
                GetComponent<AudioSource>().PlayOneShot(bsound);
                Application.LoadLevel(Application.loadedLevel - 1);
            }
        }

    }
    public void PlayLevel(int levelNum)
    {

        DMAD.Instance.ShowInterstitial("ads");
        GetComponent<AudioSource>().PlayOneShot(bsound);
        loading.SetActive(true);
        // The offset maps level numbers onto build indices; for example, levelNum 1 loads index 3.
        Application.LoadLevel(levelNum + 2);
    }
    public void backbuttton()
    {            
        DMAD.Instance.ShowInterstitial("ads");
        GetComponent<AudioSource>().PlayOneShot(bsound);
        Application.LoadLevel(Application.loadedLevel - 1);
    }

}
