/*
 * Pauses traffic cars after collisions. When this object collides with a collider named Col
 * through Col9, it disables CharterScript on the matching car: Col goes to car1, Col1 to car2, and
 * so on up to Col9 to car10. The matching coroutine, C1 to C10, turns that script back on after
 * five seconds. Collisions with any other name are only logged.
 */
using UnityEngine;
using System.Collections;

public class trafficcontroller : MonoBehaviour {

public GameObject car1;
public GameObject car2;
public GameObject car3;
public GameObject car4;
public GameObject car5;
public GameObject car6;
public GameObject car7;
public GameObject car8;
public GameObject car9;
public GameObject car10;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 /// <summary>
	 /// The else-if chain handles at most one car per collision. A repeat hit within five seconds
	 /// starts a second coroutine, and the earlier one re-enables the script first.
	 /// </summary>
	 void OnCollisionEnter (Collision hit)
		{
			print(hit.collider.name+"Car");
		
		// For example, a hit on Col4 at 12 seconds disables car5's script, and C5 re-enables it at
		// 17 seconds.
		if(hit.collider.name=="Col"){
			
			car1.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("C1");
		}
		else if(hit.collider.name=="Col1"){
			
			car2.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("C2");
		}
		else if(hit.collider.name=="Col2"){
			
			car3.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("C3");
		}
		else if(hit.collider.name=="Col3"){
			
			car4.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("C4");
		}
		else if(hit.collider.name=="Col4"){
			
			car5.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("C5");
		}
		else if(hit.collider.name=="Col5"){
			
			car6.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("C6");
		}
		else if(hit.collider.name=="Col6"){
			
			car7.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("C7");
		}
		else if(hit.collider.name=="Col7"){
			
			car8.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("C8");
		}
		else if(hit.collider.name=="Col8"){
			
			car9.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("C9");
		}
		else if(hit.collider.name=="Col9"){
			
			car10.GetComponent<CharterScript>().enabled=false;
			StartCoroutine("C10");
		}
		}
		/// <summary>
		/// Each Cn coroutine waits five seconds of scaled time, so while Time.timeScale is 0 the
		/// car stays stopped.
		/// </summary>
		IEnumerator C1()
		{yield return new WaitForSeconds(5f);
		
			car1.GetComponent<CharterScript>().enabled=true;
		}
		IEnumerator C2()
		{yield return new WaitForSeconds(5f);
		
			car2.GetComponent<CharterScript>().enabled=true;
		}
		IEnumerator C3()
		{yield return new WaitForSeconds(5f);
			
			car3.GetComponent<CharterScript>().enabled=true;
		}
		IEnumerator C4()
		{yield return new WaitForSeconds(5f);
		
			car4.GetComponent<CharterScript>().enabled=true;
		}
		IEnumerator C5()
		{yield return new WaitForSeconds(5f);
		
			car5.GetComponent<CharterScript>().enabled=true;
		}
		IEnumerator C6()
		{yield return new WaitForSeconds(5f);
		
			car6.GetComponent<CharterScript>().enabled=true;
		}
		IEnumerator C7()
		{yield return new WaitForSeconds(5f);
		
			car7.GetComponent<CharterScript>().enabled=true;
		}
		IEnumerator C8()
		{yield return new WaitForSeconds(5f);
		
			car8.GetComponent<CharterScript>().enabled=true;
		}
		IEnumerator C9()
		{yield return new WaitForSeconds(5f);
		
			car9.GetComponent<CharterScript>().enabled=true;
		}
		IEnumerator C10()
		{yield return new WaitForSeconds(5f);
		
			car10.GetComponent<CharterScript>().enabled=true;
		}
}
