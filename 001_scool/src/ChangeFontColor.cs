/*
 * Applies the Inspector-chosen color to this object's renderer material at start.
 */
using UnityEngine;

public class ChangeFontColor : MonoBehaviour {
	public Color color;

	void Start () {
		renderer.material.color = color;
	}
}
