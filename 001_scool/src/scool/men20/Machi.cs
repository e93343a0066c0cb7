/*
 * Handles the Machi item. The first MachiOnMouseDown moves it into a slot at (274,120). Later
 * calls toggle its selection, placing ItemFocus at z -12 or z 0 and sending Fire_on or Fire_off to
 * Manager.
 */
using UnityEngine;

namespace scool.men20
{
	public class Machi : MonoBehaviour
	{
		public GameObject Manager;
		public GameObject ItemFocus;
		public GameObject Cap;
		public AudioClip ItemGet;
		public AudioClip ItemUse;
		public bool MachiGet;
		public bool FocusState;
		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
		void MachiOnMouseDown()
		{
			if(MachiGet == false)
			{
				audio.clip = ItemGet;
				audio.Play();
				transform.position = new Vector3(274,120,-11);
				transform.eulerAngles = new Vector3(1f,1f,0f);
				transform.localScale = new Vector3(1f,1f,-11f);
				MachiGet = true;
			}
			else
			{
				if(FocusState == false)
				{
					ItemFocus.transform.position = new Vector3(273,114,-12);
					Manager.SendMessage("Fire_on");
					// Selecting Machi clears the cap's selection, and Cap does the reverse, so
					// selecting one item clears the other.
					Cap.SendMessage("Flg_off");
					FocusState = true;
				}
				else
				{
					ItemFocus.transform.position = new Vector3(273,114,0);
					Manager.SendMessage("Fire_off");
					FocusState = false;
				}
				audio.clip = ItemUse;
				audio.Play();
			}
		}
		/// <summary>
		/// Also sends Fire_off when Machi was not selected, since FocusState is not checked.
		/// </summary>
		void Flg_off()
		{
			ItemFocus.transform.position = new Vector3(273,114,0);
			Manager.SendMessage("Fire_off");
			FocusState = false;
		}
	}
}
