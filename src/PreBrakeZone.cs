/*
 * When a Player or Opposant car enters, sets its cornering point, a brake proportional to speed,
 * and a fixed drag of 0.05. With speed 100 and preBrakeForce 0.1 the brake is 10. BrakeZone later
 * resets the player's drag to dragF.
 */
using System;
using UnityEngine;

[Serializable]
public class PreBrakeZone : MonoBehaviour
{
	public float prePointCorde;
	public float preBrakeForce;

	public virtual void OnTriggerEnter (Collider car)
	{
		if (car.CompareTag ("Player"))
			RetourIN(car);
		if (car.CompareTag ("Opposant"))
			RetourIN(car);
	}

	public virtual void RetourIN (Collider car)
	{
		car.GetComponentInParent<CarScript>().pCorde = prePointCorde;
		car.GetComponentInParent<CarScript>().brakePower = car.GetComponentInParent<CarScript>().currentSpeed * preBrakeForce;
		car.GetComponentInParent<CarScript> ().GetComponent<Rigidbody>().drag = 0.05f;
	}
}
