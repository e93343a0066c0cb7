/*
 * A press plays Btn_se and alternates between btn_9_on and btn_9_off, sending the enter sprite the
 * unnumbered btn_clear or Not_btn_clear shared with Btn3 to Btn7.
 */
using UnityEngine;

namespace scool.men14
{	
	public class Btn9 : MonoBehaviour
	{
		public GameObject Manager;
		
		public tk2dSprite Btn9Sprite;
		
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
				
				Btn9Sprite.SetSprite("btn_9_on");
				
				Btn_enterSprite.SendMessage("btn_clear");
				Btn_flg = false;
			}
			
			else if (!Btn_flg)
			{
				Btn9Sprite.SetSprite("btn_9_off");
				
				Btn_enterSprite.SendMessage("Not_btn_clear");
				Btn_flg = true;
			}
		}
		
		
	}
}
