/*
 * Drives the main menu. On start it shows an interstitial ad and, on Android, creates a native
 * exit dialog through a Java class. Each frame it casts a ray from the mouse position into the
 * scene. On a left click it acts on the name of the collider hit: it loads scene 1, opens a store
 * page, or shows the exit dialog. On Android the Escape key shows the same exit dialog.
 */
using UnityEngine;
using System.Collections;

public class mainmenu : MonoBehaviour {
	
	Ray ray;
    RaycastHit hit;
	public AudioClip bsound;
    public GameObject dialogexit;
	   /// <summary>
	   /// Created only in Start on Android, so each call on exitClassObject is guarded by a
	   /// platform check.
	   /// </summary>
	   private AndroidJavaClass exitClass;
    private AndroidJavaObject exitClassObject;

    public GameObject fb;
    public GameObject exit;
    public GameObject play;
    public GameObject moreapps;
    public GameObject yes;
    public GameObject no;


    public static bool ads = false;
	// Use this for initialization
	void Start () 
	{


        DMAD.Instance.ShowInterstitial("ads");
		
        if (Application.platform == RuntimePlatform.Android)
        {
            exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
            exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
            exitClassObject.Call("CreateExitDialog");
        }
	}
	
	// Update is called once per frame
	void Update () 
	{
 if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
        {
            exitClassObject.Call("ShowExitDialog");
        }
        ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		// Clicks are handled only when the ray hits a collider, so a click on empty space does
		// nothing.
		if(Physics.Raycast(ray, out hit))
		{
            if (Input.GetMouseButtonDown(0))
            {

                Debug.Log(hit.collider.name);
                if (hit.collider.name == "play")
                {
                    this.GetComponent<AudioSource>().PlayOneShot(bsound);
                    Application.LoadLevel(1);
                }

                // The more-apps button matches either by its name or by being the assigned
                // moreapps object.
                if (hit.collider.name == "moreapps" || hit.collider.gameObject == moreapps)
                {
                    this.GetComponent<AudioSource>().PlayOneShot(bsound);

                    Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGameStudio");

                }
                if (hit.collider.name == "feedback")
                {
                    this.GetComponent<AudioSource>().PlayOneShot(bsound);

                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.stuntcar");

                }
                if (hit.collider.name == "exit" && Application.platform == RuntimePlatform.Android)
                {
                    exitClassObject.Call("ShowExitDialog");
                }




            }
		}
	}
/// <summary>
/// Restores a sprite's color to white 0.2 seconds after it is started.
/// </summary>
IEnumerator changecolor(GameObject gob)
	{
		yield return new WaitForSeconds(0.2f);
		gob.GetComponent<SpriteRenderer>().color=Color.white;
	}
}
