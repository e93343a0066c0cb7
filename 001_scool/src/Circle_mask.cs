using UnityEngine;

/// <summary>
/// No behaviour; only marks an object.
/// </summary>
public class  Circle_mask : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
