/*
 * Clicks cycle the sprite through frames 1, 2 and 3 and wrap Change_cnt to 0 after 3; Manager
 * receives Clear2_flg only at count 2 and Not_Clear2_flg otherwise.
 */
using UnityEngine;

namespace scool.men14
{
	public class Square_change : MonoBehaviour
	{
		
		public tk2dSprite Square_changeSprite;
		
		public GameObject Manager;
		
		public int Change_cnt;
		
		public AudioClip Change_se;
		
		void OnMouseDown()
		{
			Change_cnt++;
			
			audio.clip = Change_se;
			audio.Play();
			
			if(Change_cnt <= 3){
				Square_changeSprite.SetSprite(Change_cnt + string.Empty);
			}
			
			// The wrap happens before the check, so frame 3 is tested as count 0 and reports not
			// clear.
			if(Change_cnt == 3){
				Change_cnt = 0;
			}
			
			if(Change_cnt == 2){
				
			Manager.SendMessage("Clear2_flg");
			}
			else
			{
				Manager.SendMessage("Not_Clear2_flg");
			}
		}
	}
}
