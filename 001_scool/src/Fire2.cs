using UnityEngine;

/// <summary>
/// Fire2.
/// </summary>
public class Fire2 : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
