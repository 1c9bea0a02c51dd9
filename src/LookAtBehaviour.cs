using UnityEngine;

public class LookAtBehaviour : MonoBehaviour {

	/// <summary>
	/// The object to look at.
	/// </summary>
	public Transform Target;
	
	void Start () {
	
	}
	
	void Update () {
		if (Target != null) {
			transform.LookAt (Target);
		}
	}
}
