using UnityEngine;

public class AddLog : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// The integer overload excludes the maximum, so values run 0 to 15.
		int point = Random.Range(0, 16);
		Debug.Log(point);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
