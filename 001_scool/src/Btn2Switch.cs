/*
 * Combines two answer flags into one pull check. ChackBtn1 and ChackBtn2 store the latest bool
 * that each switch button sends, and BtnPull acts only when both are true: it plays a sound and
 * sends ClearState(true) to Door.
 */
using UnityEngine;



public class Btn2Switch : MonoBehaviour {
		
		bool chackflg1=false;
		bool chackflg2=false;
		public GameObject Door;
		public GameObject  DoorSwitchi;
		public GameObject SwitchBtn1;
		public GameObject SwitchBtn2;
		
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		}
		
		void ChackBtn1(bool flg1){
				if(flg1==true){
					chackflg1=true;}
				else{
					chackflg1=false;
				}
		}
		
		void ChackBtn2(bool flg2){
				if(flg2==true){
					chackflg2=true;
				}else{
					chackflg2=false;
				}
				}
				void BtnPull(){
					if(chackflg1==true&&chackflg2==true){
						audio.Play();
						// Turning off both switch buttons, the door switch and this collider means
						// the pull succeeds once and the answer can no longer change.
						SwitchBtn1.collider.enabled=false;
						SwitchBtn2.collider.enabled=false;
						Door.SendMessage("ClearState",true);
						DoorSwitchi.collider.enabled=false;
						collider.enabled=false;
					}
				}
				}
