/*
 * Clicks cycle the sprite through frames 1, 2 and 3 and wrap Change_cnt to 0 after 3; Manager
 * receives Clear1_flg only at count 1 and Not_Clear1_flg otherwise.
 */
using UnityEngine;

namespace scool.men14
{
	public class Circle_change : MonoBehaviour
	{
		
		public tk2dSprite Circle_changeSprite;
		
		public GameObject Manager;
		
		public int Change_cnt;
		
		public AudioClip Change_se;
		void OnMouseDown()
		{
			Change_cnt++;
			
			audio.clip = Change_se;
			audio.Play();
			
			if (Change_cnt <= 3) {
				Circle_changeSprite.SetSprite (Change_cnt + string.Empty);
			}
			
			// Trace: frame 3 shows while the count is already 0, so the next click returns to
			// frame 1.
			if (Change_cnt == 3) {
				Change_cnt = 0;
			}
			
			if (Change_cnt == 1) {
				Manager.SendMessage ("Clear1_flg");
			}
			
			else {
				Manager.SendMessage ("Not_Clear1_flg");
			}
		}
	}
}
