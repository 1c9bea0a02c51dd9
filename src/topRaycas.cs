/*
 * Detects a crash from above by casting an 8-unit ray each frame along the object's local up axis,
 * starting from its position plus frontoffSets. A hit on a collider tagged crash freezes the
 * fighter's rigidbody, spawns the explosion effect with the fighter's velocity and a random spin,
 * and hides two children. It then disables this component and, one second later, pauses the game
 * and shows the failed dialog.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Vehicles.Car;

public class topRaycas : MonoBehaviour {
	RaycastHit hit,lefthit,ritehit,backhit;


	Ray ray;

	public GameObject Effect;
	public GameObject fighter;
	
	public Vector3 frontoffSets;
	public Vector3 leftoffSets;
	public Vector3 riteoffSets;
	public Vector3 backoffSets;

	void Start () 
	{
	}
	

	void Update () {
		   
		Vector3 forward1 = transform.TransformDirection (Vector3.up * 8);
		Debug.DrawRay(transform.position+new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), forward1, Color.red);
		 if(Physics.Raycast(transform.position+new Vector3(frontoffSets.x,frontoffSets.y,frontoffSets.z), forward1, out hit,8))
		 {
			print(hit.collider.tag);
			 
			 if(hit.collider.tag=="crash")
			{
				fighter.GetComponent<Rigidbody>().isKinematic=true;
				Dead();
				StartCoroutine("Dai_Fail");
				// Stops further raycasts so a crash is handled once; the Dai_Fail coroutine still
				// runs.
				enabled = false;
			}
		 }
	
	}
	 IEnumerator Dai_Fail()
    {
                yield return new WaitForSeconds (1f);
                Time.timeScale = 0f;
                GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
    }
	void Dead()
	{
		
		
		if (Effect && fighter) {
			GameObject theExplosion = (GameObject) Instantiate (Effect, fighter.transform.position, fighter.transform.rotation);
			if (fighter.GetComponent<Rigidbody>() && theExplosion.GetComponent<Rigidbody>()) {
				theExplosion.GetComponent<Rigidbody>().velocity = fighter.GetComponent<Rigidbody>().velocity;
				theExplosion.GetComponent<Rigidbody>().AddTorque(Random.rotation.eulerAngles * Random.Range(100, 2000));
			}
		}
		// The fighter needs at least four children, since indices 2 and 3 are hidden.
		fighter.transform.GetChild(2).gameObject.SetActive(false);
		fighter.transform.GetChild(3).gameObject.SetActive(false);
	}
}
