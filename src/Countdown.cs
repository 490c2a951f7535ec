using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the countdown text. While enabled it counts timer down and shows the whole seconds
/// left; at 0 it hides the text and disables itself.
/// </summary>
public class Countdown : MonoBehaviour {

	public float timer = 5;

	public virtual void StartOff () {
		GetComponent<Text>().enabled = false;
	}

	public virtual void Update () {
		timer -= Time.deltaTime;
		if (timer <= 0) {
			timer = 0;
			StartOff();
			enabled = false;
			return;
		}
		GetComponent<Text>().enabled = true;
		GetComponent<Text>().text = Mathf.CeilToInt(timer).ToString();
	}
}
