/*
 * The first click picks the memo up and parks it at a fixed slot; later clicks toggle a focus
 * marker over it and tell Manager to raise or lower its memo count, with a sound each time.
 */
using UnityEngine;

namespace scool.men13
{
	public class Memo_left_s : MonoBehaviour
	{	
		public GameObject Manager;
		public GameObject ItemFocus;
		
		bool Memo_left_s_flg;
		bool FocusState;
		
		public AudioClip ItemGet;
		public AudioClip ItemUse;
		
		// Use this for initialization
		void Start ()
		{		
		}
		
		void Awake()
		{
		}
		
		void OnMouseDown()
		{
			if(!Memo_left_s_flg)
			{
				Memo_left_s_flg = true;
				audio.clip = ItemGet;
				audio.Play();
				this.transform.position = new Vector3(368f,117f,-11f);
				this.transform.eulerAngles = new Vector3(1f,1f,180f);
				this.transform.localScale = new Vector3(1f,1f,1f);
			}
			else{
			
			// FocusState mirrors whether this memo currently counts toward Manager's Memo_cnt,
			// keeping increments and decrements paired.
			if(!FocusState)
			{
				ItemFocus.transform.position = new Vector3(368f,118f,-12f);
				FocusState = true;
				Manager.SendMessage("Memo_cnt_purasu");
			}
			else
			{
				ItemFocus.transform.position = new Vector3(368f,118f,0f);
				FocusState = false;
				Manager.SendMessage("Memo_cnt_mainasu");
			}
			
				audio.clip = ItemUse;
				audio.Play();
			}
		}
	}
}
