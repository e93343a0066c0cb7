/*
 * Counts chair placements that arrive by message. On the Update that finds exactly four, it sends
 * ClearState with true to Door once.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men7
{
//マネージャクラス
public class Manager : MonoBehaviour {
	
      public int Clear_cnt = 0;//座席に正しく当たったらClear_cntを足して4つはまればClearにするため

      public GameObject Door;
	
      // Use this for initialization
      void Start () {
	}
	
	// Update is called once per frame
	void Update () {	
		if (Clear_cnt == 4)//並ばなくなる上にもうChair1_cnt呼ばなくなっているのでさらに４にしてもClear_cntが動かなくなるので
		{
			Door.SendMessage("ClearState",true);
			// Moving the count to 999 keeps the == 4 test from firing again. Any further increment
			// only moves it further from 4.
			Clear_cnt = 999;
		}
	}

	private void Chair1_cnt(){
		Clear_cnt++;
		Debug.Log (Clear_cnt);
	}
	private void Chair2_cnt(){
		Clear_cnt++;
		Debug.Log (Clear_cnt);
	}
	private void Chair3_cnt(){
		Clear_cnt++;
		Debug.Log (Clear_cnt);
	}
	private void Chair4_cnt(){
		Clear_cnt++;
		Debug.Log (Clear_cnt);
	}
}
}
