/*
 * Toggles button 6: each click swaps its sprite between on and off and sends Manager btn_clear6 or
 * Not_btn_clear6. These set the colour buttons' Btn6 flag instead of changing the shared press
 * count.
 */
using UnityEngine;

//***場所:4
//***カギ
//***カギが左合う
//***カギが右合う
//***クギ抜くうでの
namespace scool.men16{
	public class Btn6 : MonoBehaviour {
		public GameObject Manager;
		public tk2dSprite Btn6Sprite;
		public tk2dSprite Btn_enterSprite;
		/// <summary>
		/// True means unpressed, so it must start true for the first click to set the flag.
		/// </summary>
		public bool Btn_flg;

		void MouseDown()
		{
			if(Btn_flg==true)
			{
				//ボタン画像変更
				Btn6Sprite.SetSprite("btn_6_on");

				//ボタンを押したことを送る
				Manager.SendMessage("btn_clear6");

				Btn_flg=false;
				
			}
			else if(Btn_flg==false)
			{
				//ボタン画像戻す
				Btn6Sprite.SetSprite("btn_6_off");
				
				//ボタンを押したことを送る
				Manager.SendMessage("Not_btn_clear6");
				
				Btn_flg=true;
				

			}
		}
	}
}
