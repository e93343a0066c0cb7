/*
 * Forwards each EnterOnMouseDown call to Manager as an "Enter" message.
 */
using UnityEngine;

public class B_enter : MonoBehaviour 
{
	public GameObject Manager;
	
	void Start ()
	{
		
	}
	
	void Update () 
	{
		
	}

	void EnterOnMouseDown()
	{
		Manager.SendMessage("Enter");
	}
}
