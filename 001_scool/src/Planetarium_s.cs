using UnityEngine;

/// <summary>
/// Placeholder behaviour; the projector logic lives in Manager.
/// </summary>
public class Planetarium_s : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
