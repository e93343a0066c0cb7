/*
 * Passes trigger contact on to the Signal object by message name. While a collider tagged clock2,
 * clock3 or clock4 stays inside, signal1, signal2 or signal3 is sent every physics step. The
 * matching Exit message is sent when it leaves.
 */
using UnityEngine;

public class HitChack : MonoBehaviour {
	
	//赤青黄色シグナルデータシート信号送信
	public GameObject Signal;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	//当たり判定（OnTriggerStay)の中身
	void OnTriggerStay(Collider other) {
		// Each tag check stands alone, so a collider with any other tag sends nothing.
		if (other.tag == "clock2")
		{
			Signal.SendMessage("signal1");//シグナルのクラスからsignal1のメソッドを読む
		}
		if (other.tag == "clock3")
		{
			Signal.SendMessage("signal2");
		}
		if (other.tag == "clock4")
		{
			Signal.SendMessage("signal3");
		}
		
	}
	//当たり判定(OnTriggerExit)の中身
	void OnTriggerExit(Collider other) {
		if (other.tag == "clock2")
		{
			Signal.SendMessage("signal1Exit");
		}
		if (other.tag == "clock3")
		{
			Signal.SendMessage("signal2Exit");
		}
		if (other.tag == "clock4")
		{
			Signal.SendMessage("signal3Exit");
		}
	}
}
