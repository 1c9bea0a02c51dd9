/*
 * When this trigger touches a collider named "truckDesCube", it hides that object and des and
 * makes its own Rigidbody kinematic so physics stops moving it. After two seconds it opens the
 * success dialog through GameDialogs on the MainCamera-tagged object.
 */
using UnityEngine;
using System.Collections;

public class PlaneController : MonoBehaviour
{

    public GameObject des;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.GetComponent<Collider>().name == "truckDesCube")
        {
            col.GetComponent<Collider>().gameObject.SetActive(false);
            des.SetActive(false);

            transform.GetComponent<Rigidbody>().isKinematic = true;

            StartCoroutine("showSuccessDailog");
        }
    }

    IEnumerator showSuccessDailog()
    {
        yield return new WaitForSeconds(2);
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
    }
}
