/*
 * Once moveflgChange arrives by message, moves this object left by 3 units every frame. After it
 * reaches x -400 it is put back at x 1920, so it loops across the screen.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men6
{
//Moveデータシートクラス
public class Move : MonoBehaviour {
	public int MoveNum;//オブジェクトにナンバーを振ってある
    private bool moveflg;//動き出しのフラグ
	
	// Use this for initialization
	void Start () {
	}
	
	void moveflgChange(){
		moveflg = true;//ManagerClassからの信号を受けてからの動き出しフラグ変更
	}
	
	// Update is called once per frame
	void Update () {	
		// moveflg is private and is only ever set true here, so once scrolling starts nothing in
		// this class stops it.
		if (moveflg)//横に流れる処理
		{
		// The three MoveNum branches do the same thing. Any MoveNum other than 2, 3 or 4 leaves
		// the object still even after the flag is set.
		if (MoveNum == 2)//2号その横に流れる
		{
			if (transform.localPosition.x <= -400)//transform.localPosition.xの現在地が-400以下だったら
			{
          	transform.position = new Vector3(1920,transform.localPosition.y,1);//モデルの大きさなどのゼロ位置パーツの位置になおす
			}
			transform.position = new Vector3(transform.localPosition.x - 3,transform.localPosition.y,1);//Updateで-3または+3だけ座標移動（スクロールするように見える）
		}
		
		if (MoveNum == 3)//3号横に流れる
		{
			if (transform.localPosition.x <= -400)
			{
           	transform.position = new Vector3(1920,transform.localPosition.y,1);
			}
			transform.position = new Vector3(transform.localPosition.x - 3,transform.localPosition.y,1);
		}
		
		if (MoveNum == 4)//4号横に流れる
		{
			if (transform.localPosition.x <= -400)
			{
            transform.position = new Vector3(1920,transform.localPosition.y,1);
			}
			transform.position = new Vector3(transform.localPosition.x - 3,transform.localPosition.y,1);
		}
		}
	}
}
}
