/*
 * A click moves the return sprite into view. Manager calls Collider_off once per removed board,
 * and the second call disables this collider.
 */
using UnityEngine;

//***場所:4
//***カギ
//***カギが左合う
//***カギが右合う
//***クギ抜くうでの

namespace scool.men16{
public class Cross_board_up : MonoBehaviour {
		public tk2dSprite Ita_returnSprite;
		public int Collider_off_cnt;
		
		void OnMouseDown()
		{
			Ita_returnSprite.transform.position=new Vector3(320f,230f,-4f);
		}
		
		//ボックスコライダー消す
		void Collider_off()
		{
			// The count is capped at 2, so later calls leave the collider off.
			if(Collider_off_cnt<=1)
			{
				Collider_off_cnt+=1;
			}
			if(Collider_off_cnt==2)
			{
				collider.enabled=false;
			}
		}
	}
}
