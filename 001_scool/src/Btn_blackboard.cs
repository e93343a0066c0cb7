using UnityEngine;

//***場所:4
//***カギ
//***カギが左合う
//***カギが右合う
//***クギ抜くうでの


public class Btn_blackboard : MonoBehaviour {
	/// <summary>
	/// Target of the "Position_flg" message sent on the first accepted press.
	/// </summary>
	public GameObject Black_board ;
	public tk2dSprite BtnSprite;
	
	public bool Btn_flg;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void MouseDown(){
		// The press is accepted once; clearing Btn_flg ignores later presses until something sets
		// it again.
		if(Btn_flg==true)
		{
			//ドアクリック
			Black_board.SendMessage("Position_flg");
			
			//ボタン画像変更
			BtnSprite.SetSprite("button_on");
			
			//ボタンフラグfalse
			Btn_flg=false;
		}
	}
}
