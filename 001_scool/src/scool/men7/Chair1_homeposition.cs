/*
 * Snaps a chair sprite into a fixed seat when it collides with a seat-tagged object. It then sends
 * NoDrag to the components on this same GameObject and turns off the colliders of both the sprite
 * and that seat. Finally it reports one placement to Manager. Chair1_flg starts true and goes
 * false on the first match. After that the whole handler is skipped, so the chair can't be moved
 * into a second seat.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men7
{
//Chair1_homepositionデータシートクラス
public class Chair1_homeposition : MonoBehaviour {
    public tk2dSprite Chair1Sprite;//自分で2D画像のスプライトをアタッチする
    public bool Chair1_flg = true;//所定の椅子が運ばれてきた時に受け取る処理のフラグ一時停止（Flgで解除されるのを防ぐ）

        public GameObject Chair1homeposition;//コライダー解除手段
        public GameObject Chair2homeposition;
        public GameObject Chair3homeposition;
        public GameObject Chair4homeposition;
        public GameObject Manager;


/// <summary>
/// Only Chair1 through Chair4 tags snap and count; other colliders are ignored.
/// </summary>
void OnCollisionEnter(Collision collision) {//衝突した時の処理
 
		if(Chair1_flg)
		{
			if(collision.gameObject.tag == "Chair1") {
               SendMessage("NoDrag");//ドラックを解除する
               // The seat is chosen by the tag that was hit, not by which chair this is. A
               // Chair3-tagged hit, for example, lands the sprite at x 393.0193. Every seat shares
               // y 321.8472 and z -2.
               Chair1Sprite.transform.position = new Vector3(62.07941f,321.8472f,-2);//あるべき場所にはめ込む座標
               // With the sprite's collider off, it gets no more mouse or collision events, so it
               // stays where it was placed.
               Chair1Sprite.collider.enabled = false; //動かないんでシリンダーを解除
				// Turning off the seat's collider means no later chair can collide with it, so
				// each seat is filled at most once.
				Chair1homeposition.collider.enabled = false;//受け取ってはめ込んだので触られないようにコライダー解除
				Debug.Log (Chair1Sprite.transform.position);//デバック
				// Only the first matching tag counts. Later ifs in the same call still test the
				// tag, but a collision carries a single tag.
				Chair1_flg = false;//衝突処理以上終了したので衝突フラグを停止
        	}
				if(collision.gameObject.tag == "Chair2") {
               SendMessage("NoDrag");
               Chair1Sprite.transform.position = new Vector3(224.394f,321.8472f,-2);
				Chair1Sprite.collider.enabled = false; 
				Chair2homeposition.collider.enabled = false;
				Debug.Log (Chair1Sprite.transform.position);
				Chair1_flg = false;
        	}
				if(collision.gameObject.tag == "Chair3") {
               SendMessage("NoDrag");
               Chair1Sprite.transform.position = new Vector3(393.0193f,321.8472f,-2);
               Chair1Sprite.collider.enabled = false; 
				Chair3homeposition.collider.enabled = false;
				Debug.Log (Chair1Sprite.transform.position);
				Chair1_flg = false;
        	}
				if(collision.gameObject.tag == "Chair4") {
               SendMessage("NoDrag");
               Chair1Sprite.transform.position = new Vector3(559.5309f,321.8472f,-2);
               Chair1Sprite.collider.enabled = false; 
				Chair4homeposition.collider.enabled = false;
				Debug.Log (Chair1Sprite.transform.position);
				Chair1_flg = false;
        	}
			
			// Counted only once a seat tag has matched (the flag then went false), not for other hits.
			if(!Chair1_flg) this.Manager.SendMessage("Chair1_cnt");//管理テ－タシートのフラグを送信する

}	
}
}
}
