/*
 * The first click plays the pickup sound and shrinks the beaker into a fixed inventory spot. Every
 * later click toggles a focus highlight, sends the matching on/off message pair to Manager, and
 * plays the use sound.
 */
using UnityEngine;

public class Beaker : MonoBehaviour {

	public GameObject Manager;
	public bool Beaker_flg, FocusState;
	public GameObject ItemFocus;
	public AudioClip ItemGet, ItemUse;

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
		if(!Beaker_flg)
		{
			audio.clip = ItemGet;
			audio.Play();
			transform.position = new Vector3(274f, 120f, -11);
			transform.eulerAngles = new Vector3(1.0f, 1.0f, 0);
			transform.localScale = new Vector3(0.3f, 0.3f, 1);

			Beaker_flg = true;
		}

		else
		{
			// Focus at z -12 draws the highlight in front, and z 0 sends it back.
			if(!FocusState)
			{
				ItemFocus.transform.position = new Vector3(273, 114, -12);
				Manager.SendMessage("Watertap_up_on");
				Manager.SendMessage("Roka_on");
				FocusState = true;
			}
			
			else
			{
				ItemFocus.transform.position = new Vector3(273, 114, 0);
				Manager.SendMessage("Watertap_up_off");
				Manager.SendMessage("Roka_off");
				FocusState = false;
			}

			audio.clip = ItemUse;
			audio.Play();
		}
	}
}
