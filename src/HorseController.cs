/*
 * Drives a staged pickup and drop-off sequence for a player-controlled cart and tracks the
 * player's remaining lives. OnTriggerEnter picks a branch by the loaded scene's build index and
 * the name of the trigger entered. It snaps the cart onto a reference transform, freezes its
 * physics, hides the four control images and switches the active parking trigger, and at most
 * stops it hands the main camera a new target. It then starts a coroutine by name that walks
 * passengers, swaps them for dummy objects, and later restores physics, controls, the cart camera
 * and the next arrow, or shows the success dialog at the last stop. Collisions with anything not
 * tagged parking or ground hide one life icon, and the last one opens the failure dialog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every scene reference is assigned in the Inspector and used without null checks, so a scene that
/// reaches a branch needs each object that branch touches to be set.
/// </summary>
public class HorseController : MonoBehaviour {
    /// <summary>
    /// brake, race, left and right are only used through their Image components. These are disabled
    /// while the cart is parked and re-enabled when a coroutine hands control back; the GameObjects
    /// themselves stay active.
    /// </summary>
    public GameObject brake;
    public GameObject race;
    public GameObject left;
    public GameObject right;
    /// <summary>
    /// parking, parking1, parking2 and parking4 are the stop triggers. Each stop deactivates its
    /// own trigger and, except at the last stop, activates the next one, so the stops are reached
    /// in sequence.
    /// </summary>
    public GameObject parking;
    /// <summary>
    /// ParkingRef to ParkingRef4 are snap targets: their position and rotation are copied onto the
    /// cart when it enters the matching stop, so moving one of these objects moves where the cart
    /// ends up.
    /// </summary>
    public GameObject ParkingRef;
    public GameObject ParkingRef2;
    /// <summary>
    /// The male, girl and numbered characters are walkers whose Animation and CharterScript
    /// components the coroutines enable; they are deactivated once the walk time passes. Fields
    /// ending in dumy or dummy are only switched on or off to show passengers in place.
    /// </summary>
    public GameObject male1;
    public GameObject male2;
    public GameObject male1dumy;
    public GameObject male2dumy;
    public GameObject parking1;
    /// <summary>
    /// arrow1 to arrow4 are direction markers: a stop, or its completion coroutine, hides the arrow
    /// leading to it, and the coroutine that ends the stop shows the one leading to the next.
    /// </summary>
    public GameObject arrow1;
    public GameObject arrow2;
    /// <summary>
    /// cartcamera is switched off at stops that retarget the main camera and switched back on by
    /// the coroutine that ends those stops.
    /// </summary>
    public GameObject cartcamera;
    public GameObject parking2;
    public GameObject ParkingRef3;
    public GameObject arrow3;
    public GameObject male3;
    public GameObject girl1;
    public GameObject girl2;
    public GameObject male4;
    public GameObject male5;
    public GameObject girldummy;
    public GameObject parking4;
    public GameObject ParkingRef4;
    public GameObject arrow4;
    public GameObject girldummy2;
    public GameObject sitgirldummy;
    public GameObject sitfatmandummy;
    public GameObject sitboydummy;
    public GameObject sitboydummy2;
    public GameObject maledummy3;
    /// <summary>
    /// One icon per life. The icon at index lifecount - 1 is hidden on each counted hit, so the
    /// array needs at least as many entries as the starting count set in Start.
    /// </summary>
    public GameObject[] playerLife;
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads until Start
	/// sets it again. It counts down from 5 and is never decremented below 1.
	/// </summary>
	public static int lifecount = 0;
	/// <summary>
	/// Set only when the final life is lost. It blocks further counted hits until OnCollisionExit
	/// clears it.
	/// </summary>
	public bool isCollided;

	/// <summary>
	/// Restores five lives whenever this component starts, because the static counter would
	/// otherwise carry the previous scene's value.
	/// </summary>
	void Start () {
		lifecount = 5;
		isCollided = false;
	}
	
	/// <summary>
	/// Writes the current life count to the console every frame.
	/// </summary>
	void Update () {
		print(lifecount + " Value");
	}

	/// <summary>
	/// The scene branches below are separate ifs, but each tests distinct build indices, so at most
	/// one runs. Inside a branch the trigger's GameObject name picks the stop, and any other name
	/// does nothing.
	/// </summary>
	void OnTriggerEnter(Collider hit){
		// Scene 3 has two stops: the first runs Passengers and the second ends the level through
		// lvlComplete.
		if (Application.loadedLevel == 3) {
			if (hit.GetComponent<Collider> ().name == "Parking") {
				// Copies the reference position component by component, then the rotation, so the
				// cart sits exactly on the reference regardless of how it arrived.
				transform.position = new Vector3 (ParkingRef.transform.position.x, ParkingRef.transform.position.y, ParkingRef.transform.position.z);
				transform.rotation = ParkingRef.transform.rotation;
				// A kinematic rigidbody keeps physics from moving the cart while passengers board.
				// The started coroutine sets it back to false just before returning the controls.
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking.SetActive (false);
				arrow1.SetActive (false);
				// The next stop's trigger is turned on here, so removing this leaves that stop
				// unreachable unless the object starts active.
				parking1.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				// SendMessageUpwards calls a method named ChangeTarget on the MainCamera object
				// and its parents. The name is resolved at runtime, so a rename on the receiving
				// side is not caught by the compiler.
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget");
				// The cart camera stays off while the main camera follows the boarding; the
				// coroutine turns it back on.
				cartcamera.SetActive (false);
				// Coroutines are started by string name, so renaming any IEnumerator method below
				// means changing these strings too.
				StartCoroutine ("Passengers");
			}

			// Second and final stop in scene 3. No further trigger is activated and the camera is
			// not retargeted; lvlComplete shows the success dialog.
			if (hit.GetComponent<Collider> ().name == "Parking 1") {
				transform.position = new Vector3 (ParkingRef2.transform.position.x, ParkingRef2.transform.position.y, ParkingRef2.transform.position.z);
				transform.rotation = ParkingRef2.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking1.SetActive (false);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				StartCoroutine ("lvlComplete");
			}
		}

		// Scenes 4 and 9 share a three-stop flow: OnePassenger at the first stop, SecondPassenger
		// at the second and lvlComplete at the third.
		if (Application.loadedLevel == 4 || Application.loadedLevel == 9) {
			//LEVEL 2
			if (hit.GetComponent<Collider> ().name == "Parking") {
				transform.position = new Vector3 (ParkingRef.transform.position.x, ParkingRef.transform.position.y, ParkingRef.transform.position.z);
				transform.rotation = ParkingRef.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking.SetActive (false);
				arrow1.SetActive (false);
				parking1.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget");
				cartcamera.SetActive (false);
				StartCoroutine ("OnePassenger");
			}

			if (hit.GetComponent<Collider> ().name == "Parking 1") {
				transform.position = new Vector3 (ParkingRef2.transform.position.x, ParkingRef2.transform.position.y, ParkingRef2.transform.position.z);
				transform.rotation = ParkingRef2.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking1.SetActive (false);
				arrow2.SetActive (false);
				parking2.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				// SetTar2 is the camera message sent at every second stop, while first stops send
				// ChangeTarget.
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar2");
				cartcamera.SetActive (false);
				StartCoroutine ("SecondPassenger");
			}

			// At this final stop only the stop's own trigger is hidden and nothing new is
			// activated. The cart stays kinematic because lvlComplete never clears it.
			if (hit.GetComponent<Collider> ().name == "Parking 2") {
				transform.position = new Vector3 (ParkingRef3.transform.position.x, ParkingRef3.transform.position.y, ParkingRef3.transform.position.z);
				transform.rotation = ParkingRef3.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking2.SetActive (false);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				StartCoroutine ("lvlComplete");
			}
			//END LEVEL 2
		}

		// Scenes 5 and 10 have the same three stops as scenes 4 and 9 but run Passengers and
		// PassengerUnLoad, so at the second stop one rider gets off and another boards.
		if (Application.loadedLevel == 5 || Application.loadedLevel == 10) {
			//LEVEL 3
			if (hit.GetComponent<Collider> ().name == "Parking") {
				transform.position = new Vector3 (ParkingRef.transform.position.x, ParkingRef.transform.position.y, ParkingRef.transform.position.z);
				transform.rotation = ParkingRef.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking.SetActive (false);
				arrow1.SetActive (false);
				parking1.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget");
				cartcamera.SetActive (false);
				StartCoroutine ("Passengers");
			}

			if (hit.GetComponent<Collider> ().name == "Parking 1") {
				transform.position = new Vector3 (ParkingRef2.transform.position.x, ParkingRef2.transform.position.y, ParkingRef2.transform.position.z);
				transform.rotation = ParkingRef2.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking1.SetActive (false);
				arrow2.SetActive (false);
				parking2.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar2");
				cartcamera.SetActive (false);
				StartCoroutine ("PassengerUnLoad");
			}

			if (hit.GetComponent<Collider> ().name == "Parking 2") {
				transform.position = new Vector3 (ParkingRef3.transform.position.x, ParkingRef3.transform.position.y, ParkingRef3.transform.position.z);
				transform.rotation = ParkingRef3.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking2.SetActive (false);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				StartCoroutine ("lvlComplete");
			}
		}
		// Scenes 6 and 11 have three stops ending in lvlComplete1, which also walks two more
		// characters before the success dialog.
		if (Application.loadedLevel == 6 || Application.loadedLevel == 11) {
			//LEVEL 4
			if (hit.GetComponent<Collider> ().name == "Parking") {
				transform.position = new Vector3 (ParkingRef.transform.position.x, ParkingRef.transform.position.y, ParkingRef.transform.position.z);
				transform.rotation = ParkingRef.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking.SetActive (false);
				arrow1.SetActive (false);
				parking1.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget");
				cartcamera.SetActive (false);
				StartCoroutine ("MaximumPassengers");
			}

			if (hit.GetComponent<Collider> ().name == "Parking 1") {
				transform.position = new Vector3 (ParkingRef2.transform.position.x, ParkingRef2.transform.position.y, ParkingRef2.transform.position.z);
				transform.rotation = ParkingRef2.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking1.SetActive (false);
				arrow2.SetActive (false);
				parking2.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar2");
				cartcamera.SetActive (false);
				StartCoroutine ("OneMoreSwari");
			}

			if (hit.GetComponent<Collider> ().name == "Parking 2") {
				transform.position = new Vector3 (ParkingRef3.transform.position.x, ParkingRef3.transform.position.y, ParkingRef3.transform.position.z);
				transform.rotation = ParkingRef3.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking2.SetActive (false);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				StartCoroutine ("lvlComplete1");
			}
			//END LEVEL 4
		}
		// Scene 8 has four stops. The third stop activates parking4, and the fourth, named Parking
		// 3, finishes with Level6Complete.
		if (Application.loadedLevel == 8) {
			if (hit.GetComponent<Collider> ().name == "Parking") {
				transform.position = new Vector3 (ParkingRef.transform.position.x, ParkingRef.transform.position.y, ParkingRef.transform.position.z);
				transform.rotation = ParkingRef.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking.SetActive (false);
				arrow1.SetActive (false);
				parking1.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget");
				cartcamera.SetActive (false);
				StartCoroutine ("Level6");
			}

			if (hit.GetComponent<Collider> ().name == "Parking 1") {
				transform.position = new Vector3 (ParkingRef2.transform.position.x, ParkingRef2.transform.position.y, ParkingRef2.transform.position.z);
				transform.rotation = ParkingRef2.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking1.SetActive (false);
				arrow2.SetActive (false);
				parking2.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar2");
				cartcamera.SetActive (false);
				StartCoroutine ("Level6Dest2");
			}

			// Unlike the earlier stops, this one neither messages the main camera nor turns off
			// the cart camera, and Level6Dest3 leaves the cart camera alone as well.
			if (hit.GetComponent<Collider> ().name == "Parking 2") {
				transform.position = new Vector3 (ParkingRef3.transform.position.x, ParkingRef3.transform.position.y, ParkingRef3.transform.position.z);
				transform.rotation = ParkingRef3.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking2.SetActive (false);
				arrow3.SetActive (false);
				parking4.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				StartCoroutine ("Level6Dest3");
			}
			// Final stop of the four-stop flow, snapped to ParkingRef4.
			if (hit.GetComponent<Collider> ().name == "Parking 3") {
				transform.position = new Vector3 (ParkingRef4.transform.position.x, ParkingRef4.transform.position.y, ParkingRef4.transform.position.z);
				transform.rotation = ParkingRef4.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking4.SetActive (false);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				StartCoroutine ("Level6Complete");
			}
		}
		// Scenes 7 and 12 repeat scene 8's four-stop layout with the Level10 coroutines, whose
		// passengers and dummy objects differ.
		if (Application.loadedLevel == 7 || Application.loadedLevel == 12) {
			if (hit.GetComponent<Collider> ().name == "Parking") {
				transform.position = new Vector3 (ParkingRef.transform.position.x, ParkingRef.transform.position.y, ParkingRef.transform.position.z);
				transform.rotation = ParkingRef.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking.SetActive (false);
				arrow1.SetActive (false);
				parking1.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget");
				cartcamera.SetActive (false);
				StartCoroutine ("Level10Dest1");
			}

			if (hit.GetComponent<Collider> ().name == "Parking 1") {
				transform.position = new Vector3 (ParkingRef2.transform.position.x, ParkingRef2.transform.position.y, ParkingRef2.transform.position.z);
				transform.rotation = ParkingRef2.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking1.SetActive (false);
				arrow2.SetActive (false);
				parking2.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("SetTar2");
				cartcamera.SetActive (false);
				StartCoroutine ("Level10Dest2");
			}

			if (hit.GetComponent<Collider> ().name == "Parking 2") {
				transform.position = new Vector3 (ParkingRef3.transform.position.x, ParkingRef3.transform.position.y, ParkingRef3.transform.position.z);
				transform.rotation = ParkingRef3.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking2.SetActive (false);
				arrow3.SetActive (false);
				parking4.SetActive (true);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				StartCoroutine ("Level10Dest3");
			}
			if (hit.GetComponent<Collider> ().name == "Parking 3") {
				transform.position = new Vector3 (ParkingRef4.transform.position.x, ParkingRef4.transform.position.y, ParkingRef4.transform.position.z);
				transform.rotation = ParkingRef4.transform.rotation;
				transform.GetComponent<Rigidbody> ().isKinematic = true;
				parking4.SetActive (false);
				brake.GetComponent<Image> ().enabled = false;
				race.GetComponent<Image> ().enabled = false;
				left.GetComponent<Image> ().enabled = false;
				right.GetComponent<Image> ().enabled = false;
				StartCoroutine ("Level10Complete");
			}
		}
	}

	/// <summary>
	/// Counts a hit against anything not tagged parking or ground. From a fresh start, four hits
	/// take lifecount from 5 down to 1 while hiding icons 4 to 1. The fifth hit hides icon 0,
	/// leaves lifecount at 1 and starts levelFailed.
	/// </summary>
	void OnCollisionEnter(Collision hit){
		if (hit.collider.tag != "parking" && hit.collider.tag != "ground" && !isCollided) {
			// Vibrates the device on handheld platforms for each counted hit.
			Handheld.Vibrate ();
			playerLife [lifecount-1].SetActive (false);
			if (lifecount > 1) {
				lifecount--;
			} else {
				// isCollided is set so that further contacts do not start levelFailed again before
				// the cart leaves this collider.
				StartCoroutine ("levelFailed");
				isCollided = true;
			}
		}
	}

	/// <summary>
	/// Clears the lock when contact ends with anything not tagged ground, including parking-tagged
	/// objects, so a later hit is counted again.
	/// </summary>
	void OnCollisionExit(Collision hit){
		if (hit.collider.tag != "ground") {
			isCollided = false;
		}
	}

	/// <summary>
	/// Boarding for two passengers: after a 0.5 s delay both walk for 2.4 s and are replaced by the
	/// seated boy and girl dummies. 0.5 s later the cart is released toward arrow2, 3.4 s after the
	/// stop in total.
	/// </summary>
	IEnumerator Passengers(){
		yield return new WaitForSeconds (0.5f);
		// GetComponent returns null if a character lacks Animation or CharterScript, so each
		// walker needs both components or these lines throw.
		male1.GetComponent<Animation> ().enabled = true;
		male1.GetComponent<CharterScript> ().enabled = true;
		male1.GetComponent<Animation> ().CrossFade ("walk");

		male2.GetComponent<Animation> ().enabled = true;
		male2.GetComponent<CharterScript> ().enabled = true;
		male2.GetComponent<Animation> ().CrossFade ("walk");
		// The walkers are deactivated after this wait wherever they are, so it has to cover their
		// walk to the cart.
		yield return new WaitForSeconds (2.4f);
		male1.SetActive (false);
		male2.SetActive (false);
		sitboydummy.SetActive (true);
		sitgirldummy.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		arrow2.SetActive (true);
		cartcamera.SetActive (true);
		// Physics and the control images are restored last, so driving resumes only after boarding
		// has finished.
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Same as Passengers but with a 3.5 s walk and no seated dummies, so the cart is released 4.5
	/// s after the stop.
	/// </summary>
	IEnumerator Level6(){
		yield return new WaitForSeconds (0.5f);
		male1.GetComponent<Animation> ().enabled = true;
		male1.GetComponent<CharterScript> ().enabled = true;
		male1.GetComponent<Animation> ().CrossFade ("walk");

		male2.GetComponent<Animation> ().enabled = true;
		male2.GetComponent<CharterScript> ().enabled = true;
		male2.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (3.5f);
		male1.SetActive (false);
		male2.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		arrow2.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Boarding with male1 only, step for step like OnePassenger: 0.5 s, a 2.4 s walk, 0.5 s, then
	/// release toward arrow2.
	/// </summary>
	IEnumerator OnePassengerPick(){
		yield return new WaitForSeconds (0.5f);
		male1.GetComponent<Animation> ().enabled = true;
		male1.GetComponent<CharterScript> ().enabled = true;
		male1.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (2.4f);
		male1.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		arrow2.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// First stop of scenes 4 and 9: male1 walks for 2.4 s and the cart is released 3.4 s after the
	/// stop.
	/// </summary>
	IEnumerator OnePassenger(){
		yield return new WaitForSeconds (0.5f);
		male1.GetComponent<Animation> ().enabled = true;
		male1.GetComponent<CharterScript> ().enabled = true;
		male1.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (2.4f);
		male1.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		arrow2.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Second stop of scenes 4 and 9: male2 walks the same 2.4 s, and the next arrow shown is
	/// arrow3, leading to Parking 2.
	/// </summary>
	IEnumerator SecondPassenger(){
		yield return new WaitForSeconds (0.5f);
		male2.GetComponent<Animation> ().enabled = true;
		male2.GetComponent<CharterScript> ().enabled = true;
		male2.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (2.4f);
		male2.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		arrow3.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Second stop of scenes 5 and 10. male1dumy appears and sitboydummy is hidden to show a rider
	/// getting off. Then male3 walks for 2.4 s and is replaced by sitfatmandummy, which lvlComplete
	/// hides again.
	/// </summary>
	IEnumerator PassengerUnLoad(){
		yield return new WaitForSeconds (0.5f);
		male1dumy.SetActive (true);
		sitboydummy.SetActive (false);
		male3.GetComponent<Animation> ().enabled = true;
		male3.GetComponent<CharterScript> ().enabled = true;
		male3.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (2.4f);
		male3.SetActive (false);
		sitfatmandummy.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		arrow3.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Shows male1dumy, walks girl1 and male3 together for 2.4 s, then releases the cart toward
	/// arrow3 without showing any seated dummy.
	/// </summary>
	IEnumerator SecondPessangerPick(){
		yield return new WaitForSeconds (0.5f);
		male1dumy.SetActive (true);
		girl1.GetComponent<Animation> ().enabled = true;
		girl1.GetComponent<CharterScript> ().enabled = true;
		girl1.GetComponent<Animation> ().CrossFade ("walk");
		male3.GetComponent<Animation> ().enabled = true;
		male3.GetComponent<CharterScript> ().enabled = true;
		male3.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (2.4f);
		male3.SetActive (false);
		girl1.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		arrow3.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// First stop of scenes 6 and 11: three characters walk for 3.0 s, so controls return 4.0 s
	/// after the stop.
	/// </summary>
	IEnumerator MaximumPassengers(){
		yield return new WaitForSeconds (0.5f);
		girl1.GetComponent<Animation> ().enabled = true;
		girl1.GetComponent<CharterScript> ().enabled = true;
		girl1.GetComponent<Animation> ().CrossFade ("walk");

		girl2.GetComponent<Animation> ().enabled = true;
		girl2.GetComponent<CharterScript> ().enabled = true;
		girl2.GetComponent<Animation> ().CrossFade ("walk");

		male1.GetComponent<Animation> ().enabled = true;
		male1.GetComponent<CharterScript> ().enabled = true;
		male1.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (3.0f);
		girl1.SetActive (false);
		girl2.SetActive (false);
		male1.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		arrow2.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// First stop of scenes 7 and 12: male1 and male2 walk for 3.5 s and are replaced by
	/// sitboydummy2 and sitfatmandummy, which later coroutines hide.
	/// </summary>
	IEnumerator Level10Dest1(){
		yield return new WaitForSeconds (0.5f);
		male1.GetComponent<Animation> ().enabled = true;
		male1.GetComponent<CharterScript> ().enabled = true;
		male1.GetComponent<Animation> ().CrossFade ("walk");

		male2.GetComponent<Animation> ().enabled = true;
		male2.GetComponent<CharterScript> ().enabled = true;
		male2.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (3.5f);
		male1.SetActive (false);
		male2.SetActive (false);
		sitboydummy2.SetActive (true);
		sitfatmandummy.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		arrow2.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Second stop of scenes 7 and 12: male3 and girl1 walk for 3 s and become sitboydummy and
	/// sitgirldummy, which Level10Complete hides at the end.
	/// </summary>
	IEnumerator Level10Dest2(){
		yield return new WaitForSeconds (0.5f);
		male3.GetComponent<Animation> ().enabled = true;
		male3.GetComponent<CharterScript> ().enabled = true;
		male3.GetComponent<Animation> ().CrossFade ("walk");

		girl1.GetComponent<Animation> ().enabled = true;
		girl1.GetComponent<CharterScript> ().enabled = true;
		girl1.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (3f);
		male3.SetActive (false);
		girl1.SetActive (false);
		sitboydummy.SetActive (true);
		sitgirldummy.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		arrow3.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Third stop of scenes 7 and 12. sitboydummy2 is swapped for male2dumy to show a drop-off, and
	/// that dummy shows for 1.5 s. The cart is then released toward arrow4 with no walk animation
	/// and no camera change.
	/// </summary>
	IEnumerator Level10Dest3(){
		yield return new WaitForSeconds (0.5f);
		sitboydummy2.SetActive (false);
		male2dumy.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		arrow4.SetActive (true);
		male2dumy.SetActive (false);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Second stop of scene 8: girl1 and girl2 walk for 3 s, then the cart is released toward
	/// arrow3.
	/// </summary>
	IEnumerator Level6Dest2(){
		yield return new WaitForSeconds (0.5f);
		girl1.GetComponent<Animation> ().enabled = true;
		girl1.GetComponent<CharterScript> ().enabled = true;
		girl1.GetComponent<Animation> ().CrossFade ("walk");

		girl2.GetComponent<Animation> ().enabled = true;
		girl2.GetComponent<CharterScript> ().enabled = true;
		girl2.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (3f);
		girl1.SetActive (false);
		girl2.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		arrow3.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// Second stop of scenes 6 and 11: male2 and male3 walk for 1.8 s, and the cart leaves toward
	/// arrow3 2.8 s after the stop.
	/// </summary>
	IEnumerator OneMoreSwari(){
		yield return new WaitForSeconds (0.5f);
		male2.GetComponent<Animation> ().enabled = true;
		male2.GetComponent<CharterScript> ().enabled = true;
		male2.GetComponent<Animation> ().CrossFade ("walk");
		male3.GetComponent<Animation> ().enabled = true;
		male3.GetComponent<CharterScript> ().enabled = true;
		male3.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (1.8f);
		male2.SetActive (false);
		male3.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		arrow3.SetActive (true);
		cartcamera.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	//Completion condition for 2 passanger level
	IEnumerator lvlComplete(){
		// Ends the flows of scenes 3, 4, 9, 5 and 10. It hides arrow2 and sitfatmandummy, shows
		// both standing dummies, and opens the success dialog 1.5 s after the stop. The cart stays
		// kinematic and the controls stay hidden.
		yield return new WaitForSeconds (0.5f);
		arrow2.SetActive (false);
		sitfatmandummy.SetActive (false);
		male1dumy.SetActive (true);
		male2dumy.SetActive (true);
		yield return new WaitForSeconds (1f);

		// FindWithTag returns null if no active object has the MainCamera tag, and GetComponent
		// returns null without GameDialogs; either case throws here.
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
	}

	/// <summary>
	/// End of scenes 6 and 11: after 0.5 s it hides arrow3 and shows both standing dummies. Then
	/// male4 and male5 walk for 1.8 s, and the success dialog opens 2.3 s after the stop.
	/// </summary>
	IEnumerator lvlComplete1(){
		yield return new WaitForSeconds (0.5f);
		arrow3.SetActive (false);
		male1dumy.SetActive (true);
		male2dumy.SetActive (true);
		male4.GetComponent<Animation> ().enabled = true;
		male4.GetComponent<CharterScript> ().enabled = true;
		male4.GetComponent<Animation> ().CrossFade ("walk");
		male5.GetComponent<Animation> ().enabled = true;
		male5.GetComponent<CharterScript> ().enabled = true;
		male5.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (1.8f);
		male4.SetActive (false);
		male5.SetActive (false);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
	}

	/// <summary>
	/// Third stop of scene 8: girldummy appears as a drop-off while male4 walks for 1.8 s. After
	/// another 0.5 s the cart is released toward arrow4, with the cart camera left as it was.
	/// </summary>
	IEnumerator Level6Dest3(){
		yield return new WaitForSeconds (0.5f);
		girldummy.SetActive (true);
		male4.GetComponent<Animation> ().enabled = true;
		male4.GetComponent<CharterScript> ().enabled = true;
		male4.GetComponent<Animation> ().CrossFade ("walk");
		yield return new WaitForSeconds (1.8f);
		male4.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		arrow4.SetActive (true);
		transform.GetComponent<Rigidbody> ().isKinematic = false;
		brake.GetComponent<Image> ().enabled = true;
		race.GetComponent<Image> ().enabled = true;
		left.GetComponent<Image> ().enabled = true;
		right.GetComponent<Image> ().enabled = true;
	}

	/// <summary>
	/// End of scene 8: hides arrow4, shows male1dumy, male2dumy and girldummy2, and opens the
	/// success dialog 1.5 s after the last stop.
	/// </summary>
	IEnumerator Level6Complete(){
		yield return new WaitForSeconds (0.5f);
		arrow4.SetActive (false);
		male1dumy.SetActive (true);
		male2dumy.SetActive (true);
		girldummy2.SetActive (true);
		yield return new WaitForSeconds (1f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
	}

	/// <summary>
	/// End of scenes 7 and 12: hides the three seated dummies that earlier stops turned on, shows
	/// the standing ones, and opens the success dialog 1.5 s after the last stop.
	/// </summary>
	IEnumerator Level10Complete(){
		yield return new WaitForSeconds (0.5f);
		arrow4.SetActive (false);
		male1dumy.SetActive (true);
		girldummy2.SetActive (true);
		sitgirldummy.SetActive (false);
		sitfatmandummy.SetActive (false);
		sitboydummy.SetActive (false);
		maledummy3.SetActive (true);
		yield return new WaitForSeconds (1f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
	}

	/// <summary>
	/// Waits 0.5 s, then calls Dia_Failed on the GameDialogs component of the MainCamera object.
	/// Nothing here freezes the cart or hides the controls.
	/// </summary>
	IEnumerator levelFailed(){
		yield return new WaitForSeconds (0.5f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
	}
}
