using UnityEngine;

/// <summary>
/// Fire1.
/// </summary>
public class Fire1 : MonoBehaviour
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
