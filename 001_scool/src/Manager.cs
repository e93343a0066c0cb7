using UnityEngine;

/// <summary>
/// An empty behaviour with no state or per-frame work.
/// </summary>
public class Manager : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
