/*
 * For opponent cars in the trigger, shifts them up one gear on entry when the player's gear is at
 * least theirs, so player 4 and opponent 4 gives 5. While they stay, sets their dragF by comparing
 * carPos values.
 */
using UnityEngine;

[System.Serializable]
public class courseGest : MonoBehaviour
{
	public CarScript player;

	public virtual void OnTriggerEnter (Collider car)
	{
		if (car.CompareTag ("Player"))
			return;
		if ((car.CompareTag ("Opposant")) && (player.currentGear >= car.GetComponentInParent<CarScript>().currentGear))
			car.GetComponentInParent<CarScript>().currentGear = car.GetComponentInParent<CarScript>().currentGear + 1;
	}

	public virtual void OnTriggerStay (Collider car)
	{
		if (car.CompareTag ("Player"))
			return;
		if (car.CompareTag ("Opposant")){
			// A higher player carPos gives 0.01, a lower one gives 0.045, and equal values leave
			// dragF unchanged.
			if (player.carPos > car.GetComponentInParent<CarScript>().carPos)
				car.GetComponentInParent<CarScript>().dragF = 0.01f;
			if (player.carPos < car.GetComponentInParent<CarScript>().carPos)
				car.GetComponentInParent<CarScript>().dragF = 0.045f;
		}
	}
}
