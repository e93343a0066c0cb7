using UnityEngine;

namespace scool.men22{public class Door_btn_return : MonoBehaviour {

	public GameObject Manager;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Called by name through SendMessage; it asks the manager to lower the door switch.
	/// </summary>
	void Switch_up_returnOnMouseDown()
	{
		Manager.SendMessage("Switch_up_off");
	}

}}
