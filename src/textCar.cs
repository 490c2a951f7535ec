/*
 * At start, applies the assigned texture as the main texture of this object's renderer material.
 */
using UnityEngine;

public class textCar : MonoBehaviour {

	private Renderer rend;
	public Texture2D texture;

	void Start () {

	rend = GetComponent<Renderer>();
    rend.material.mainTexture = texture;
	
	}
}
