/*
 * Sets up a drop slot for pieces tagged true1 to true3. Any tagged piece that enters snaps to
 * (265, 460), stops dragging and tells the return button whether it is right. Only true1 counts as
 * correct in this slot.
 */
using UnityEngine;

namespace scool.men13{
	public class Answer1 : MonoBehaviour {
		public bool Nodrag_flg = false;
		//サーク
		public GameObject True1;
		public GameObject True2;
		public GameObject True3;
		
		public AudioClip Circle_set_bgm;
		public tk2dSprite Return_btn_btxSprite = null;

		void OnTriggerEnter(Collider other){
			//サーク
			if(other.tag == "true1"){
				True1.transform.position = new Vector3(265f,460f,-22f);
				True1.SendMessage("Drag_flg_off");
				Return_btn_btxSprite.SendMessage("Clear_on1");
			}
			// Example: true2 dropped here also snaps to (265, 460) but sends Not_clear.
			if(other.tag == "true2"){
				True2.transform.position = new Vector3(265f,460f,-22f);
				True2.SendMessage("Drag_flg_off");
				Return_btn_btxSprite.SendMessage("Not_clear");
			}
			if(other.tag == "true3"){
				True3.transform.position = new Vector3(265f,460f,-22f);
				True3.SendMessage("Drag_flg_off");
				Return_btn_btxSprite.SendMessage("Not_clear");
			}
		}
		/// <summary>
		/// On exit the slot sends Clear_off with the leaving piece's own number. All three slots
		/// use this same exit logic.
		/// </summary>
		void OnTriggerExit(Collider other){
			if(other.tag == "true1"){
				Return_btn_btxSprite.SendMessage("Clear_off1");
			}
			if(other.tag == "true2"){
				Return_btn_btxSprite.SendMessage("Clear_off2");
			}
			if(other.tag == "true3"){
				Return_btn_btxSprite.SendMessage("Clear_off3");
			}
		}
	}
}
