using UnityEngine;

public class camposition : MonoBehaviour {
	
	public GameObject car;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3 (car.transform.position.x ,transform.position.y ,transform.position.z);
	}
}
