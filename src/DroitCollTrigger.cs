/*
 * Mirrors overlap with non-Terrain colliders into carF.outL and In: entry sets both true, and any
 * such exit clears both, even if another collider remains inside.
 */
using UnityEngine;

public class DroitCollTrigger : MonoBehaviour {
	//The car CarScript
	public CarScript carF;
	public bool In;

	public virtual void OnTriggerEnter (Collider coll){
		if (coll.CompareTag("Terrain")) return;
		carF.outL = true;
		In = true;
		
	}
	public virtual void OnTriggerExit (Collider coll){
		if (coll.CompareTag("Terrain")) return;
		carF.outL = false;
		In = false;

	}
	public void Main (){}
}
