/*
 * Cycles one puzzle button through sprites Btn_1, Btn_2 and Btn_3 and, after every tap, reports to
 * Manager whether it sits on 1.
 */
using UnityEngine;

namespace scool.men19
{
	public class Btn4 : MonoBehaviour {

		public tk2dSprite BtnSprite;
		public int Btn_cnt;
		public GameObject Manager;

		public bool renderer_flg = false;

		// Use this for initialization
		void Start () {
		
			Btn_cnt = 1;

		}
	
		// Update is called once per frame
		void Update () {
		
		}


		void MouseDown(){


			// The first tap only reveals the button and leaves Btn_cnt at 1, so it already reports
			// Clear4; later taps step 1, 2, 3 and back to 1.
			if (renderer_flg == false) {
				
				renderer.enabled = true;
				renderer_flg = true;
				
				
			} else if (renderer_flg == true) {
				
				if (Btn_cnt <= 2) {
					
					Btn_cnt ++;
					
					BtnSprite.SetSprite ("Btn_" + Btn_cnt);
					
				} else if (Btn_cnt == 3) {
					
					Btn_cnt = 1;
					
					BtnSprite.SetSprite ("Btn_" + Btn_cnt);
				}
				
			}

			if (Btn_cnt == 1) {//Btn_cnt == 1

					Manager.SendMessage ("Clear4");

			} else {//Btn_cnt != 1

					Manager.SendMessage ("Not_clear4");
			}
			
		}
		
	}
}
