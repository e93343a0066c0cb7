/*
 * Checks a four-button order with one shared counter. Each BtnDown method increments CntNum1 and
 * sets its own seikai flag if the count equals that button's place in the order. BtnChack then
 * passes only when all four flags are set, and a pass locks every button and opens the door after
 * a delay.
 */
using UnityEngine;
using System.Collections;
		

namespace scool.men10{

public class BtnManager : MonoBehaviour {

	public GameObject Btn1;
	public GameObject Btn2;
	public GameObject Btn3;
	public GameObject Btn4;
	public GameObject Mike;
	public GameObject HousouBtn;
	public GameObject  Door;
	public AudioClip BGM1;
	public AudioClip BGM2;
	public AudioClip BGM3;
	public AudioClip BGM4;
	public AudioClip BUBU;
	public AudioClip SEIKAI;
	public AudioClip KEYOPENBGM;
	int CntNum1=0;
	int CntNum2=0;
	int CntNum3=0;
	int CntNum4=0;
	bool seikai1=false;
	bool seikai2=false;
	bool seikai3=false;
	bool seikai4=false;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Btn1 must be the third press. Example: Btn4, Btn3, Btn1, Btn2 give counts 1, 2, 3, 4 and set
	/// all four flags; pressing Btn1 first gives count 1, which clears seikai3 and resets the
	/// counter to 0.
	/// </summary>
	void BtnDown1(){
		CntNum1++;
		
			if(CntNum1==3){
				seikai3=true;
			}else if(CntNum1!=3){
				seikai3=false;
				CntNum1=0;
				Debug.Log(CntNum1);
			}
		
	}
	void BtnDown2(){
		CntNum1++;
		
			if(CntNum1==4){
				seikai4=true;
			}else if(CntNum1!=4){
				seikai4=false;
				CntNum1=0;
				Debug.Log(CntNum1);
			}
		
	}
	void BtnDown3(){
		CntNum1++;
		
			if(CntNum1==2){
				seikai2=true;
			}else if(CntNum1!=2){
				seikai2=false;
				CntNum1=0;
				Debug.Log(CntNum1);
			}
		
	}
	void BtnDown4(){
		CntNum1++;
			if(CntNum1==1){
				seikai1=true;
			}else if(CntNum1!=1){
				seikai1=false;
				CntNum1=0;
				Debug.Log(CntNum1);
			}
		
	}
	/// <summary>
	/// The counter is reset whether the check passes or fails, while the seikai flags keep their
	/// values.
	/// </summary>
	void BtnChack(){
		if(seikai1==true && seikai2==true&& seikai3==true&& seikai4==true){
			Debug.Log("seikai");
			Mike.collider.enabled=false;
			audio.clip=SEIKAI;
			audio.Play();
			Btn1.collider.enabled=false;
			Btn2.collider.enabled=false;
			Btn3.collider.enabled=false;
			Btn4.collider.enabled=false;
			HousouBtn.collider.enabled=false;
			StartCoroutine(KeyOpenBgm());
		}else{
			audio.clip=BUBU;
			audio.Play();
		}
		CntNum1=0;
	}
	/// <summary>
	/// Without the 2.5 s wait the SEIKAI clip would be replaced at once. ClearState(true) is the
	/// step that unlocks the door.
	/// </summary>
	public IEnumerator KeyOpenBgm(){
		yield return new WaitForSeconds(2.5f);
		audio.clip=KEYOPENBGM;
		audio.Play();
		Door.SendMessage("ClearState",true);
	}
}
}
