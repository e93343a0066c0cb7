/*
 * On release, zeroes the count and sends "Green_flg_off" to Manager; Update only logs while the
 * mouse is inside a fixed 150 by 150 pixel rect at the screen's bottom-left corner.
 */
using UnityEngine;

public class Simon_green : MonoBehaviour {

	public GameObject Manager;
	public Touch T1;
	public int T1_cnt;
	public bool Touch_flg = false;
	public GameObject Simon_red;
	
	public Vector3 mousePosition;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		Rect GreenRects = new Rect(0,0,150,150);
		
		if(GreenRects.Contains(Input.mousePosition))
		{
			Debug.Log(GreenRects);
		}	
		
		
	}


	void OnMouseDown()
	{
		Touch_flg = true;
	}

	void OnMouseUp()
	{
		T1_cnt = 0;
		Touch_flg = false;
		Manager.SendMessage("Green_flg_off", T1_cnt);
	}
}
