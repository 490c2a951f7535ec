/*
 * Holds a list of transforms, filled in the inspector, for other scripts to read.
 */
using UnityEngine;
using System.Collections.Generic;

public class grilleDep : MonoBehaviour
{
	public List<Transform> grilleDepList = new List<Transform>();
}
