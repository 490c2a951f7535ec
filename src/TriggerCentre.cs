/*
 * Activates the all object when any non-Terrain collider enters; nothing here deactivates it
 * again.
 */
using UnityEngine;

public class TriggerCentre : MonoBehaviour {
	
	public GameObject all;
	public virtual void OnTriggerEnter (Collider coll){
		if (coll.CompareTag("Terrain")) return;
		
		all.SetActive(true);
	
	}
	
	public void Main (){}
}
