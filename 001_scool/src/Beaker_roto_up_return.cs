using UnityEngine;

public class Beaker_roto_up_return : MonoBehaviour {
	
	public tk2dSprite Beaker_roto_up_bgSprite;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void Beaker_rotoOnMouseDown()
	{
		// Moves the enlarged view off-screen to close it. It uses z -5, where the open view uses
		// -6.
		Beaker_roto_up_bgSprite.transform.position = new Vector3(-2912.317f, 435.5136f, -5); 
	}
}
