/*
 * Holds the shared puzzle state. It counts nail reports per board and unlocks each board sprite at
 * two, and it hides board sprites and notifies Cross_board. It also rolls a random light colour
 * and marks the matching colour button, and copies number-button presses into flags on all three
 * colour buttons. The colour buttons decide only from those flags, so Manager's messages must
 * arrive before a click can succeed.
 */
using UnityEngine;
using System;

//***場所:2
//***クギ
//***クギ刺さってる左
//***クギ刺さってる右
//***かぎ右の穴
//***かぎ左の穴
//***クギ抜く

namespace scool.men16{
public class Manager : MonoBehaviour {

		public int Itasita_L_cnt;
		public int Itaue_L_cnt;
		public tk2dSprite ItasitaSprite;
		public tk2dSprite Itasita_LSprite;
		public tk2dSprite ItaueSprite;
		public tk2dSprite Itaue_LSprite;
		public tk2dSprite LightSprite;
		public GameObject Cross_board;
		public bool Clear1_flg;
		public bool Clear6_flg;

		/// <summary>
		/// The number of presses still needed on the counted buttons, set in the Inspector; exactly
		/// 0 means the count condition holds.
		/// </summary>
		public int Clear_cnt;
		/// <summary>
		/// Holds the rolled colour number, which also names the light sprite: 2 gives "light2".
		/// </summary>
		public int Color_change_cnt;
		public GameObject Btn_green;
		public GameObject Btn_red;
		public GameObject Btn_yellow;

		void Start(){

			//ランダム（1～2）
			Color_change_cnt=UnityEngine.Random.Range(1,3);
			Debug.Log(Color_change_cnt);
			LightSprite.SetSprite("light"+Color_change_cnt);

			// Each branch marks one colour button as right and the other two as wrong, so only the
			// button matching the light gets Color_flg true.
			if(Color_change_cnt==1)
			{
				Btn_green.SendMessage("Color_btn_clear");
				Btn_red.SendMessage("Color_btn_notclear");
				Btn_yellow.SendMessage("Color_btn_notclear");

				Debug.Log("a");
			}
			if(Color_change_cnt==2)
			{
				Btn_red.SendMessage("Color_btn_clear");
				Btn_green.SendMessage("Color_btn_notclear");
				Btn_yellow.SendMessage("Color_btn_notclear");

				Debug.Log("b");
			}
			if(Color_change_cnt==3)
			{
				Btn_yellow.SendMessage("Color_btn_clear");
				Btn_green.SendMessage("Color_btn_notclear");
				Btn_red.SendMessage("Color_btn_notclear");

				Debug.Log("c");
			}

		}

		/// <summary>
		/// Called by a colour button after a failed click. It rerolls exactly as Start does, so the
		/// right colour can change between attempts.
		/// </summary>
		void Color_change()
		{
			Color_change_cnt=UnityEngine.Random.Range(1,3);
			Debug.Log(Color_change_cnt);
			LightSprite.SetSprite("light"+Color_change_cnt);
			
			if(Color_change_cnt==1)
			{
				Btn_green.SendMessage("Color_btn_clear");
				Btn_red.SendMessage("Color_btn_notclear");
				Btn_yellow.SendMessage("Color_btn_notclear");
				
				Debug.Log("a");
			}
			if(Color_change_cnt==2)
			{
				Btn_red.SendMessage("Color_btn_clear");
				Btn_green.SendMessage("Color_btn_notclear");
				Btn_yellow.SendMessage("Color_btn_notclear");
				
				Debug.Log("b");
			}
			if(Color_change_cnt==3)
			{
				Btn_yellow.SendMessage("Color_btn_clear");
				Btn_green.SendMessage("Color_btn_notclear");
				Btn_red.SendMessage("Color_btn_notclear");
				
				Debug.Log("c");
			}
		}

		//@クギ抜く
		void Itasita_L_kugi_off()
		{
			// The count is capped at 2: the first nail takes it from 0 to 1, the second from 1 to
			// 2, and the Itasita_L collider turns on.
			if(Itasita_L_cnt<=1)
			{
				Itasita_L_cnt+=1;
			}

			//カギ穴のクリック
			if(Itasita_L_cnt==2)
			{		
				Itasita_LSprite.collider.enabled=true;
			}	
		}
		
		
		
		//@クギ抜く
		void Itaue_L_kugi_off()
		{
			if(Itaue_L_cnt<=1)
			{
				Itaue_L_cnt+=1;
			}
			
			//カギ穴のクリック
			if(Itaue_L_cnt==2)
			{
				Itaue_LSprite.collider.enabled=true;
			}	
		}


		//クギを抜いたらsprite消す
		void ItasitaSprite_off()
		{
			
			//看板の現状消す

			ItasitaSprite.renderer.enabled=false;
			// Cross_board disables its collider only on the second of these calls, that is, after
			// both boards have reported.
			Cross_board.SendMessage("Collider_off");
		}
		
		//クギを抜いたらsprite消す
		void ItaueSprite_off()
		{
			
			//看板の現状消す
			ItaueSprite.renderer.enabled=false;
			Cross_board.SendMessage("Collider_off");
		}

		//1のクリック
		void btn_clear1()
		{
			Clear1_flg=true;
			// All three colour buttons get the same flag, so whichever one is clicked sees the
			// same state.
			Btn_green.SendMessage("Btn1_clear");
			Btn_red.SendMessage("Btn1_clear");
			Btn_yellow.SendMessage("Btn1_clear");
		}
		
		//1のクリック取り消し
		void Not_btn_clear1()
		{
			Clear1_flg=false;
			Btn_green.SendMessage("Btn1_notclear");
			Btn_red.SendMessage("Btn1_notclear");
			Btn_yellow.SendMessage("Btn1_notclear");
		}
		
		//6のクリック
		void btn_clear6()
		{
			Clear6_flg=true;
			Btn_green.SendMessage("Btn6_clear");
			Btn_red.SendMessage("Btn6_clear");
			Btn_yellow.SendMessage("Btn6_clear");
		}
		
		//6のクリック取り消し
		void Not_btn_clear6()
		{
			Clear6_flg=false;
			Btn_green.SendMessage("Btn6_notclear");
			Btn_red.SendMessage("Btn6_notclear");
			Btn_yellow.SendMessage("Btn6_notclear");
		}
		void btn_clear()
		{
			// For example, with Clear_cnt 2, one press gives 1 and Cnt_notclear, and a second
			// press gives 0 and Cnt_clear. An extra press goes to -1 and clears the flag again.
			Clear_cnt=Clear_cnt-1;

			if(Clear_cnt==0)
			{
				Btn_green.SendMessage("Cnt_clear");
				Btn_red.SendMessage("Cnt_clear");
				Btn_yellow.SendMessage("Cnt_clear");
			}
			else{
				Btn_green.SendMessage("Cnt_notclear");
				Btn_red.SendMessage("Cnt_notclear");
				Btn_yellow.SendMessage("Cnt_notclear");
			}	
			
		}
		void Not_btn_clear()
		{
			
			// An undo walks the count back: going from 0 to 1 clears the flag, and going from -1
			// to 0 sets it.
			Clear_cnt=Clear_cnt+1;

			if(Clear_cnt==0)
			{
				Btn_green.SendMessage("Cnt_clear");
				Btn_red.SendMessage("Cnt_clear");
				Btn_yellow.SendMessage("Cnt_clear");
			}
			else{
				Btn_green.SendMessage("Cnt_notclear");
				Btn_red.SendMessage("Cnt_notclear");
				Btn_yellow.SendMessage("Cnt_notclear");
			}
		}


	}
}
