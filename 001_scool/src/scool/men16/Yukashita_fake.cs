/*
 * Each click on the board adds one to Yukashita_cnt, up to 2. At 1 the board opens with a sound.
 * At 2 it opens fully, sends Kuginuki_get and disables the board's collider.
 */
using UnityEngine;

namespace scool.men16
{
	public class Yukashita_fake : MonoBehaviour {
	
		public tk2dSprite Yukaita_fakeSprite;
		public tk2dSprite Yukashita_openSprite;
		public int Yukashita_cnt;
		public GameObject Kuginuki;
		public AudioClip Open_se;
	
		void OnMouseDown ()
		{
			if(Yukashita_cnt <=1)
			{
				Yukashita_cnt += 1;	
			}	
			if(Yukashita_cnt == 1)
			{
				Yukaita_fakeSprite.renderer.enabled = false;
				Yukashita_openSprite.renderer.enabled = true;
				Yukashita_openSprite.SetSprite("open_1");
				audio.clip = Open_se;
				audio.Play();
	
			}
			if(Yukashita_cnt == 2)
			{
				Yukashita_openSprite.SetSprite("open_2");
				Kuginuki.SendMessage("Kuginuki_get");
				Yukaita_fakeSprite.collider.enabled = false;	
				
			}	
		}
	}
}
