/*
 * When any collider enters, hides the race time text and switches from cam1 to cam2, with no tag
 * check.
 */
using UnityEngine;

public class changeCam : MonoBehaviour {

    public GameObject cam1;
    public GameObject cam2;
    public UImasterS1 ui;
    

    void OnTriggerEnter (Collider coll)
    {
        ui.temps.enabled = false;
        cam1.SetActive(false);
        cam2.SetActive(true);
    }
}
