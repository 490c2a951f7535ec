/*
 * Builds the path node list at start from scene objects named Link1 to LinkN, then reverses it.
 * Example: nbWay 3 gives Link3, Link2, Link1.
 */
using UnityEngine;
using System.Collections.Generic;

public class automaticPATH : MonoBehaviour
{
	public List<Transform> nodes = new List<Transform>(); //list for point Objects
	public int nbWay;
	float width = 1;
	
	void Start()
	{
		for(int i = 0; i < nbWay; i++)
		
		AddItem(GameObject.Find("Link" + (i+1)).transform);

		nodes.Reverse();

		// Only sets the gizmo colour; nothing is drawn.
		OnDrawGizmos();


	}

	void OnDrawGizmos()
	{
		for (int i = 0; i < nbWay; i++)
		{
			
			Gizmos.color = new Color(1, 0, 0, 0.3f);
			//works in editor
			

		}
	}

	public virtual void AddItem(Transform obj)
	{
		nodes.Add(obj);
	}
	
}
