/*
 * Groups a background image and two text fields for inspector assignment.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIligneTour : MonoBehaviour
{
	public Image ImageBlancheBG;
	public Text TextTours;
	public Text TextTempsT;
}
