/*
 * A first click picks the eraser up into the item slot with the ItemGet sound. Each later click
 * toggles the focus marker and sends the new selected state to Paint, whose FocusState handler
 * stores it to decide whether clicks on the painting count.
 */
using UnityEngine;

public class Eraser : MonoBehaviour
{

	public GameObject ItemFocus;
	public GameObject Paint;
	bool EraserGet = false;
	bool FocusState = false;
	public AudioClip ItemGet, ItemUse;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnMouseDown ()
	{
		
		if (!EraserGet) {
			EraserGet = true;
			audio.clip = ItemGet;
			audio.Play ();
			transform.position = new Vector3 (274F, 120F, -11.0F);
		}else{
			if(!FocusState){
				ItemFocus.transform.position = new Vector3 (273F, 114F, -12.0F);
				FocusState = true;
			}else{
				ItemFocus.transform.position = new Vector3 (273F, 114F, 0);
				FocusState = false;
			}
			Paint.SendMessage ("FocusState", FocusState);
			audio.clip = ItemUse;
			audio.Play ();

		}
	
	}
}
