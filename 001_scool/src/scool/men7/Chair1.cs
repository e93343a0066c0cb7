/*
 * Lets a chair be dragged with the mouse while a looping clip plays, until NoDrag arrives by
 * message. The next Update then swaps to a one-shot placement clip. Each press sets Se_flg and
 * Nodrag_flg to true together. Once NoDrag clears only Nodrag_flg, that pair tells Update to play
 * the placement sound.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men7
{
//Chair1データシートクラス
public class Chair1 : MonoBehaviour {
      private Vector3 screenPoint;
      private Vector3 offset;//シリンダー用のオブジェクト移動

      public AudioClip Isu;//自分が選ばれた座席ではなかった場合の音
      public AudioClip Isu_set;//所定の位置まで移動させられ置かれるパターンの音

      public bool Nodrag_flg;//正しいところに置いたらNoDragのメソッドを読んで動かない仕様
      public bool Se_flg;
	
		void OnMouseDown() {//クリックされた時の処理
			Nodrag_flg = true;
			Se_flg = true;
			if(Se_flg && Nodrag_flg){//もしSeのフラグもNoDragのフラグも真だったら
           	screenPoint = Camera.main.WorldToScreenPoint(transform.position);//mainCameraから見たオブジェクトの位置を取得
            // offset is the gap between the chair and the cursor, with the cursor projected at the
            // chair's own screen depth. Adding it back while dragging keeps the grab point under
            // the cursor instead of snapping the chair's centre to it.
            offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z ));//シリンダー用のオブジェクト移動
		audio.clip = Isu;//クリップはさっきのIsu
		audio.loop = true;//ループON
		audio.Play();//再生
		}
		}

    		void OnMouseDrag(){//クリックし続けた時の処理
			if (Nodrag_flg){
       	      Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z );//オブジェクトをスクリーン座標にして保存
	          Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;//マウス座標を追随させてシリンダー用のオブジェクト移動
	          transform.position = curPosition; //動くオブジェクトの位置を変更
     		}
}
		void OnMouseUp(){//クリックを離した時の処理
			// The looping clip stops on release only while dragging is still allowed. After
			// NoDrag, Update has already switched to the placement clip.
			if (Nodrag_flg) audio.Stop();//NoDragのフラグが真だったらAudioSourceを止める
  }

	private void NoDrag(){//座席と座らせたい椅子が衝突した時にManagerから受け取るNoDrag
		Nodrag_flg = false;//ドラックが解除
	}
	

	// Update is called once per frame
	void Update () {
		// Fires once per placement, because Se_flg is cleared at the end. Without that, the set
		// clip would restart every frame.
		if (Se_flg && Nodrag_flg == false)//もしSEのフラグが真でかつ移動させられ衝突させられ解除された時（欲しい椅子だったら）の演出
		{
		audio.clip = Isu;//最初の音を停止
		audio.Stop();
		audio.clip = Isu_set;//次の椅子がはまる演出の音に変更
		audio.loop = false;//ループはOFFにして再生
		audio.Play();
		Se_flg = false;//一通り鳴らし切ったので演出のSEを停止
		}
	}
}
}
