using UnityEngine;

public class cuberotatecamera : MonoBehaviour {
	public static bool tyreR = false; 
	
	// Use this for initialization
	void Start () {
		tyreR = false; 
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Rotate (0, 0.8f,0 ) ;
	}
}
