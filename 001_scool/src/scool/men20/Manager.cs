/*
 * Runs a three-stage door puzzle and the fire step that unlocks it. Selecting the Machi item lets
 * the player light three lamps. Once all three are lit, Update raises the shutters, unlocks the
 * doors and starts StartFire. Each door click slides that door, then Fadeout covers the screen,
 * builds the next stage's layout or resets to stage 1, and uncovers it. DoorBoolsec1, DoorTrue and
 * the DoorBool flags carry this state between handlers.
 */
using UnityEngine;
using System.Collections;

namespace scool.men20
{
	/// <summary>
	/// Manager.
	/// </summary>
	public class Manager : MonoBehaviour
	{
		public tk2dSprite Fadein20;
		public tk2dSprite sprite;
		public tk2dSprite Wall;
		public tk2dSprite Wall2;
		public tk2dSprite Wall1;
		public tk2dSprite Glass20;
		public GameObject SimonSet;
		public GameObject Ranp;
		public AudioClip RanpBgm;
		public GameObject ClearObj;
		public GameObject Shutter1;
		public GameObject Shutter2;
		public GameObject Shutter3;
		public tk2dSprite DoorBase1;
		public tk2dSprite DoorBase2;
		public tk2dSprite DoorBase3;
		public tk2dSprite DoorNum1;
		public tk2dSprite DoorNum2;
		public tk2dSprite DoorNum3;
		private int DoorCnt;
		/// <summary>
		/// Record which doors were clicked. A correct answer leaves them set, so DoorBool1 is still
		/// true in stage 2. Only a wrong answer clears them.
		/// </summary>
		private bool DoorBool1;
		private bool DoorBool2;
		private bool DoorBool3;
		/// <summary>
		/// Stage number: 1 is three doors, 2 is two doors, 3 is one centred door, and 99 is
		/// finished.
		/// </summary>
		private int DoorBoolsec1 = 1; 
		/// <summary>
		/// Until this is set, door clicks only play KeyLock.
		/// </summary>
		private bool DoorFalse;
		/// <summary>
		/// True only for DoorBase1 in stage 1 and DoorBase2 in stage 2. Fadeout reads it to advance
		/// or reset.
		/// </summary>
		private bool DoorTrue;
		public GameObject Fire1;
		private bool Fire1Flg;
		public GameObject Fire2;
		private bool Fire2Flg;
		public GameObject Fire3;
		private bool Fire3Flg;
		public GameObject al_lamp1;
		public GameObject al_lamp2;
		public GameObject al_lamp3;
		public GameObject Machi;
		public GameObject ItemFocus;
		public GameObject Door;
		private bool MachiGet;
		private bool FocusState;
		public AudioClip ItemGet;
		public AudioClip ItemUse;
		public AudioClip FireOn;
		public AudioClip KeyLock;
		public AudioClip DoorOpen;

		/// <summary>
		/// A value from 1 to 3 that picks the door layout and the slide targets for stage 1. It is
		/// set to 0 when a stage is passed.
		/// </summary>
		private int randomIndex;
		void Start () {
			RandamIndexNum();
		}
		/// <summary>
		/// The fires start off and show only when lit or flashed. The sprite field is replaced by
		/// this object's own tk2dSprite.
		/// </summary>
		void Awake(){
			Fire1.particleSystem.Stop();
			Fire2.particleSystem.Stop();
			Fire3.particleSystem.Stop();
			sprite = GetComponent<tk2dSprite>();

		}
		public GameObject BigBgCharge;

		void Update () {
			// The flags are cleared in the same frame, so the shutter tweens and StartFire are set
			// up once, not every frame.
			if(Fire1Flg == true && Fire2Flg == true && Fire3Flg == true){
				Destroy(Machi);
				ItemFocus.transform.position = new Vector3(273,114,0);
				FocusState = false;
				Go.to(Shutter1.transform,2.0f,new GoTweenConfig().position(new Vector3(126,580,3)));
				Go.to(Shutter2.transform,2.0f,new GoTweenConfig().position(new Vector3(328,580,3)));
				Go.to(Shutter3.transform,2.0f,new GoTweenConfig().position(new Vector3(530,580,3))
				      .onComplete(c => {
					// The fire sequence starts and the doors unlock only when the third shutter's
					// 2-second tween ends.
					StartCoroutine(StartFire());
					DoorFalse = true;
					return;
				}));
				Fire1Flg = false;
				Fire2Flg = false;
				Fire3Flg = false;
			}
		}
		private void RandamIndexNum() {
			// The integer Random.Range excludes its upper bound, so the result is 1, 2 or 3. The
			// slots at x 127, 330 and 531 are left, middle and right. For example, with 2,
			// DoorBase1 is in the middle, DoorBase2 on the right and DoorBase3 on the left.
			randomIndex = Random.Range(1, 4);
			if(randomIndex == 1){
				DoorBase1.transform.position = new Vector3(127,437,2);
				DoorBase2.transform.position = new Vector3(330,437,2);
				DoorBase3.transform.position = new Vector3(531,437,2);
			}else if(randomIndex == 2){
				DoorBase1.transform.position = new Vector3(330,437,2);
				DoorBase2.transform.position = new Vector3(531,437,2);
				DoorBase3.transform.position = new Vector3(127,437,2);
			}else if(randomIndex == 3){
				DoorBase1.transform.position = new Vector3(531,437,2);
				DoorBase2.transform.position = new Vector3(127,437,2);
				DoorBase3.transform.position = new Vector3(330,437,2);
			}
		}
		/// <summary>
		/// SimonSet sends this once its lamp hold completes. It hides DoorBase3, shows ClearObj and
		/// moves Door to the centre slot.
		/// </summary>
		private void secok (){
			DoorBase3.transform.position = new Vector3(-1000,437,2);
			ClearObj.renderer.enabled = true;
			ClearObj.collider.enabled = true;
			Door.transform.position = new Vector3(330,437,2);
			Door.SendMessage("ClearState", true);
		}
		private void DoorBase1OnMouseDown (){
			if(DoorFalse){
				audio.clip = DoorOpen;
				audio.Play();
				// In stage 1 the door slides about 100 units left (127 to 17, 330 to 225, 531 to
				// 432). DoorBase1 is correct wherever it sits.
				if(DoorBoolsec1 == 1){
					if(randomIndex == 1){
						Go.to(DoorBase1.transform,1,new GoTweenConfig().position(new Vector3(17,437,2)));
					}else if(randomIndex == 2){
						Go.to(DoorBase1.transform,1,new GoTweenConfig().position(new Vector3(225,437,2)));
					}else if(randomIndex == 3){
						Go.to(DoorBase1.transform,1,new GoTweenConfig().position(new Vector3(432,437,2)));
					}
					DoorTrue = true;
				}else if(DoorBoolsec1 == 2){
					if(DoorBool2){
						Go.to(DoorBase1.transform,1,new GoTweenConfig().position(new Vector3(125,437,2)));
					}else if(DoorBool3){
						Go.to(DoorBase1.transform,1,new GoTweenConfig().position(new Vector3(125,437,2)));
					}
					DoorTrue = false;
				}
				DoorBool1 = true;
				// The clicked door stays unclickable until a wrong answer re-enables every
				// collider.
				DoorBase1.collider.enabled = false;
				Fadeout();
			}else{
				audio.clip = KeyLock;
				audio.Play();
			}
		}

		private void DoorBase2OnMouseDown (){
			if(DoorFalse){
				audio.clip = DoorOpen;
				audio.Play();
				if(DoorBoolsec1 == 1){
					if(randomIndex == 1){
						Go.to(DoorBase2.transform,1,new GoTweenConfig().position(new Vector3(225,437,2)));
					}else if(randomIndex == 2){
						Go.to(DoorBase2.transform,1,new GoTweenConfig().position(new Vector3(432,437,2)));
					}else if(randomIndex == 3){
						Go.to(DoorBase2.transform,1,new GoTweenConfig().position(new Vector3(17,437,2)));
					}
					// DoorBase2 is wrong in stage 1 and correct in stage 2, where it slides from
					// 227 to 125.
					DoorTrue = false;
				}else if(DoorBoolsec1 == 2){
					if(DoorBool1){
						Go.to(DoorBase2.transform,1,new GoTweenConfig().position(new Vector3(125,437,2)));
					}else if(DoorBool3){
						Go.to(DoorBase2.transform,1,new GoTweenConfig().position(new Vector3(326,437,2)));
					}
					DoorTrue = true;
				}
				DoorBool2 = true;
				DoorBase2.collider.enabled = false;
				Fadeout();
			}else{
				audio.clip = KeyLock;
				audio.Play();
			}
		}

		private void DoorBase3OnMouseDown (){
			if(DoorFalse){
				audio.clip = DoorOpen;
				audio.Play();
				if(DoorBoolsec1 == 1){
					if(randomIndex == 1){
						Go.to(DoorBase3.transform,1,new GoTweenConfig().position(new Vector3(432,437,2)));
					}else if(randomIndex == 2){
						Go.to(DoorBase3.transform,1,new GoTweenConfig().position(new Vector3(17,437,2)));
					}else if(randomIndex == 3){
						Go.to(DoorBase3.transform,1,new GoTweenConfig().position(new Vector3(225,437,2)));
					}
					DoorTrue = false;
				}else if(DoorBoolsec1 == 2){
					if(DoorBool2){
						Go.to(DoorBase3.transform,1,new GoTweenConfig().position(new Vector3(225,437,2)));
						Debug.Log ("daaaaaaaaaaaaaaaaaa");
					}else if(DoorBool1){
						Go.to(DoorBase3.transform,1,new GoTweenConfig().position(new Vector3(326,437,2)));
						Debug.Log ("yyyyyyyyyyyyyyyyyyy");
					}
					DoorTrue = false;
				}else if(DoorBoolsec1 == 3){
					Go.to(DoorBase3.transform,1,new GoTweenConfig().position(new Vector3(225,437,2)));
				}
				DoorBool3 = true;
				DoorBase3.collider.enabled = false;
				Fadeout();
			}else{
				audio.clip = KeyLock;
				audio.Play();
			}
		}
		private void Fire1MouseDown(){
			// This works only while Machi is selected. Disabling the lamp's collider stops a
			// second lighting.
			if(FocusState){
				Fire1Flg = true;
				Fire1.particleSystem.Play();
				al_lamp1.collider.enabled = false;
				audio.clip = FireOn;
				audio.Play();
			}
		}
		private void Fire2MouseDown(){
			if(FocusState){
				Fire2Flg = true;
				Fire2.particleSystem.Play();
				al_lamp2.collider.enabled = false;
				audio.clip = FireOn;
				audio.Play();
			}
		}
		private void Fire3MouseDown(){
			if(FocusState){
				Fire3Flg = true;
				Fire3.particleSystem.Play();
				al_lamp3.collider.enabled = false;
				audio.clip = FireOn;
				audio.Play();
			}
		}
		public IEnumerator StartFire()
		{
			// Below stage 3, each cycle stops all fires and then shows Fire1, Fire2 and Fire3 for
			// 2.5 seconds each, 10.5 seconds in all, before restarting itself. The stage is
			// rechecked only at that restart. At stage 3 all three fires light; at 99 neither
			// branch runs.
			if(DoorBoolsec1 < 3){
				yield return new WaitForSeconds (0.5f);
				Fire1.particleSystem.Stop();
				Fire2.particleSystem.Stop();
				Fire3.particleSystem.Stop();
				yield return new WaitForSeconds (2.5f);
				Fire1.particleSystem.Play();
				audio.clip = FireOn;
				audio.Play();
				yield return new WaitForSeconds (2.5f);
				Fire1.particleSystem.Stop();
				Fire2.particleSystem.Play();
				audio.clip = FireOn;
				audio.Play();
				yield return new WaitForSeconds (2.5f);
				Fire2.particleSystem.Stop();
				Fire3.particleSystem.Play();
				audio.clip = FireOn;
				audio.Play();
				yield return new WaitForSeconds (2.5f);
				Fire3.particleSystem.Stop();
				StartCoroutine(StartFire());
			}else if(DoorBoolsec1 == 3){
				Fire1.particleSystem.Play();
				Fire2.particleSystem.Play();
				Fire3.particleSystem.Play();
			}
		}
		/// <summary>
		/// This keeps its own FocusState, which the Fire handlers read.
		/// </summary>
		private void MachiOnMouseDown(){
			if(MachiGet == false){
				MachiGet = true;
				audio.clip = ItemGet;
				audio.Play();
				Machi.transform.position = new Vector3(274,120,-11);
				Machi.transform.eulerAngles = new Vector3(1f,1f,0f);
				Machi.transform.localScale = new Vector3(1f,1f,-11f);
			}else{
				if(FocusState == false){
					ItemFocus.transform.position = new Vector3(273,114,-12);
					FocusState = true;
				}else{
					ItemFocus.transform.position = new Vector3(273,114,0);
					FocusState = false;
				}
				audio.clip = ItemUse;
				audio.Play();
			}
		}

		/// <summary>
		/// GoAlpha0 with 1.5 starts the alpha at 1.5 and runs for 3 seconds, after which the
		/// overlay is moved to z 10.
		/// </summary>
		void Fadein(){
			Fadein20.transform.position = new Vector3(318,487,-8);
			StartCoroutine(GoAlpha0(1.5f, () =>
			                       {
				Fadein20.transform.position = new Vector3(transform.localPosition.x,transform.localPosition.y,10);
				return;
			}));
		}
		void Fadeout(){
			Fadein20.transform.position = new Vector3(325,534,-8);
			// The layout changes run only once the overlay is opaque, which hides the door swaps.
			// A second fade then uncovers the result.
			StartCoroutine(GoAlpha255(1.0f, () =>
			                          {
				if(DoorBoolsec1 == 1){
					// Correct in stage 1: Wall2 replaces Wall, the clicked door is hidden, and the
					// other two line up at 227 and 428.
					if(DoorTrue){
						Wall.transform.position = new Vector3(-1000,583,1);
						Wall2.transform.position = new Vector3(328,583,1);
						if(DoorBool1){
							DoorBase1.transform.position = new Vector3(-1000,437,2);
							DoorBase2.transform.position = new Vector3(227,437,2);
							DoorBase3.transform.position = new Vector3(428,437,2);
						}else if(DoorBool2){
							DoorBase2.transform.position = new Vector3(-1000,437,2);
							DoorBase1.transform.position = new Vector3(227,437,2);
							DoorBase3.transform.position = new Vector3(428,437,2);
						}else if(DoorBool3){
							DoorBase3.transform.position = new Vector3(-1000,437,2);
							DoorBase1.transform.position = new Vector3(227,437,2);
							DoorBase2.transform.position = new Vector3(428,437,2);
						}
						DoorBoolsec1 = 2;
						randomIndex = 0;
					}else{
						// Wrong door: the walls, flags and colliders are restored and the layout
						// is redrawn, back to stage 1.
						Wall.transform.position = new Vector3(328,583,1);
						Wall2.transform.position = new Vector3(-1000,583,1);
						DoorBool1 = false;
						DoorBool2 = false;
						DoorBool3 = false;
						DoorBase1.collider.enabled = true;
						DoorBase2.collider.enabled = true;
						DoorBase3.collider.enabled = true;
						DoorBoolsec1 = 1;
						RandamIndexNum();
					}
				}else if(DoorBoolsec1 == 2){
					// Correct in stage 2: Wall1 replaces Wall2, and only DoorBase3 remains,
					// centred.
					if(DoorTrue){
						Wall2.transform.position = new Vector3(-1000,583,1);
						Wall1.transform.position = new Vector3(328,583,1);
						DoorBase3.transform.position = new Vector3(330,437,2);
						DoorBase1.transform.position = new Vector3(-1000,437,2);
						DoorBase2.transform.position = new Vector3(-1000,437,2);
						DoorBoolsec1 = 3;
						randomIndex = 0;
					}else{
						RandamIndexNum();
						Wall.transform.position = new Vector3(328,583,1);
						Wall2.transform.position = new Vector3(-1000,583,1);
						DoorBool1 = false;
						DoorBool2 = false;
						DoorBool3 = false;
						DoorBase1.collider.enabled = true;
						DoorBase2.collider.enabled = true;
						DoorBase3.collider.enabled = true;
						DoorBoolsec1 = 1;
					}
				}else if(DoorBoolsec1 == 3){
					// DoorBase3 returns with the door_2 sprite and Glass20 appears. Stage 99
					// matches no stage branch.
					DoorBase3.transform.position = new Vector3(330,437,2);
					DoorBase3.SetSprite("door_2");
					Glass20.transform.localPosition = new Vector3(0,46,2);
					Glass20.renderer.enabled = true;
					Debug.Log ("ddddddddddddddddddddddddddddd");
					DoorBoolsec1 = 99;
					randomIndex = 0;
				}
				StartCoroutine(GoAlpha0(1.0f, () =>
				                        {
					Fadein20.transform.position = new Vector3(-1000,534,-8);
					return;
				}));
				return;
			}));
		}
		private void BackBtnChargeDown() {
			BigBgCharge.transform.position = new Vector3(-589,540,-6);
		}
		
		private void Glass20OnMouseDown (){
			// BackBtnChargeDown moves it back off-screen to -589.
			BigBgCharge.transform.position = new Vector3(356,540,-6);
		}
		public IEnumerator GoAlpha0 (float sec, System.Action cb)
		{
			float aTime = 0;
			while (aTime < sec)
			{
				// At half the frame time per step, the fade takes 2 × sec seconds. For example,
				// sec 1.0 takes alpha from 1 to 0 over 2 seconds.
				aTime += (Time.deltaTime / 2);
				Fadein20.color = new Color(Fadein20.color.r, Fadein20.color.g, Fadein20.color.b, sec - aTime);
				yield return 0;
			}
			if (cb != null) cb();
			yield return 0;
		}
		public IEnumerator GoAlpha255 (float sec, System.Action cb)
		{
			float aTime = 0;
			while (aTime < sec)
			{
				aTime += (Time.deltaTime / 2);
				// Alpha rises as aTime/sec from near 0 to 1 over 2 × sec seconds, then cb runs.
				Fadein20.color = new Color(Fadein20.color.r, Fadein20.color.g, Fadein20.color.b, (aTime / sec));
				yield return 0;
			}
			if (cb != null) cb();
			yield return 0;
		}
	}
}
