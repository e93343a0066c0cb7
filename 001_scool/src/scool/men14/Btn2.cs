/*
 * A press plays Btn_se and alternates between btn_2_on, sending btn_clear2 to the enter sprite,
 * and btn_2_off, sending Not_btn_clear2.
 */
using UnityEngine;

namespace scool.men14
{
	public class Btn2: MonoBehaviour
	{
		public GameObject Manager;
		
		public tk2dSprite Btn2Sprite;
		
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
				
				Btn2Sprite.SetSprite("btn_2_on");
				
				Btn_enterSprite.SendMessage("btn_clear2");
				Btn_flg = false;
			}
			
			else if (!Btn_flg)
			{
				Btn2Sprite.SetSprite("btn_2_off");
				
				Btn_enterSprite.SendMessage("Not_btn_clear2");
				Btn_flg = true;
			}
		}
		
		
	}
}
