/*
 * Drags this chair with the mouse and a looping clip until NoDrag arrives by message. The next
 * Update then plays the placement clip once.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men7
{
//Chair3データシートクラス
public class Chair3 : MonoBehaviour {
      private Vector3 screenPoint;
      private Vector3 offset;

      public AudioClip Isu;
      public AudioClip Isu_set;

      public bool Nodrag_flg;
      public bool Se_flg;
	
		void OnMouseDown() {
			Nodrag_flg = true;
			Se_flg = true;
			if(Se_flg && Nodrag_flg){
           	screenPoint = Camera.main.WorldToScreenPoint(transform.position);
            // offset is the chair-to-cursor gap at the chair's screen depth, so dragging keeps the
            // grab point under the cursor.
            offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z ));
		audio.clip = Isu;
		audio.loop = true;
		audio.Play();
		}
		}

    		void OnMouseDrag(){
			if (Nodrag_flg){
       	      Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z );
	          Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
	          transform.position = curPosition; 
     		}
}
		void OnMouseUp(){
			// Release stops the looping clip only while dragging is still allowed.
			if (Nodrag_flg) audio.Stop();
  }

	private void NoDrag(){
		Nodrag_flg = false;
	}
	

	// Update is called once per frame
	void Update () {
		// Runs on the first frame after NoDrag. Clearing Se_flg makes it a one-time switch to the
		// placement clip.
		if (Se_flg && Nodrag_flg == false)
		{
		audio.clip = Isu;
		audio.Stop();
		audio.clip = Isu_set;
		audio.loop = false;
		audio.Play();
		Se_flg = false;
		}
	}
}
}
