using UnityEngine;

/// <summary>
/// Fire3.
/// </summary>
public class Fire3 : MonoBehaviour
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
