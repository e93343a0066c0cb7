/*
 * A colour button whose four flags are set only by Manager's messages. A click with all four true
 * sends Door the clear messages. With any flag false, it has Manager reroll the light colour and
 * sends Switch_up_return back.
 */
using UnityEngine;

//***場所:4
//***カギ
//***カギが左合う
//***カギが右合う
//***クギ抜くうでの
namespace scool.men16{
public class Btn_green : MonoBehaviour {
		public GameObject
			Manager;
		public GameObject
			Switch_up_return;
		public GameObject
			Door;
		public bool Btn1_flg;
		public bool Btn6_flg;
		public bool Btn_cnt_flg;
		/// <summary>
		/// True only while Manager's rolled colour marks this button as the right one.
		/// </summary>
		public bool Color_flg;

		void MouseDown()
		{
			if(Btn1_flg==true && Btn6_flg==true && Btn_cnt_flg==true && Color_flg==true)
			{
				//ドアクリック
				Door.SendMessage("ClearState",true);

				Door.SendMessage("Clear_on");
			}
			else
			{
				// A wrong press rerolls the colour, so the next attempt may need a different
				// button.
				Manager.SendMessage("Color_change");
				Switch_up_return.SendMessage("Switch_return");
			}
		}

		//1のクリック
		void Btn1_clear()
		{
			Btn1_flg=true;
		}

		//1のクリック取り消し
		void Btn1_notclear()
		{
			Btn1_flg=false;
		}

		//6のクリック
		void Btn6_clear()
		{
			Btn6_flg=true;
		}
		
		//6のクリック取り消し
		void Btn6_notclear()
		{
			Btn6_flg=false;
		}

		//全体回数のクリック
		void Cnt_clear()
		{
			Btn_cnt_flg=true;
		}
		
		//全体回数のクリック取り消し
		void Cnt_notclear()
		{
			Btn_cnt_flg=false;
		}

		void Color_btn_clear()
		{
			Color_flg=true;	
		}
		void Color_btn_notclear()
		{
			Color_flg=false;	
		}
	}
}
