using System.Xml.Serialization;
using UnityEngine;

namespace scool.men6
{
//Windowデータシートクラス
public class Window2 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown() {
		audio.Play();
		// The collider stays active during the 0.4 second slide, so clicks then restart the tween.
		Go.to(transform,0.4f,new GoTweenConfig().position(new Vector3(470,492f,-2f)).onComplete( c=>collider.enabled = false));//動きだした後にcolliderを解除する
	}
}
}
