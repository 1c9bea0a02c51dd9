using UnityEngine;

public class TargetPod : MonoBehaviour
{

    public GameObject arrowTarget;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Points this object's forward axis at arrowTarget every frame.
        transform.LookAt(arrowTarget.transform);
    }
}
