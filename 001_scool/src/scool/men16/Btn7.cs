/*
 * Toggles a numbered button: each click swaps its sprite between on and off and sends Manager
 * either a press (btn_clear) or an undo (Not_btn_clear).
 */
using UnityEngine;

//***場所:4
//***カギ
//***カギが左合う
//***カギが右合う
//***クギ抜くうでの
namespace scool.men16{
	public class Btn7 : MonoBehaviour {
		public GameObject Manager;
		public tk2dSprite Btn7Sprite;
		public tk2dSprite Btn_enterSprite;
		/// <summary>
		/// True means unpressed, so it must start true for the first click to count as a press.
		/// </summary>
		public bool Btn_flg;

		void MouseDown()
		{
			if(Btn_flg==true)
			{
				//ボタン画像変更
				Btn7Sprite.SetSprite("btn_7_on");

				//ボタンを押したことを送る
				Manager.SendMessage("btn_clear");

				Btn_flg=false;
				
			}
			else if(Btn_flg==false)
			{
				//ボタン画像戻す
				Btn7Sprite.SetSprite("btn_7_off");
				
				//ボタンを押したことを送る
				Manager.SendMessage("Not_btn_clear");
				
				Btn_flg=true;
				

			}
		}
	}
}
