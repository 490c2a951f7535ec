/*
 * Brakes cars tagged Player or Opposant that enter the trigger, steps them down through the gears,
 * and releases the brake when they leave. Entry starts brakeResult, which sets
 * CarScript.brakePower from the car's speed and calls GestionBZ with timed pauses between
 * downshifts. Exit starts BrakeZoneDis, which zeroes the brake and sets the exit cornering point.
 * Only the player also toggles the zone image and gets its drag reset to dragF.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BrakeZone : MonoBehaviour
{
	public UI_elements ui;
	public Gears_Quest_Script gears;
	public float brakeStart = 15;
	public float brakeForce;
	public float sortiePointCorde;

	public virtual void Start ()
	{
	}

	public virtual void OnTriggerEnter (Collider car)
	{
		if (car.CompareTag ("Player")){
			ZoneVisuel(true);
			StartCoroutine(brakeResult(car));
		}
		if (car.CompareTag ("Opposant"))
			StartCoroutine(brakeResult(car));
	}

	public virtual IEnumerator brakeResult (Collider car)
	{
		int rpmV = 0;

		// On lap 1 or earlier, no brake is set until the car's path index reaches brakeStart.
		if (car.GetComponentInParent<CarScript>().currentCarTour <= 1 && !(car.GetComponentInParent<CarScript>().currentPathObj >= brakeStart)) {
		}
		else {
			// Above 170, braking is five times stronger: with brakeForce 0.2, speed 120 gives 24
			// and speed 200 gives 200. At exactly 170 neither branch runs and brakePower keeps its
			// old value.
			if (!(car.GetComponentInParent<CarScript>().currentSpeed >= 170))
				car.GetComponentInParent<CarScript>().brakePower = car.GetComponentInParent<CarScript>().currentSpeed * brakeForce;
			if (!(car.GetComponentInParent<CarScript>().currentSpeed <= 170))
				car.GetComponentInParent<CarScript>().brakePower = car.GetComponentInParent<CarScript>().currentSpeed * brakeForce * 5;
		}
		if (car.GetComponentInParent<CarScript>().currentGear == 1)
			car.GetComponentInParent<CarScript>().currentGear = 1;
		// The gear checks run in ascending order and each downshift lowers the gear, so at most
		// one block fires. Gear 5 ends at 2 after two seconds, and gear 6 ends at 4.
		if (car.GetComponentInParent<CarScript>().currentGear == 2)
			GestionBZ (rpmV, car);
		if (car.GetComponentInParent<CarScript>().currentGear == 3)
			GestionBZ (rpmV, car);
		if (car.GetComponentInParent<CarScript>().currentGear == 4) {
			GestionBZ (rpmV, car);
			yield return new WaitForSeconds (1.5f);
			GestionBZ (rpmV, car);
		}
		if (car.GetComponentInParent<CarScript>().currentGear == 5) {
			GestionBZ (rpmV, car);
			yield return new WaitForSeconds (1.25f);
			GestionBZ (rpmV, car);
			yield return new WaitForSeconds (0.75f);
			GestionBZ (rpmV, car);
		}
		if (car.GetComponentInParent<CarScript>().currentGear == 6) {
			GestionBZ (rpmV, car);
			yield return new WaitForSeconds (1.25f);
			GestionBZ (rpmV, car);
			yield return new WaitForSeconds (0.5f);
		}
	}

	/// <summary>
	/// The brakeResult coroutine keeps running after exit, so timed downshifts can land after the
	/// brake has been released.
	/// </summary>
	public virtual void OnTriggerExit (Collider car)
	{
		if (car.CompareTag ("Opposant"))
			StartCoroutine(BrakeZoneDis(car));
		if (car.CompareTag ("Player")){
			StartCoroutine(BrakeZoneDis(car));
			ZoneVisuel(false);
			car.GetComponentInParent<CarScript> ().GetComponent<Rigidbody>().drag = car.GetComponentInParent<CarScript>().dragF;
		}
	}

	/// <summary>
	/// Plays the downshift sound, lowers the gear by one and sets EngineRPM, which brakeResult
	/// always passes as 0.
	/// </summary>
	public virtual void GestionBZ (float nrpm, Collider car)
	{
		StartCoroutine(car.GetComponentInParent<CarScript>().AudioGearDown(car.GetComponentInParent<CarScript>().sonGear));
		car.GetComponentInParent<CarScript>().currentGear = car.GetComponentInParent<CarScript>().currentGear - 1;
		car.GetComponentInParent<CarScript>().EngineRPM = nrpm;
	}

	public virtual IEnumerator BrakeZoneDis (Collider car)
	{
		car.GetComponentInParent<CarScript>().brakePower = 0;
		car.GetComponentInParent<CarScript>().TimeGear();
		yield return new WaitForSeconds (0.5f);
		car.GetComponentInParent<CarScript>().pCorde = sortiePointCorde;
	}

	public virtual void ZoneVisuel (bool status)
	{
		ui.zoneFreinI.enabled = status;
	}
}
