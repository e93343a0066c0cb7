/*
 * Makes an inventory item with two click modes. The first click picks it up into the item bar and
 * tells Mike and BigBg it is taken. Every later click toggles a selection frame and tells
 * SwitchFit whether the item may be placed.
 */
using UnityEngine;

namespace scool.me11{
public class Btn2Get : MonoBehaviour {
				public GameObject ItemFocus;
				public GameObject Mike;
				public GameObject  SwitchFit;
				public GameObject SwitchiCover;
				public GameObject BigBg;
				private bool  BtnGet = false;
				private bool FocusState = false;

				public AudioClip ItemGet;
				public AudioClip ItemUse;
				
				// Use this for initialization
				void Start () {
				}
				
				// Update is called once per frame
				void Update () {
				}
				
				void OnMouseDown(){
						if(!BtnGet)
						{
							BtnGet=true;
							audio.clip = ItemGet;
							audio.Play();
							transform.position = new Vector3(274f,120f,-11f);
							transform.eulerAngles = new Vector3(1f,1f,0f);
							transform.localScale = new Vector3(0.4f,0.4f,-11f);
							// itemget stops Mike from putting this button back into its close-up,
							// and ItemGetTrue stops BigBg's Back from hiding it now that it sits
							// in the item bar.
							Mike.SendMessage("itemget");
							BigBg.SendMessage("ItemGetTrue");
						}else{
							if(!FocusState)
							{
								// Selecting and deselecting move the frame to the same x and y and
								// differ only in z (-12 versus 0).
								ItemFocus.transform.position = new Vector3(273f,114f,-12f);
								FocusState = true;
								SwitchFit.SendMessage("SwitchFitSetTrue");
								// Both branches send ItemUseNo, so toggling this item either way
								// leaves the cover unready for the key.
								SwitchiCover.SendMessage("ItemUseNo");
							}
							else
							{
								ItemFocus.transform.position = new Vector3(273f,114f,0f);
								FocusState = false;
								SwitchFit.SendMessage("SwitchFitSetFalse");
								SwitchiCover.SendMessage("ItemUseNo");
							}
							audio.clip = ItemUse;
							audio.Play();
						}
						}
				}
}
