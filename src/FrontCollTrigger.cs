/*
 * Copies overlap with non-Terrain colliders into car.obstacleIN and inT: entering sets both true,
 * and any exit clears both even while another collider remains.
 */
using UnityEngine;

public class FrontCollTrigger : MonoBehaviour {
	
	public CarScript car;
	public bool inT;
	
	public virtual void OnTriggerEnter (Collider coll){
		if (coll.CompareTag("Terrain")) return;
		
		car.obstacleIN = true;
		inT = true;
	}
	public virtual void OnTriggerExit (Collider coll){
		if (coll.CompareTag("Terrain")) return;
		
		car.obstacleIN = false;
		inT = false;
	}
	public void Main (){}
}
