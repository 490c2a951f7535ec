/*
 * While an opponent stays in the trigger during a master-series race whose etatRec is 5, sets its
 * dragF from carPos. A higher player carPos gives 0.0005 and a lower one gives 0.03, and equal
 * positions change nothing.
 */
using UnityEngine;

[System.Serializable]
public class masterCheckP : MonoBehaviour
{
	public CarScript player;
	public master source;

	public virtual void OnTriggerStay (Collider car)
	{
		if (car.CompareTag ("Player"))
			return;
		// currentCourseMS must be a valid index into masterSeriesInfo.
		if (car.CompareTag ("Opposant") && source.masterSeriesInfo[source.currentCourseMS].etatRec == 5){
			if (player.carPos > car.GetComponentInParent<CarScript>().carPos)
				car.GetComponentInParent<CarScript>().dragF = 0.0005f;
			if (player.carPos < car.GetComponentInParent<CarScript>().carPos)
				car.GetComponentInParent<CarScript>().dragF = 0.03f;
		}
	}

	public virtual void OnTriggerExit (Collider car)
	{
		if (car.CompareTag ("Player"))
			return;
		if (car.CompareTag ("Opposant") && source.masterSeriesInfo[source.currentCourseMS].etatRec == 5){
		}
	}
}
