/*
 * Keeps obj at the midpoint of two transforms every frame.
 */
using UnityEngine;

public class cameraTracker : MonoBehaviour
{

	public Transform source1;
	public Transform source2;

	public Transform obj;
	
	void Update () 
	{
		obj.transform.position = (source1.position + source2.position) * 0.5f;
	}
}
