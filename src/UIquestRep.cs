/*
 * Holds Image and Text references as public fields assigned in the inspector; its Main method has
 * an empty body.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class UIquestRep : MonoBehaviour {
	public Image ImageBonneRep;
	public Image ImageBG;
	public Image ImagePoint;
	public Image ImageSep;
	public Text TextCorQuestion;
	public Text TextCorRep;
	public Text TextCorRepStatic;
	public Image ImageImage;
	public Text TextNumQuest;
	
	public void Main () {
	}
}
