/*
 * Reports the red pad to Manager once per press: a mouse-down or a "Touch_flg_on" message arms
 * Touch_flg, the next frame with a touch sends "Red_flg_on" and disarms it, and release zeroes the
 * count and sends "Red_flg_off".
 */
using UnityEngine;

public class Simon_red : MonoBehaviour {

	public GameObject Manager;
	public Touch T2;
	public int T2_cnt;
	public bool Touch_flg;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Touch_flg == true && Input.touchCount > 0)
		{
			 T2 = Input.GetTouch(0);
			Debug.Log(T2);
			if(T2_cnt < 1)
			{
				
				T2_cnt ++;
				Manager.SendMessage("Red_flg_on", T2_cnt);
				Touch_flg = false;
				Debug.Log(T2_cnt);
			}
		
		}
	}

	void OnMouseDown()
	{
		Debug.Log ("aaaaaaaa");
		Touch_flg = true;
	}
	void OnMouseUp()
	{
		T2_cnt = 0;
		Touch_flg = false;
		Manager.SendMessage("Red_flg_off", T2_cnt);
	}
	
	void Touch_flg_on()
	{
		Touch_flg = true;
		
	}

}
