/*
 * Same pick-up-then-toggle-focus flow as the left memo, at its own slot; picking it up also sends
 * Memo_right_s_flg to Chair3, so moving the chair no longer shows or hides this memo.
 */
using UnityEngine;

namespace scool.men13
{
	public class Memo_right_s : MonoBehaviour
	{	
		public GameObject Manager;
		public GameObject ItemFocus;
		public GameObject Chair3;
		
		bool Memo_right_s_flg;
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
			if(!Memo_right_s_flg)
			{
				Memo_right_s_flg = true;
				// Without this message, Chair's OnMouseDown would keep toggling this memo's
				// renderer and collider after it has been picked up.
				Chair3.SendMessage("Memo_right_s_flg");
				
				audio.clip = ItemGet;
				audio.Play();
				this.transform.position = new Vector3(274f, 115f, -11f);
				this.transform.eulerAngles = new Vector3(1f,1f,180f);
				this.transform.localScale = new Vector3(1f,1f,1f);
			}
			else
			{
			
			if(!FocusState)
			{
				ItemFocus.transform.position = new Vector3(273f, 114f,-12f);
				FocusState = true;
				Manager.SendMessage("Memo_cnt_purasu");
			}
			else
			{
				ItemFocus.transform.position = new Vector3(273f, 114f,0f);
				FocusState = false;
				Manager.SendMessage("Memo_cnt_mainasu");
			}
				
				audio.clip = ItemUse;
				audio.Play();
			}
		}
	}
}
