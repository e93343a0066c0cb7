using UnityEngine;

//信号機を出すマネージャクラス
public class SignalMaster : MonoBehaviour {
	public GameObject Signal1;
	public GameObject Signal2;
	public GameObject Signal3;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// z -6 brings the light forward; the matching Exit method puts it back at z 0.
	/// </summary>
	void signal1(){//フェイス検査用4
		// x 120, 89 and 60 must equal the Exit values so lights do not drift sideways.
		Signal1.transform.position = new Vector3(120f,521f,-6f);//定位置から－６f座標移動させる位置情報送信
	}
	void signal2(){//フェイス検査用2
		Signal2.transform.position = new Vector3(89,521f,-6f);
	}
	void signal3(){
		Signal3.transform.position = new Vector3(60f,521f,-6f);
	}
	
	void signal1Exit(){
		Signal1.transform.position = new Vector3(120f,521f,0f);//定位置から0f座標移動させる位置情報送信
	}
	void signal2Exit(){
		Signal2.transform.position = new Vector3(89,521f,0f);
	}
	void signal3Exit(){
		Signal3.transform.position = new Vector3(60f,521f,0f);
	}
}
