using UnityEngine;

public class MainButtons : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}


    /// <summary>
    /// Empty, so a button wired to this handler does nothing when pressed.
    /// </summary>
    public void Btn_Play()
    {

    }
}
