/*
 * Turns the three tyre spinners on or off each frame to match the static RCCUIController.rotate
 * flag, so they spin only while it is true; the current speed is also logged every frame.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;



public class rotateBikeTyres : MonoBehaviour {
	public GameObject fTyre1;
	public GameObject fTyre2;
	public GameObject bTyre;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		print("speed = "+RCCCarControllerV2.speed2);
		if (RCCUIController.rotate==true) {
			fTyre1.GetComponent<tyrerotate>().enabled=true;
			fTyre2.GetComponent<tyrerotate>().enabled=true;
			bTyre.GetComponent<tyrerotate>().enabled=true;
		}
		else{
			fTyre1.GetComponent<tyrerotate>().enabled=false;
			fTyre2.GetComponent<tyrerotate>().enabled=false;
			bTyre.GetComponent<tyrerotate>().enabled=false;
		}
	}
}
