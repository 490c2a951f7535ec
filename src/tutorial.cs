/*
 * An empty component class that adds nothing to MonoBehaviour.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {
}
