/*
 * Places the Chair2 sprite into whichever seat it collides with, by the seat's tag. On a match it
 * sends NoDrag to components on this GameObject, turns off the sprite's and seat's colliders, and
 * sends Chair2_cnt to Manager. Chair2_flg turns false on the first match, so every later collision
 * is ignored.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men7
{
//Chair2_homepositionデータシートクラス
public class Chair2_homeposition : MonoBehaviour {
      public tk2dSprite Chair2Sprite;
      public bool Chair2_flg = true;

        public GameObject Chair1homeposition;
        public GameObject Chair2homeposition;
        public GameObject Chair3homeposition;
        public GameObject Chair4homeposition;
        public GameObject Manager;


void OnCollisionEnter(Collision collision) {
 
		if(Chair2_flg)
		{
			// The seat coordinates are the same table in all four home-position classes. Chair1
			// through Chair4 map to x 62.07941, 224.394, 393.0193 and 559.5309.
			if(collision.gameObject.tag == "Chair1") {
               SendMessage("NoDrag");
               Chair2Sprite.transform.position = new Vector3(62.07941f,321.8472f,-2);
               Chair2Sprite.collider.enabled = false; 
				// The seat's collider goes off so that no other chair can be accepted into this
				// seat.
				Chair1homeposition.collider.enabled = false;
				Debug.Log (Chair2Sprite.transform.position);
				// Setting the flag false both blocks repeat handling and triggers the single count
				// message below.
				Chair2_flg = false;
        	}
				if(collision.gameObject.tag == "Chair2") {
               SendMessage("NoDrag");
               Chair2Sprite.transform.position = new Vector3(224.394f,321.8472f,-2);
				Chair2Sprite.collider.enabled = false; 
				Chair2homeposition.collider.enabled = false;
				Debug.Log (Chair2Sprite.transform.position);
				Chair2_flg = false;
        	}
				if(collision.gameObject.tag == "Chair3") {
               SendMessage("NoDrag");
               Chair2Sprite.transform.position = new Vector3(393.0193f,321.8472f,-2);
               Chair2Sprite.collider.enabled = false; 
				Chair3homeposition.collider.enabled = false;
				Debug.Log (Chair2Sprite.transform.position);
				Chair2_flg = false;
        	}
				if(collision.gameObject.tag == "Chair4") {
               SendMessage("NoDrag");
               Chair2Sprite.transform.position = new Vector3(559.5309f,321.8472f,-2);
               Chair2Sprite.collider.enabled = false; 
				Chair4homeposition.collider.enabled = false;
				Debug.Log (Chair2Sprite.transform.position);
				Chair2_flg = false;
        	}
			
			// Counted only once a seat tag has matched (the flag then went false), not for other hits.
			if(!Chair2_flg) this.Manager.SendMessage("Chair2_cnt");

}	
}
}
}
