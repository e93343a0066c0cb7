/*
 * A press plays Btn_se and alternates between btn_10_on, sending btn_clear10 to the enter sprite,
 * and btn_10_off, sending Not_btn_clear10.
 */
using UnityEngine;

namespace scool.men14
{
	public class Btn10 : MonoBehaviour
	{
		public GameObject Manager;
		
		public tk2dSprite Btn10Sprite;
		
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
				
				Btn10Sprite.SetSprite("btn_10_on");
				
				Btn_enterSprite.SendMessage("btn_clear10");
				Btn_flg = false;
			}
			
			else if (!Btn_flg)
			{
				Btn10Sprite.SetSprite("btn_10_off");
				
				Btn_enterSprite.SendMessage("Not_btn_clear10");
				Btn_flg = true;
			}
		}
		
		
	}
}
