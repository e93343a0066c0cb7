/*
 * Opens a box close-up until the puzzle is cleared. A click while Clear_flg is false shows
 * Box_upSprite and turns off both memo colliders. After Clear_collider_off, a click only turns off
 * this collider.
 */
using UnityEngine;

namespace scool.men13{
	public class Box_up : MonoBehaviour {
		public tk2dSprite Box_upSprite = null;
		public bool Clear_flg = false;
		public tk2dSprite Memo_left_s = null;
		public tk2dSprite Memo_right_s = null;
		
		void OnMouseDown(){
			if(!Clear_flg){
				Box_upSprite.transform.position = new Vector3(320f,230f,-20f);
				Box_upSprite.collider.enabled=true;
				Memo_left_s.collider.enabled=false;
				Memo_right_s.collider.enabled=false;
				}if(Clear_flg){
					collider.enabled=false;
					}
				
			}
		void Clear_collider_off(){
			Clear_flg = true;
			}
		void Not_clear_collider_on(){
			Clear_flg = false;
			}
		}
}
