using UnityEngine;

public class SoundManager : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
        // Keeps this object alive across scene loads.
        DontDestroyOnLoad(gameObject);
        // The argument is the mute flag, so false here means sound is on.
        ToggleSound(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ToggleSound(bool toggle)
    {
        gameObject.GetComponent<AudioSource>().mute = toggle;
    }
}
