/*
 * Emergency stop: when a non-Terrain, non-UI collider enters, the car's torque is saved and
 * zeroed, a brake is applied and drag is raised. After the collider leaves, a coroutine waits 0.5
 * s, then restores the torque and dragF-based drag and releases the brake.
 */
using UnityEngine;
using System.Collections;

public class TriggerfreinUrgence : MonoBehaviour
{
public GameObject car;
public float brakeUr;

public float tmpTorque;

public bool brakeIN;	
	

void OnTriggerEnter(Collider coll)
{
    if(coll.CompareTag("Terrain") || coll.CompareTag("UI")) return;
	
	brakeIN = true;
	
	tmpTorque = car.GetComponentInParent<CarScript>().maxTorque;
	car.GetComponentInParent<CarScript>().maxTorque = 0;

	
	// Example: brakeUr 100 gives 1500.
	car.GetComponentInParent<CarScript>().brakePower = brakeUr * 15;
	 car.GetComponentInParent<CarScript>().GetComponent<Rigidbody>().drag = 1.5f;


}

/// <summary>
/// Unity can run this message as a coroutine, which allows the delay.
/// </summary>
IEnumerator OnTriggerExit(Collider coll)
{
    if(coll.CompareTag("Terrain") || coll.CompareTag("UI")) yield break;
	
	yield return new WaitForSeconds(0.50f);
	

	brakeIN = false;

	car.GetComponentInParent<CarScript>().maxTorque = tmpTorque;

	 car.GetComponentInParent<CarScript>().GetComponent<Rigidbody>().drag = car.GetComponentInParent<CarScript>().dragF;

	
	car.GetComponentInParent<CarScript>().brakePower = 0;
	
	
}
}
