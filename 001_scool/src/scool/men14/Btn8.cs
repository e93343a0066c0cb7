/*
 * A press plays Btn_se and alternates between btn_8_on, sending btn_clear8 to the enter sprite,
 * and btn_8_off, sending Not_btn_clear8.
 */
using UnityEngine;

namespace scool.men14
{
	public class Btn8 : MonoBehaviour
	{
		public GameObject Manager;
		
		public tk2dSprite Btn8Sprite;
		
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
				
				Btn8Sprite.SetSprite("btn_8_on");
				
				Btn_enterSprite.SendMessage("btn_clear8");
				Btn_flg = false;
			}
			
			else if (!Btn_flg)
			{
				Btn8Sprite.SetSprite("btn_8_off");
				
				Btn_enterSprite.SendMessage("Not_btn_clear8");
				Btn_flg = true;
			}
		}
		
		
	}
}
