using UnityEngine;

namespace scool.men22{public class Door_btn : MonoBehaviour {

	public GameObject Manager;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called by name through SendMessage; it asks the manager to raise the door switch.
	/// </summary>
	void Door_upOnMouseDown()
	{
		Manager.SendMessage("Switch_up_on");
	}
}}
