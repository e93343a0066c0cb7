using UnityEngine;

//***場所:4
//***カギ
//***カギが左合う
//***カギが右合う
//***クギ抜くうでの

namespace scool.men16{
/// <summary>
/// Moves the switch close-up back off-screen and restores the cover's collider.
/// </summary>
public class Switch_up_return : MonoBehaviour {
		public bool Switch_up_flg;
		public tk2dSprite Switch_upSpriteCollider;
		
		void OnMouseDown()
		{
			// When the flag is false, a click does nothing.
			if(Switch_up_flg==true)
			{
				transform.position=new Vector3(-1625.648f,230f,-5f);
				
				
				//コライダー戻す
				Switch_upSpriteCollider.collider.enabled=true;
				
			}
		}
		
		
		/// <summary>
		/// Called after a wrong colour press. It moves the view back and restores the cover
		/// collider, as a click does.
		/// </summary>
		void Switch_return()
		{
			transform.position=new Vector3(-1625.648f,230f,-5f);
			Switch_upSpriteCollider.collider.enabled=true;
		}
	}
}
