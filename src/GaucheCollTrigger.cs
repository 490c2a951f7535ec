/*
 * Sets car.inL when a non-Terrain collider enters this trigger and clears it on any such exit;
 * Terrain contacts are ignored.
 */
using UnityEngine;

public class GaucheCollTrigger : MonoBehaviour {
	
	public CarScript car;
	
	public virtual void OnTriggerEnter (Collider coll){
		if (coll.CompareTag("Terrain")) return;
		car.inL = true;

	}
	public virtual void OnTriggerExit (Collider coll){
		if (coll.CompareTag("Terrain")) return;
		car.inL = false;
	}
	public void Main (){}
}
