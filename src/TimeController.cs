/*
 * Runs a level's countdown and vehicle setup. Start loads the time limit for the current build
 * index, resets the static timer and flags, and on Android creates the Java exit dialog. Update
 * first activates the vehicle, camera, control images and camera button picked by
 * excavatorselectionscript.bus. It then pauses the game when a click lands on buttonPaused and
 * counts the timer down while unpaused. When the timer expires, it shows the failure dialog and
 * freezes time. The static fields are public, so other scripts can read the timer and both flags.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimeController : MonoBehaviour
{
    public GameObject truck, loadertruck, monstertruck, car, jeep;
    public GameObject truckcamera, loadertruckcamera, monstertruckcamera, carcamera, jeepcamera;
    public GameObject truckcontrols, loadertruckcontrols, monstertruckcontrols, carcontrols, jeepcontrols;
    public GameObject car1, car1Camera, car1Control, car2, car2Camera, car2Control, car3, car3Camera, car3Control, car4, car4Camera, car4Control, car5, car5Camera, car5Control;
    public GameObject Bus1, Bus1Camera, Bus1Control, Bus2, Bus2Camera, Bus2Control, Truck1, Truck1Camera, Truck1Control;
    public GameObject btnCamCar1, btnCamCar2, btnCamCar3, btnCamCar4, btnCamCar5, btnCamBus1, btnCamBus2, btnCamTruck1;
    bool check;
    // 'timeToCompleteLevel' will count down to zero and when it has reached zero it will represent that the time is over 
    //'timeTM' displays the level timer on the ingame screen
    public TextMesh timeTM;
    /// <summary>
    /// These are static and keep their values across scene loads, so Start must reset all three for
    /// each level.
    /// </summary>
    public static float timeToCompleteLevel;
    public static bool isTimeOver;
    public static bool isGamePaused;

    // 'buttonPaused' is the GameObject attached to the pause button 
    public GameObject buttonPaused;

    public Camera cam;

    public int Counter;

    RaycastHit hit;
    Ray ray;

    bool checkIt;

    //times to complete level, each element in the array represents the time to complete the level with the corresponding index.
    int[] timeToCompleteLevels = { 500, 180, 120, 20, 40, 90, 90, 130, 90, 120, 150, 210, 150, 190, 250, 210, 200, 180, 280, 280, 280, 280, 380 };
    AndroidJavaClass exitClass;
    AndroidJavaObject exitClassObject;
    // Use this for initialization
    void Start()
    {
        check = false;
        Counter = 1;
        // The array is indexed by build index and has 23 entries, so only scenes 0 to 22 are
        // valid. For example, loadedLevel 3 gives 20 seconds and loadedLevel 0 gives 500.
        timeToCompleteLevel = timeToCompleteLevels[Application.loadedLevel];
        checkIt = false;
        isTimeOver = false;
        isGamePaused = false;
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
        // Values 1 to 8 each select one vehicle set, and check latches after the first match, so
        // setup runs once per scene. If bus holds any other value, no branch runs and the chain is
        // re-tested every frame. A later change to bus has no effect once check is true.
        if (excavatorselectionscript.bus == 1 && check == false)
        {
            check = true;
            print("My truck" + excavatorselectionscript.bus);
            car1.SetActive(true);
            car1Camera.SetActive(true);
            // Each control object needs at least four children with an Image, or GetChild throws
            // before the camera button is shown.
            car1Control.transform.GetChild(0).GetComponent<Image>().enabled = true;
            car1Control.transform.GetChild(1).GetComponent<Image>().enabled = true;
            car1Control.transform.GetChild(2).GetComponent<Image>().enabled = true;
            car1Control.transform.GetChild(3).GetComponent<Image>().enabled = true;
            btnCamCar1.SetActive(true);
        }
        if (excavatorselectionscript.bus == 2 && check == false)
        {
            check = true;
            this.car2.SetActive(true);
            car2Camera.SetActive(true);
            car2Control.transform.GetChild(0).GetComponent<Image>().enabled = true;
            car2Control.transform.GetChild(1).GetComponent<Image>().enabled = true;
            car2Control.transform.GetChild(2).GetComponent<Image>().enabled = true;
            car2Control.transform.GetChild(3).GetComponent<Image>().enabled = true;
            btnCamCar2.SetActive(true);
        }
        if (excavatorselectionscript.bus == 3 && check == false)
        {
            check = true;
            this.car3.SetActive(true);
            car3Camera.SetActive(true);
            car3Control.transform.GetChild(0).GetComponent<Image>().enabled = true;
            car3Control.transform.GetChild(1).GetComponent<Image>().enabled = true;
            car3Control.transform.GetChild(2).GetComponent<Image>().enabled = true;
            car3Control.transform.GetChild(3).GetComponent<Image>().enabled = true;
            btnCamCar3.SetActive(true);
        }
        if (excavatorselectionscript.bus == 4 && check == false)
        {
            check = true;
            this.car4.SetActive(true);
            car4Camera.SetActive(true);
            car4Control.transform.GetChild(0).GetComponent<Image>().enabled = true;
            car4Control.transform.GetChild(1).GetComponent<Image>().enabled = true;
            car4Control.transform.GetChild(2).GetComponent<Image>().enabled = true;
            car4Control.transform.GetChild(3).GetComponent<Image>().enabled = true;
            btnCamCar4.SetActive(true);
        }
        if (excavatorselectionscript.bus == 5 && check == false)
        {
            check = true;
            this.car5.SetActive(true);
            car5Camera.SetActive(true);
            car5Control.transform.GetChild(0).GetComponent<Image>().enabled = true;
            car5Control.transform.GetChild(1).GetComponent<Image>().enabled = true;
            car5Control.transform.GetChild(2).GetComponent<Image>().enabled = true;
            car5Control.transform.GetChild(3).GetComponent<Image>().enabled = true;
            btnCamCar5.SetActive(true);
        }
        if (excavatorselectionscript.bus == 6 && check == false)
        {
            check = true;
            this.Bus1.SetActive(true);
            Bus1Camera.SetActive(true);
            Bus1Control.transform.GetChild(0).GetComponent<Image>().enabled = true;
            Bus1Control.transform.GetChild(1).GetComponent<Image>().enabled = true;
            Bus1Control.transform.GetChild(2).GetComponent<Image>().enabled = true;
            Bus1Control.transform.GetChild(3).GetComponent<Image>().enabled = true;
            btnCamBus1.SetActive(true);
        }
        if (excavatorselectionscript.bus == 7 && check == false)
        {
            check = true;
            this.Bus2.SetActive(true);
            Bus2Camera.SetActive(true);
            Bus2Control.transform.GetChild(0).GetComponent<Image>().enabled = true;
            Bus2Control.transform.GetChild(1).GetComponent<Image>().enabled = true;
            Bus2Control.transform.GetChild(2).GetComponent<Image>().enabled = true;
            Bus2Control.transform.GetChild(3).GetComponent<Image>().enabled = true;
            btnCamBus2.SetActive(true);
        }
        if (excavatorselectionscript.bus == 8 && check == false)
        {
            check = true;
            this.Truck1.SetActive(true);
            Truck1Camera.SetActive(true);
            Truck1Control.transform.GetChild(0).GetComponent<Image>().enabled = true;
            Truck1Control.transform.GetChild(1).GetComponent<Image>().enabled = true;
            Truck1Control.transform.GetChild(2).GetComponent<Image>().enabled = true;
            Truck1Control.transform.GetChild(3).GetComponent<Image>().enabled = true;
            btnCamTruck1.SetActive(true);
        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                // Escape on Android returns to build index 0, whereas LevelSelection steps back
                // one index.
                Application.LoadLevel(0);
            }
        }
        ray = cam.ScreenPointToRay(Input.mousePosition);
        // The isGamePaused flag is what stops the countdown below. Setting timeScale to 0 also
        // freezes coroutines that use scaled waits.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.collider.gameObject == buttonPaused)
        {
            print("Adddds");
            GetComponent<GameDialogs>().Dia_Paused(true);
            isGamePaused = true;
            Time.timeScale = 0;
        }

        // Because the test is >= 0, the value crosses zero once and then stops changing. For
        // example, 0.01 minus a 0.016 frame gives -0.006.
        if (timeToCompleteLevel >= 0 && !isGamePaused)
        {
            timeToCompleteLevel -= Time.deltaTime;
        }
        // isTimeOver latches so the failure dialog opens only once, even though Update keeps
        // running at timeScale 0.
        if (timeToCompleteLevel < 0 && !isTimeOver)
        {
            GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
            isTimeOver = true;
            Time.timeScale = 0;
        }
        // The int cast truncates toward zero, so 19.98 shows "19" and -0.006 shows "0".
        timeTM.text = ((int)timeToCompleteLevel).ToString();

    }
    private void CameraChange()
    { 
            
    }
    IEnumerator Delay(float t)
    {

        yield return new WaitForSeconds(t);
        GameObject.FindWithTag("MainCamera2").GetComponent<GameDialogs>().Dia_TimesUp();
    }
}
