/*
 * Hides the fade image at start; FadeIN shows it and sets the Animator's fadeIN bool.
 */
using System;
using UnityEngine;

[Serializable]
public class fadeIN : MonoBehaviour {
	public GameObject imageFade;
	
	public void Start () {
		imageFade.SetActive(false);
	}
	
	public void FadeIN () {
		imageFade.SetActive(true);
		imageFade.GetComponent<Animator>().SetBool("fadeIN",true);
	}
}
