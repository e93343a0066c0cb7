/*
 * Runs a multi-step room puzzle through tap handlers. The player takes a battery from the tray,
 * places it in the charger, and charges it by alternating two buttons. The charged battery then
 * powers the projector, and toggling the light reveals four Pinchi objects that a two-finger
 * gesture moves. A separate ten-switch panel unlocks the door when Enter is pressed with the right
 * pattern. Private flags (BtnPushFlg, Charge, FocusStateFlg1, LightPlaneton, LightStat, PinchiOn)
 * gate the later steps. Panels open and close by moving objects on or off screen rather than
 * enabling them.
 */
using UnityEngine;

namespace obake.men18
{
	public class Manager : MonoBehaviour {

		//扉のオブジェクトを指定
		public GameObject Door;
		public GameObject DoorDumy;
		public GameObject BigBgCharge;
		public GameObject Energy;
		public GameObject ChargeBtnLeft;
		public GameObject ChargeBtnRight;

		/// <summary>
		/// Set once the battery is placed in the charger; until then both charge buttons ignore
		/// taps.
		/// </summary>
		bool BtnPushFlg=false;//ボタンの有効判定フラグ


		/// <summary>
		/// Vertical scale of the Energy bar; each accepted charge press adds 0.45 until it reaches
		/// 12.66.
		/// </summary>
		float NowScale=0.06f;

		public GameObject Battery_set;
		public AudioClip Battery_setSys;

		/// <summary>
		/// Which charge button is expected next: false means left, true means right, so presses
		/// must alternate.
		/// </summary>
		bool ChargeBtnStat=false;
		/// <summary>
		/// Set when charging completes; it switches Battery_ObjOnMouseDown to handing out the
		/// charged battery and is required by Planetarium_sOnMouseDown.
		/// </summary>
		bool Charge=false;

		public GameObject Battery_itemCharge_tool;

		//プラネタリウムのスプライト
		public tk2dSprite Toray_01;
		public tk2dSprite Planetarium_s;

		public tk2dSprite Light2;
		public AudioClip Eisyaki;

		bool PlanetOn=false;
		/// <summary>
		/// True only while the Pinchi objects are shown; gates the two-finger gesture in Update.
		/// </summary>
		bool PinchiOn=false;

		public GameObject Pinchi1;
		public GameObject Pinchi2;
		public GameObject Pinchi3;
		public GameObject Pinchi4;

		/// <summary>
		/// Set once the charged battery powers the projector; afterwards the light toggle also
		/// moves the projection and shows or hides the Pinchi objects.
		/// </summary>
		bool LightPlaneton = false;

		Vector3 NowPos;//オブジェクトのワールド座標
		Touch t1;
		Touch t2;
		float movepos;//2本指なぞり

		public GameObject BlackLight;
		public GameObject RedLight;
		bool LightStat=false;

		public GameObject BarNo;

		public GameObject Battery_item_tool;
		public GameObject Battery_itemChage_tool;
		public GameObject Switch_up_bg;
		public tk2dSprite Btn1;
		public tk2dSprite Btn2;
		public tk2dSprite Btn3;
		public tk2dSprite Btn4;
		public tk2dSprite Btn5;
		public tk2dSprite Btn6;
		public tk2dSprite Btn7;
		public tk2dSprite Btn8;
		public tk2dSprite Btn9;
		public tk2dSprite Btn10;
		/// <summary>
		/// On/off state of the ten panel switches, read together by EnterMouseDown.
		/// </summary>
		bool btn1flg=false;
		bool btn2flg=false;
		bool btn3flg=false;
		bool btn4flg=false;
		bool btn5flg=false;
		bool btn6flg=false;
		bool btn7flg=false;
		bool btn8flg=false;
		bool btn9flg=false;
		bool btn10flg=false;

		//SEの設定
		public AudioClip ItemGet;
		public AudioClip ItemUse;
		//アイテムの選択状態
		public GameObject ItemFocus1;
		public GameObject ItemFocus2;
		/// <summary>
		/// FocusStateFlg1 marks the battery item as selected; selection raises ItemFocus1 to z -12
		/// and clearing it returns ItemFocus1 to z 0.
		/// </summary>
		bool FocusStateFlg1 = false;
		bool FocusStateFlg2 = false;

		bool BatteryGetFlg = false;

		public AudioClip Batterycomp;


		// Use this for initialization

	

		void Start () {

			NowPos = new Vector3 (transform.localPosition.x,transform.localPosition.y,-5);
		
		}
	
		// Update is called once per frame
		void Update () {

			// Needs PinchiOn and at least two fingers. The tweens start only when the first touch
			// moved down and the second moved up this frame, and a new set of one-second tweens to
			// fixed positions starts on every such frame.
			if ((PinchiOn == true) && (Input.touchCount >= 2)) {
			
					t1 = Input.GetTouch (0);
					t2 = Input.GetTouch (1);
					movepos = t1.deltaPosition.y + t2.deltaPosition.y;
					
					if (t1.deltaPosition.y < 0) {
					
						if (t2.deltaPosition.y > 0) {
						
							Go.to (Pinchi1.transform, 1, new GoTweenConfig (). localPosition (new Vector3 (-154f, 186f, -8f), false));
					
							Go.to (Pinchi2.transform, 1, new GoTweenConfig (). localPosition (new Vector3 (-63f, 160f, -8f), false));
					
							Go.to (Pinchi3.transform, 1, new GoTweenConfig (). localPosition (new Vector3 (1.5f, 189f, -8f), false));
					
							Go.to (Pinchi4.transform, 1, new GoTweenConfig (). localPosition (new Vector3 (77f, 191f, -8f), false));
						}
					}
			}
		}

		/// <summary>
		/// Opens the charger close-up by moving BigBgCharge onto the screen; BackBtnChargeDown
		/// moves it off to x -589.
		/// </summary>
		void ChargemchnOnMouseDown(){

			BigBgCharge.transform.position=new Vector3(320f,540f,-6);
		}

		void BackBtnChargeDown()
		{
			BigBgCharge.transform.position=new Vector3(-589f,540f,-6);

		}


		/// <summary>
		/// Counts a press only when the left button is expected, then hands the turn to the right.
		/// Starting at 0.06 and adding 0.45 per accepted press, about 28 alternating presses bring
		/// NowScale to 12.66; the next press of either button then completes the charge instead.
		/// </summary>
		void ChargeBtnLeftOnMouseDown()
		{

			if(BtnPushFlg==true){

			if(NowScale<12.66f){

				if(ChargeBtnStat==false){

						ChargeBtnStat=true;
						NowScale=NowScale+0.45f;
						// Every call tweens to the same fixed position over 0.2 s, so only the
						// bar's height changes.
						Go.to(Energy.transform,0.2f,new GoTweenConfig().localPosition(new Vector3(-1.8f,39f,0f),false).scale(new Vector3(1,NowScale,0),false));
					}

			}else{

				// Completion disables both button colliders, so this branch runs once.
				Charge=true;

					ChargeBtnLeft.collider.enabled=false;
					ChargeBtnRight.collider.enabled=false;

					audio.clip=Batterycomp;
					audio.Play();


			}
			}
		}

		/// <summary>
		/// Mirror of the left handler: it counts only when the right button is expected and hands
		/// the turn back.
		/// </summary>
		void ChargeBtnRightOnMouseDown()
		{

			if(BtnPushFlg==true){

			if(NowScale<12.66f){

				if(ChargeBtnStat==true){

						NowScale=NowScale+0.45f;
				
						ChargeBtnStat=false;
					
						Go.to(Energy.transform,0.2f,new GoTweenConfig().localPosition(new Vector3(-1.8f,39f,0f),false).scale(new Vector3(1,NowScale,0),false));
					}

				}else{

				Charge=true;

				ChargeBtnLeft.collider.enabled=false;
				ChargeBtnRight.collider.enabled=false;

				audio.clip=Batterycomp;
				audio.Play();
				}
			}
		}

		//バッテリーのセット
		void Battery_setOnMouseDown(){

			audio.clip=Battery_setSys;
			audio.Play();
			Destroy(Battery_set);
		}

		//バッテリー入手
		void Toray_01OnMouseDown(){

			// Moves the battery into the item bar and swaps the tray to its emptied sprite;
			// disabling the tray collider keeps the battery from being taken twice.
			BatteryGetFlg = true;

			audio.clip = ItemGet;
			audio.Play();

			Battery_item_tool.transform.localPosition = new Vector3(-49,0,-1);
			Toray_01.SetSprite("toray_02");

			Toray_01.collider.enabled =false;
		}

		//バッテリー使用
		void Battery_item_toolOnMouseDown(){

					// Toggles selection of the battery item; selecting it also lowers ItemFocus2
					// and clears its flag, so only one item is highlighted.
					if(FocusStateFlg1 == false){
						ItemFocus1.transform.position = new Vector3 (273,114,-12);
						FocusStateFlg1 = true;
					
						ItemFocus2.transform.position = new Vector3 (368,116,0);
						FocusStateFlg2 = false;

					}else{
						ItemFocus1.transform.position = new Vector3 (273,114,0);
						FocusStateFlg1 = false;

					}
					audio.clip = ItemUse;
					audio.Play();

		}

		void Battery_ObjOnMouseDown(){
			
			// After a completed charge, a tap hands out the charged battery and removes the
			// charger parts. Otherwise the tap places the battery only while the battery item is
			// selected, which also unlocks the charge buttons.
			if(Charge==true){

				Battery_itemChage_tool.transform.localPosition = new Vector3(-49,0,-11);
				Destroy(Battery_set);
				Destroy(Energy);		
				
				audio.clip = ItemGet;
				audio.Play();

			}else{

				if(FocusStateFlg1 == true){

					Destroy(Battery_item_tool);

					Battery_set.transform.localPosition = new Vector3(-1,95,-1);

					ItemFocus1.transform.position = new Vector3 (273,114,0);
		
					BtnPushFlg = true;

					FocusStateFlg1 = false;

					audio.clip = Battery_setSys;
					audio.Play();
				}
			}
		}
	
		/// <summary>
		/// Toggles the lights by moving RedLight, BlackLight and BarNo. The projection follows only
		/// once LightPlaneton is set, and only on a toggle. If the projector is powered while
		/// LightStat is already true, the Pinchi objects stay hidden until the light is switched
		/// off and on again.
		/// </summary>
		void LightOnMouseDown(){
				
			if(LightStat==false){
				
					RedLight.transform.position = new Vector3(230,509,-8);

					BlackLight.transform.position = new Vector3(359,474,-7);

					BarNo.transform.position = new Vector3(323,646,-8);

				LightStat = true;

					if(LightPlaneton == true){

						Light2.transform.position = new Vector3(530,547,-8);
						Planetarium_s.transform.position = new Vector3(530,674,-9);
						PinchiDisp();
						PinchiOn = true;
					}



			}else if(LightStat == true){

					RedLight.transform.position = new Vector3(230,509,10);

					BlackLight.transform.position = new Vector3(-1445,474,-7);
				
					BarNo.transform.position = new Vector3(323,646,0);

				
				LightStat = false;

					if(LightPlaneton == true){
						
						Light2.transform.position = new Vector3(530,547,0);
						Planetarium_s.transform.position = new Vector3(530,674,-4);
						PinchiDispnone();
						PinchiOn = false;
					}

				
			}
		}

		void Planetarium_sOnMouseDown(){

			// Needs both a completed charge and the item selection flag. The battery object is
			// then consumed, the selection cleared and the light overlay shown.
			if((Charge == true)&&(FocusStateFlg1 == true)){
				
				Planetarium_s.SetSprite ("planetarium_bt_02");
				Planetarium_s.collider.enabled = false;
				
				LightPlaneton = true;
				
				Destroy(Battery_itemCharge_tool);
				
				ItemFocus1.transform.position = new Vector3 (273,114,0);
				FocusStateFlg1 = false;

				Light2.renderer.enabled = true;
				Planetarium_s.SetSprite ("projecter_on");

				audio.clip = Battery_setSys;
				audio.Play();

			}
		}

		/// <summary>
		/// Opens the switch panel; Switch_up_returnOnMouseDown moves it away to x -2800.
		/// </summary>
		void DoorDumyOnMouseDown(){

			Switch_up_bg.transform.position = new Vector3(314,411,-5);

		}

		void Switch_up_returnOnMouseDown(){

			Switch_up_bg.transform.position = new Vector3(-2800,436,-5);

		}

		/// <summary>
		/// Each Btn handler flips its own flag and swaps between the matching _on and _off sprites.
		/// </summary>
		void Btn1MouseDown(){

				if(btn1flg == false){

					Btn1.SetSprite("btn_1_on");

					btn1flg=true;
				}else{

					Btn1.SetSprite("btn_1_off");

					btn1flg=false;
				}

		}

		void Btn2MouseDown(){
			
			if(btn2flg == false){
				
				Btn2.SetSprite("btn_2_on");
				
				btn2flg=true;
			}else{
				
				Btn2.SetSprite("btn_2_off");
				
				btn2flg=false;
			}
			
		}

		void Btn3MouseDown(){
			
			if(btn3flg == false){
				
				Btn3.SetSprite("btn_3_on");
				
				btn3flg=true;
			}else{
				
				Btn3.SetSprite("btn_3_off");
				
				btn3flg=false;
			}
			
		}

		void Btn4MouseDown(){
			
			if(btn4flg == false){
				
				Btn4.SetSprite("btn_4_on");
				
				btn4flg=true;
			}else{
				
				Btn4.SetSprite("btn_4_off");
				
				btn4flg=false;
			}
			
		}

		void Btn5MouseDown(){
			
			if(btn5flg == false){
				
				Btn5.SetSprite("btn_5_on");
				
				btn5flg=true;
			}else{
				
				Btn5.SetSprite("btn_5_off");
				
				btn5flg=false;
			}
			
		}

		void Btn6MouseDown(){
			
			if(btn6flg == false){
				
				Btn6.SetSprite("btn_6_on");
				
				btn6flg=true;
			}else{
				
				Btn6.SetSprite("btn_6_off");
				
				btn6flg=false;
			}
			
			}

		void Btn7MouseDown(){
			
			if(btn7flg == false){
				
				Btn7.SetSprite("btn_7_on");
				
				btn7flg=true;
			}else{
				
				Btn7.SetSprite("btn_7_off");
				
				btn7flg=false;
			}
			
		}

		void Btn8MouseDown(){
			
			if(btn8flg == false){
				
				Btn8.SetSprite("btn_8_on");
				
				btn8flg=true;
			}else{
				
				Btn8.SetSprite("btn_8_off");
				
				btn8flg=false;
			}
			
		}

		void Btn9MouseDown(){
			
			if(btn9flg == false){
				
				Btn9.SetSprite("btn_9_on");
				
				btn9flg=true;
			}else{
				
				Btn9.SetSprite("btn_9_off");
				
				btn9flg=false;
			}
			
		}

		void Btn10MouseDown(){
			
			if(btn10flg == false){
				
				Btn10.SetSprite("btn_10_on");
				
				btn10flg=true;
			}else{
				
				Btn10.SetSprite("btn_10_off");
				
				btn10flg=false;
			}
			
		}

		void EnterMouseDown(){

			// Unlocks only when switches 2, 3, 6 and 8 are on and all others are off; any other
			// combination does nothing.
			if( (btn1flg == false)&&(btn2flg == true)&&(btn3flg == true)&&(btn4flg == false)
			   &&(btn5flg == false)&&(btn6flg == true)&&(btn7flg == false)&&(btn8flg == true)
			   &&(btn9flg == false)&&(btn10flg == false) ){

						// SendMessage calls ClearState(true) on Door's components; disabling
						// DoorDumy's collider afterwards stops the switch panel from being opened
						// again.
						Door.SendMessage("ClearState",true);

						DoorDumy.collider.enabled = false;

			}

		}

		/// <summary>
		/// These two methods only toggle renderers; LightOnMouseDown pairs them with PinchiOn so
		/// the gesture is live only while the objects are visible.
		/// </summary>
		void PinchiDisp(){

			Pinchi1.renderer.enabled = true;
			Pinchi2.renderer.enabled = true;
			Pinchi3.renderer.enabled = true;
			Pinchi4.renderer.enabled = true;
		}

		void PinchiDispnone(){
			
			Pinchi1.renderer.enabled = false;
			Pinchi2.renderer.enabled = false;
			Pinchi3.renderer.enabled = false;
			Pinchi4.renderer.enabled = false;
		}


	}
}

public class Pinchi : MonoBehaviour {



	// Use this for initialization
	void Start () {



	}

	// Update is called once per frame
	void Update () {





	}




}
