/*
 * Briefly holds the car still when it enters the parkingcube trigger. The cube is deactivated so
 * the trigger fires once, and the rigidbody is made kinematic. The delay coroutine restores
 * physics after three seconds.
 */
using UnityEngine;
using System.Collections;

public class stopCar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.GetComponent<Collider>().name == "parkingcube") 
		{
			col.GetComponent<Collider>().gameObject.SetActive(false);
			Debug.Log("Car Collided with the box!");
			transform.GetComponent<Rigidbody>().isKinematic=true;
			StartCoroutine("delay");
		}
	}
	IEnumerator delay()
	{
		yield return new WaitForSeconds(3f);
		transform.GetComponent<Rigidbody>().isKinematic=false;
	}
	IEnumerator LevelComplete()
    {
		
                yield return new WaitForSeconds (3f);
                 GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
                Time.timeScale = 0f;
			
    }
}
