/*
 * Trigger callbacks that ignore colliders tagged Terrain; for any other collider leaving, the exit
 * coroutine just waits one second and changes nothing.
 */
using UnityEngine;
using System.Collections;

public class DepColl : MonoBehaviour {

	public CarScript car;
	public UI_elements ui;
	public infoPlayer infoP;
		
	public virtual void OnTriggerStay (Collider coll){
		if(coll.CompareTag("Terrain")) { 

		}
	}
 
	public virtual IEnumerator OnTriggerExit (Collider coll){

		if(coll.CompareTag("Terrain")) yield break;
		yield return new WaitForSeconds(1);
	
	}
	public void Main (){}
}
