/*
 * Hides its own GameObject when a collider tagged AI leaves its trigger.
 */
using UnityEngine;

[System.Serializable]
public class desactivate : MonoBehaviour
{
	public virtual void Start ()
	{
		gameObject.SetActive(true);
	}

	public virtual void OnTriggerExit (Collider other)
	{
		if (other.CompareTag ("AI")){
			gameObject.SetActive(false);
		}
	}
}
