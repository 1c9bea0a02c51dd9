/*
 * Watches ahead of the object for anything tagged "crash" and ends the run on contact. A ray is
 * cast along local forward from the position plus frontoffSets, reaching 20 units. Dead places the
 * Effect explosion at the fighter, matches its velocity, adds random spin and hides two of the
 * fighter's children. Dai_Fail waits one second, sets timeScale to 0 and opens the failure dialog.
 */
using UnityEngine;
using System.Collections;

public class frontRaycast : MonoBehaviour {
	RaycastHit hit;
	RaycastHit lefthit;
	RaycastHit ritehit;
	RaycastHit backhit;
	Ray ray;
	public  GameObject Effect;
	public  GameObject fighter;
	public Vector3 frontoffSets;
	public Vector3 leftoffSets ;
	public Vector3 riteoffSets ;
	public Vector3 backoffSets ;
	// Use this for initialization
	void  Start () {
		print ("ho gay.....");
	}
	
	// Update is called once per frame
	void Update () {
		// The ×15 sets only the length of the red debug line; the cast itself reaches 20 units.
		Vector3 fwd = transform.TransformDirection(Vector3.forward * 15);
		
		Debug.DrawRay(transform.position + new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), fwd, Color.red); 
		if (Physics.Raycast(transform.position + new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), fwd, out hit, 20)) {
			if (hit.collider.tag == "crash")
			{
				fighter.GetComponent<Rigidbody>().isKinematic = true;
				print ("ho gay.....");
				Dead();
				StartCoroutine ("Dai_Fail");
				// Stops further checks so the crash fires once; the coroutine keeps running after
				// the component is disabled.
				enabled = false;
			}
		}
		
	}

	IEnumerator Dai_Fail () 
	{
		yield return new WaitForSeconds (1f);
		Time.timeScale = 0;
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
	}
	void Dead(){
		if(Effect != null && fighter != null)
		{
			
			GameObject explosion = (GameObject)Instantiate(Effect, fighter.transform.position, fighter.transform.rotation);		
			if (fighter.GetComponent<Rigidbody>() != null && explosion.GetComponent<Rigidbody>() != null) {
				explosion.GetComponent<Rigidbody>().velocity = fighter.GetComponent<Rigidbody>().velocity;
				explosion.GetComponent<Rigidbody>().AddTorque (Random.rotation.eulerAngles * Random.Range (100, 2000));
			}

		}
		// These two children are hidden even when Effect is unset.
		fighter.transform.GetChild(2).gameObject.SetActive(false);		
		fighter.transform.GetChild(3).gameObject.SetActive(false);
	}
}
