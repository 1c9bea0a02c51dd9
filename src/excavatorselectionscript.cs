/*
 * Runs a vehicle picker with eight entries, tracked by exnumber from 1 to 8, where entries 2 to 8
 * are unlocked by saved cash. Each frame, the price block compares the saved "myCash" value with
 * that entry's threshold. It then sets sel, the lock text and the price label. The model block
 * shows the matching model and copies the index into the static bus. A mouse click on left or
 * right steps the index, and clicking "select" while sel is true loads the next scene.
 */
using UnityEngine;

public class excavatorselectionscript : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	/// <summary>
	/// Current entry, kept between 1 and 8 by the click handlers; 1 is always unlocked.
	/// </summary>
	int exnumber;
	public Camera cam;
	public AudioClip bsound;
	public GameObject textLocked;
	public GameObject prizeObj;
	public GameObject left ,right, car1, car2, car3,car4,car5,bus1,bus2,truck1;
	/// <summary>
	/// Static so the next scene can read which vehicle was picked; reset to 1 in Start.
	/// </summary>
	public static int bus = 1;
	public static bool sel;
	public TextMesh  prices;
	public TextMesh  totalSCore;


	// Use this for initialization
	void Start () {
		bus = 1;
		sel = false;
		exnumber = 1;
		// PlayerPrefs.GetInt returns 0 when "myCash" was never saved, so the display then reads 0.
		totalSCore.text = " "+PlayerPrefs.GetInt("myCash").ToString()+" $";
	} 


	bool isChanged = false;
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp (KeyCode.Escape) && Application.platform == RuntimePlatform.Android) 
		{ 
			
			// Android's back button maps to Escape; this loads the scene one build index earlier.
			Application.LoadLevel (Application.loadedLevel-1); 
		} 
		
		// Thresholds start at 2000 for entry 2 and rise by 500 per entry up to 5000. For example,
		// entry 4 with 2800 cash is locked, shows "3000 $" and sets sel false. Cash is only
		// compared here, never deducted.
		if (exnumber == 1) {
			textLocked.SetActive (false);
			sel = true;
			prizeObj.SetActive (false);
		} else if (exnumber == 2) {
			if (PlayerPrefs.GetInt ("myCash") >= 2000) {
				textLocked.SetActive (false);
				sel = true;
				prizeObj.SetActive (false);
			} else {
				textLocked.SetActive (true);
				prices.text = "2000 $";
				prizeObj.SetActive (true);
				sel = false;
			}
		} else if (exnumber == 3) {
			if (PlayerPrefs.GetInt ("myCash") >= 2500) {
				textLocked.SetActive (false);
				sel = true;
				prizeObj.SetActive (false);
			} else {
				textLocked.SetActive (true);
				prices.text = "2500 $";
				prizeObj.SetActive (true);
				sel = false;
			}
		} else if (exnumber == 4) {
			if (PlayerPrefs.GetInt ("myCash") >= 3000) {
				textLocked.SetActive (false);
				sel = true;
				prizeObj.SetActive (false);
			} else {
				textLocked.SetActive (true);
				prices.text = "3000 $";
				prizeObj.SetActive (true);
				sel = false;
			}
		} else if (exnumber == 5) {
			if (PlayerPrefs.GetInt ("myCash") >= 3500) {
				textLocked.SetActive (false);
				sel = true;
				prizeObj.SetActive (false);
			} else {
				textLocked.SetActive (true);
				prices.text = "3500 $";
				prizeObj.SetActive (true);
				sel = false;
			}
		} else if (exnumber == 6) {
			if (PlayerPrefs.GetInt ("myCash") >= 4000) {
				textLocked.SetActive (false);
				sel = true;
				prizeObj.SetActive (false);
			} else {
				textLocked.SetActive (true);
				prices.text = "4000 $";
				prizeObj.SetActive (true);
				sel = false;
			}
		} else if (exnumber == 7) {
			if (PlayerPrefs.GetInt ("myCash") >= 4500) {
				textLocked.SetActive (false);
				sel = true;
				prizeObj.SetActive (false);
			} else {
				textLocked.SetActive (true);
				prices.text = "4500 $";
				prizeObj.SetActive (true);
				sel = false;
			}
		}  else if (exnumber == 8) {
			if (PlayerPrefs.GetInt ("myCash") >= 5000) {
				textLocked.SetActive (false);
				sel = true;
				prizeObj.SetActive (false);
			} else {
				textLocked.SetActive (true);
				prices.text = "5000 $";
				prizeObj.SetActive (true);
				sel = false;
			}
		}
		// Written every frame with the fixed value 1, independent of exnumber.
		PlayerPrefs.SetInt ("choice", 1);
		Debug.Log ("update");
		// Exactly one of the eight models is active for each index. Because this block runs after
		// the price block, entry 1 blanks the price label.
		if(exnumber == 1)
		{
			car1.SetActive (true);
			car2.SetActive (false);
			car3.SetActive (false);
			car4.SetActive (false);
			car5.SetActive (false);
			bus1.SetActive (false);
			bus2.SetActive (false);
			truck1.SetActive (false);
			bus = 1;

			Debug.Log ("left click" + bus+ "xx");
			prices.text = " ";
		}
		
		else if (exnumber == 2)
		{
			car1.SetActive (false);
			car2.SetActive (true);
			car3.SetActive (false);
			car4.SetActive (false);
			car5.SetActive (false);
			bus1.SetActive (false);
			bus2.SetActive (false);
			truck1.SetActive (false);
			bus = 2;

			Debug.Log ("left click" + bus+ "yy");
		}
		else if (exnumber == 3)
		{
			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (true);
			car4.SetActive (false);
			car5.SetActive (false);
			bus1.SetActive (false);
			bus2.SetActive (false);
			truck1.SetActive (false);
			bus = 3;

			Debug.Log ("left click" + bus+ "yy");
		}
		else if (exnumber == 4)
		{
			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (false);
			car4.SetActive (true);
			car5.SetActive (false);
			bus1.SetActive (false);
			bus2.SetActive (false);
			truck1.SetActive (false);
			bus = 4;

			Debug.Log ("left click" + bus+ "yy");
		}
		else if (exnumber == 5)
		{
			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (false);
			car4.SetActive (false);
			car5.SetActive (true);
			bus1.SetActive (false);
			bus2.SetActive (false);
			truck1.SetActive (false);
			bus = 5;

			Debug.Log ("left click" + bus+ "yy");
		}
		else if (exnumber == 6)
		{
			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (false);
			car4.SetActive (false);
			car5.SetActive (false);
			bus1.SetActive (true);
			bus2.SetActive (false);
			truck1.SetActive (false);
			bus = 6;

			Debug.Log ("left click" + bus+ "yy");
		}
		else if (exnumber == 7)
		{
			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (false);
			car4.SetActive (false);
			car5.SetActive (false);
			bus1.SetActive (false);
			bus2.SetActive (true);
			truck1.SetActive (false);
			bus = 7;

			Debug.Log ("left click" + bus+ "yy");
		}
		else if (exnumber == 8)
		{
			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (false);
			car4.SetActive (false);
			car5.SetActive (false);
			bus1.SetActive (false);
			bus2.SetActive (false);
			truck1.SetActive (true);
			bus = 8;

			Debug.Log ("left click" + bus+ "yy");
		}
		
		// The ray comes from Camera.main, and the button must go down on the same frame the ray
		// hits a collider.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit) && Input.GetMouseButtonDown(0))
		{
			Debug.Log(hit.collider.name);
			
			if(hit.collider.gameObject == left)
			{
				Debug.Log("left click" + bus+ "");
				// Clicking left moves forward to the next entry, stopping at 8; right moves back,
				// stopping at 1.
				if(exnumber < 8)
					exnumber+= 1;
				
			}
			if(hit.collider.gameObject == right)
			{
				if(exnumber > 1)
				{
					Debug.Log("rite click" + bus+ "");
					
					exnumber-= 1;
				}
				
			}
			
			// Matched by collider name, not by a field reference. sel blocks selecting a locked
			// entry.
			if(hit.collider.name == "select" && sel == true)
			{
				
				DMAD.Instance.ShowInterstitial("ads");
				
				
				GetComponent<AudioSource> ().PlayOneShot (bsound);
				Application.LoadLevel (Application.loadedLevel + 1);
			}
		}
	}       
	
}
