/*
 * Makes the key item. The first click picks it up into the item bar and tells HintBackBtn, Hint
 * and Carender that it is taken. Each later click toggles a selection frame and tells SwitchiCover
 * whether the key is ready to use.
 */
using UnityEngine;

namespace scool.men11{
public class Key : MonoBehaviour {
		public GameObject ItemFocus;
		public GameObject Back;
		public GameObject  SwitchiCover;
		public GameObject HintBackBtn;
		public GameObject Carender;
		private bool  KeyGet = false;
		private bool FocusState = false;
		
		public AudioClip ItemGet;
		public AudioClip ItemUse;
		public GameObject Hint;
		
		// Use this for initialization
		void Start () {
				
		}
		void Awake(){}
		
		void OnMouseDown(){
				if(!KeyGet)
				{
					KeyGet=true;
					audio.clip = ItemGet;
					audio.Play();
					// Turning off the calendar collider stops Carender's click from moving the key
					// out of the item bar again.
					Carender.collider.enabled=false;
								transform.position = new Vector3(367f,120f,-16f);
								transform.eulerAngles = new Vector3(1f,1f,0f);
								transform.localScale = new Vector3(1f,1f,-16f);
								HintBackBtn.SendMessage("KeyGet");
								Hint.SendMessage("KeyGet");
								Carender.SendMessage("statFalse");
				}else{
					// The selected and deselected frames differ only in z (-16 versus 16);
					// SwitchiCover opens only while ItemUsed is the last message it received.
					if(!FocusState)
					{
						ItemFocus.transform.position = new Vector3(368f,116f,-16f);
						FocusState = true;
						SwitchiCover.SendMessage("ItemUsed");
					}
					else
					{
						ItemFocus.transform.position = new Vector3(368f,116f,16f);
						FocusState = false;
						SwitchiCover.SendMessage("ItemUseNo");
					}
					audio.clip = ItemUse;
					audio.Play();
				}
				}
		}
}
