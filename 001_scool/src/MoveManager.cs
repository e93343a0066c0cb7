using UnityEngine;

//対象のオブジェクトにデータシートを指してあげて動きを出すマネージャクラス
public class MoveManager : MonoBehaviour {
	public GameObject Move2;
	public GameObject Move3;
	public GameObject Move4;
	
	public GameObject Btn;
	
	private bool MoveStart;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Called by message; disabling the button collider makes the start happen only once.
	/// </summary>
	void moveflgChange(){
		audio.Play();//SEを再生
		Btn.collider.enabled = false;//collider解除
		// Each target needs a component with moveflgChange, such as Move.
		Move2.SendMessage("moveflgChange");//移動データシートのmoveflg
		Move3.SendMessage("moveflgChange");
		Move4.SendMessage("moveflgChange");
	}
}
