using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Holds localised text blocks as single strings; infoNumb picks which info texts are shown.
/// </summary>
[Serializable]
public class hubTextes : MonoBehaviour {
	public string questions;
	public List<int> infoNumb = new List<int>();


	//liste des textes infos. Changer infoNumb pour montrer d'autres infos---
	public int nbTexteInfo;
	public string textesInfo;

	public string noms;
	public string locTextes;
	public string villeREG;
	public string nbVilles;
	public string villeMS;
	public string[] infoPiste;
	
	public void Main () {
	}


}
