/*
 * Keeps a clear flag that other objects set by message. When DoorMove is invoked before clearing,
 * it plays the refusal clip. After clearing, it plays the open clip, turns off its own collider
 * and slides 100 units left.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men6
{
//Doorデータシートクラス
public class Door : MonoBehaviour {
	public GameObject ClearObj;//遷移先のシーン
	public bool ClearFLG;//検査のクリア条件
	
	public AudioClip DoorOpen;//ドアが開くSE
	public AudioClip DoorBatu;//ドアと×たれるSE
	
	// Use this for initialization
	void Start () {
	}
	
	
	
	private void FocusState(bool stat){
		if(!stat) ClearFLG=false;
		if (stat) ClearFLG = true;
	}
	
	private void ClearState(bool clearstat){
		if(!clearstat) ClearFLG=false;
		if (clearstat) ClearFLG = true;
	}
	
	private void DoorMove(){//扉を開ける時の移動処理
		if (!ClearFLG){
			audio.clip = DoorBatu;
			audio.Play();
		}
		else if (ClearFLG){
			audio.clip = DoorOpen;
			audio.Play(); //SEを再生
			collider.enabled = false;//colliderを解除
			float x = transform.localPosition.x;//現在の位置情報を取得
			float y = transform.localPosition.y;
			x -= 100;//座標を減らす
			// ClearObj's collider turns on only after the 0.4 second tween ends, in onComplete, so
			// the next step can't be clicked mid-slide.
			Go.to(transform ,0.4f,new GoTweenConfig().position(new Vector3(x,450,5f)).onComplete( c=> {ClearObj.collider.enabled = true;}));//animationを再生して位置情報を移動した後に遷移先のコライダーを有効にする
	}
	}
}

}
