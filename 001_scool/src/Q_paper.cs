/*
 * The first click plays a sound, moves the paper into the inventory spot and tells Manager it was
 * taken. Later clicks toggle the enlarged view through Manager.
 */
using UnityEngine;

public class Q_paper : MonoBehaviour {

	public AudioClip ItemGet, ItemUse;
	public GameObject Manager;
	public bool Q_paper_get_flg, FocusState;
	public tk2dSprite ItemFocus;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseDown()
	{
		if(!Q_paper_get_flg)
		{
			audio.clip = ItemGet;
			audio.Play();
			transform.position = new Vector3(274f, 120f, -11);
			transform.eulerAngles = new Vector3(1.0f, 1.0f, 0);
			transform.localScale = new Vector3(0.5f, 0.5f, -11);
			Manager.SendMessage("Q_paper_get");
			Q_paper_get_flg = true;
		}
		
		else if(!FocusState)
		{
			ItemFocus.transform.position = new Vector3(273, 114, -12);
			Manager.SendMessage("Q_paper_up_on");
			FocusState = true;
		}
		
		else
		{
			ItemFocus.transform.position = new Vector3(273, 114, 0);
			Manager.SendMessage("Q_paper_up_off");
			FocusState = false;
		}
	}
	
	/// <summary>
	/// Forces focus off whatever its state, so Q_paper_return can close the enlarged view. The next
	/// click then reopens it.
	/// </summary>
	void FocusState_flg()
	{
		ItemFocus.transform.position = new Vector3(273, 114, 0);
		Manager.SendMessage("Q_paper_up_off");
		FocusState = false;
	}
}
