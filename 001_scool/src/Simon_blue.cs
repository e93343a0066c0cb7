using UnityEngine;

public class Simon_blue : MonoBehaviour {
	
	public GameObject Manager;
	public Touch T3;
	public int T3_cnt;
	public bool Touch_flg = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		

		// Takes the first touch while this target is held. T3_cnt caps the report at one message
		// per press.
		if(Touch_flg == true && Input.touchCount > 0)
		{
			 T3 = Input.GetTouch(0);
			Debug.Log(T3);
			if(T3_cnt < 1)
			{
				
				T3_cnt ++;
				Manager.SendMessage("Blue_flg_on", T3_cnt);
				Touch_flg = false;
				Debug.Log(T3_cnt);
			}
		
		}
	}

	void OnMouseDown()
	{
		Touch_flg = true;
	}
	/// <summary>
	/// Releasing resets the count and clears Touch_flg, so only the next press can report again.
	/// </summary>
	void OnMouseUp()
	{
		T3_cnt = 0;
		Touch_flg = false;
		Manager.SendMessage("Blue_flg_off", T3_cnt);
	}
}
