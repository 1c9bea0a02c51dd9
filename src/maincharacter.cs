/*
 * Switches the player from walking to driving, and ends the delivery level when the character
 * enters trigger zones. Entering the trigger named Cubecollidecar sets the shared count to 1. It
 * also shows the car camera, gauges, pedal and steering images and car controls, and hides the
 * walking character and joystick. Entering Parkingpizadelivery2 stops the character and shows the
 * delivery scene. It then starts a ten-second wait before pausing the game and showing the success
 * dialog.
 */
using UnityEngine;
using System.Collections;

public class maincharacter : MonoBehaviour {

	public GameObject arrowmen;
    public GameObject pizzalady;
    public GameObject menupizaaheading;
	/// <summary>
	/// Static, so one value is shared by all instances; Start resets it to 0 and entering the car
	/// sets it to 1.
	/// </summary>
	public static int count=0;
	public GameObject canvas;
    public GameObject carcamera;
    public GameObject joystick;
   public GameObject arrowcar;
    public GameObject character;
    public GameObject charactersit;
    public GameObject gas;
    public GameObject brake;
    public GameObject handbrake;
    public GameObject kkmh;
    public GameObject rpm;
    public GameObject right;
    public GameObject left;
	public GameObject carcontrol;

	// Use this for initialization
	void Start () {
	count=0;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{if (col.GetComponent<Collider>().name== "Cubecollidecar")
		{
			count=1;
			// Disabling the car trigger's box collider stops this switch from running again on
			// later entries.
			col.GetComponent<Collider>().transform.GetComponent<BoxCollider>().enabled=false;
			canvas.SetActive(true);
			carcamera.SetActive(true);
			joystick.SetActive(false);
			charactersit.SetActive(true);
			arrowcar.SetActive(true);
			gas.GetComponent<UnityEngine.UI.Image>().enabled=true;
			brake.GetComponent<UnityEngine.UI.Image>().enabled=true;
			handbrake.GetComponent<UnityEngine.UI.Image>().enabled=true;
			right.GetComponent<UnityEngine.UI.Image>().enabled=true;
			left.GetComponent<UnityEngine.UI.Image>().enabled=true;
	kkmh.SetActive(true);
			rpm.SetActive(true);
			carcontrol.SetActive(true);
            character.SetActive(false);
			
		}
        if (col.GetComponent<Collider>().name == "Parkingpizadelivery2")
        {
            joystick.SetActive(false);
            arrowmen.SetActive(false);
            GetComponent<Animation>().CrossFade("idle");
            GameObject.FindWithTag("MainCamera").SendMessageUpwards("targetrank3");
            pizzalady.SetActive(true);
            StartCoroutine("lvlcomplete2");

        }
	}
	 IEnumerator lvlcomplete()
    {
                menupizaaheading.SetActive(false);
                yield return new WaitForSeconds (3f);
                Time.timeScale = 0f;
                GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
			
    }
	 IEnumerator lvlcomplete2()
    {
		       
                // After the wait, Time.timeScale 0 freezes the scene before the success dialog
                // opens.
                yield return new WaitForSeconds (10.2f);
                Time.timeScale = 0f;
                GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
			
    }
}
