/*
 * A press plays Btn_se and alternates between btn_1_on, sending btn_clear1 to the enter sprite,
 * and btn_1_off, sending Not_btn_clear1.
 */
using UnityEngine;

namespace scool.men14
{
	public class Btn1 : MonoBehaviour
	{
		public GameObject Manager;
		
		public tk2dSprite Btn1Sprite;
		
		public tk2dSprite Btn_enterSprite;
		
		public AudioClip Btn_se;
		
		public bool Btn_flg;
		
		/// <summary>
		/// Not OnMouseDown, so it runs only when sent by name.
		/// </summary>
		void MouseDown()
		{
			audio.clip = Btn_se;
			audio.Play();
			
			if(Btn_flg){
				
				Btn1Sprite.SetSprite("btn_1_on");
				
				Btn_enterSprite.SendMessage("btn_clear1");
				Btn_flg = false;
			}
			
			else if (!Btn_flg)
			{
				Btn1Sprite.SetSprite("btn_1_off");
				
				Btn_enterSprite.SendMessage("Not_btn_clear1");
				Btn_flg = true;
			}
		}
		
		
	}
}
