/*
 * Shows MD at start. When a click's ray from cam hits LSB, the lvl1 coroutine hides MD, shows the
 * pause, cash and time bars, and enables the TimeController on the MainCamera-tagged object.
 */
using UnityEngine;
using System.Collections;

public class LevelStart : MonoBehaviour
{
    public GameObject MD;
    public GameObject LSB, Loading;
    public GameObject race, brake, right, left, handbrake, pause, cashbr, timebr;
    public Camera cam;
    public GameObject playerLife1, playerLife2, playerLife3, playerLife4, playerLife5;
    RaycastHit hit;
    Ray ray;
    // Use this for initialization
    void Start()
    {

        MD.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        ray = cam.ScreenPointToRay(Input.mousePosition);
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) &&hit.collider.gameObject == LSB )
        {
            StartCoroutine("lvl1");
        }
       
    }

   

    IEnumerator lvl1()
    {
        // WaitForSeconds counts scaled time, so this delay stalls while Time.timeScale is 0.
        yield return new WaitForSeconds(0.5f);
        MD.SetActive(false);

        pause.SetActive(true);
        cashbr.SetActive(true);
        timebr.SetActive(true);
        GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = true;
    }
}
