using UnityEngine;

public class LookAtCameraBehaviour : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if (Camera.current == null) {
			return;
		}
		
		transform.LookAt (new Vector3(Camera.current.transform.position.x, transform.position.y, Camera.current.transform.position.z));
	}
}
