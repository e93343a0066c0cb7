/*
 * Clicks cycle the sprite through frames 1, 2 and 3; at 3 Manager receives Clear3_flg and
 * Change_cnt wraps to 0, while every other click sends Not_Clear3_flg.
 */
using UnityEngine;

namespace scool.men14
{
	public class Triangle_change : MonoBehaviour
	{
		
		public tk2dSprite Triangle_changeSprite;
		
		public GameObject Manager;
		
		public int Change_cnt;
		
		public AudioClip Change_se;
		
		void OnMouseDown()
		{
			Change_cnt++;
			
			audio.clip = Change_se;
			audio.Play();
			
			if(Change_cnt <= 3){
				Triangle_changeSprite.SetSprite(Change_cnt + string.Empty);
			}
			
			// Unlike the other two shapes, the clear check runs before the wrap, so frame 3 is the
			// solved state.
			if(Change_cnt == 3){
				Manager.SendMessage("Clear3_flg");
				Change_cnt = 0;
			}
			else
			{
				Manager.SendMessage("Not_Clear3_flg");
			}
		}
	}
}
