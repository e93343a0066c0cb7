/*
 * A click opens the cover after half a second by moving Switch_upSprite into view and turning off
 * the cover collider. Once Clear_on has run, later clicks do nothing.
 */
using UnityEngine;
using System.Collections;

//***場所:4
//***カギ
//***カギが左合う
//***カギが右合う
//***クギ抜くうでの

namespace scool.men16{
public class Switch_up : MonoBehaviour {
		public tk2dSprite Switch_upSprite;
		public bool Clear_flg;
		public tk2dSprite Switch_upSpriteCollider;
		
		IEnumerator OnMouseDown(){
			// The flag is checked before the wait, so a Clear_on during that 0.5 s does not stop
			// the move.
			if(Clear_flg == false)
			{
				yield return new WaitForSeconds(0.5f);//0.5秒待つ
				Switch_upSprite.transform.position=new Vector3(320f,230f,-4f);
				
				//コライダーなくす
				Switch_upSpriteCollider.collider.enabled=false;
			}
		}
		
		void Clear_on()
		{
			Clear_flg=true;
		}
	}
}
