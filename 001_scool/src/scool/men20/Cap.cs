/*
 * Handles the cap item. The first CapOnMouseDown picks it up into a slot at (368,120). Later calls
 * toggle its selection, moving ItemFocus in front (z -12) or back (z 0) and sending Cap_on or
 * Cap_off to Manager.
 */
using UnityEngine;

namespace scool.men20
{
	public class Cap : MonoBehaviour
	{
		public GameObject Manager;
		public GameObject ItemFocus;
		public GameObject Machi;
		public AudioClip ItemGet;
		public AudioClip ItemUse;
		public bool CapGet;
		public bool FocusState;
		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
		void CapOnMouseDown()
		{
			if(CapGet == false)
			{
				audio.clip = ItemGet;
				audio.Play();
				transform.position = new Vector3(368,120,-11);
				transform.eulerAngles = new Vector3(1f,1f,0f);
				transform.localScale = new Vector3(1f,1f,-11f);
				CapGet = true;
			}
			else
			{
				if(FocusState == false)
				{
					ItemFocus.transform.position = new Vector3(367,114,-12);
					Manager.SendMessage("Cap_on");
					// Selecting the cap deselects Machi, and Machi does the same to this object,
					// so selecting one clears the other.
					Machi.SendMessage("Flg_off");
					FocusState = true;
				}
				else
				{
					ItemFocus.transform.position = new Vector3(367,114,0);
					Manager.SendMessage("Cap_off");
					FocusState = false;
				}
				audio.clip = ItemUse;
				audio.Play();
			}
		}
		/// <summary>
		/// Runs without checking FocusState, so Manager gets Cap_off even when the cap was not
		/// selected.
		/// </summary>
		void Flg_off()
		{
			ItemFocus.transform.position = new Vector3(367,114,0);
			Manager.SendMessage("Cap_off");
			FocusState = false;
		}
	}
}
