/*
 * Runs a room's item pickups, close-up views and lock puzzle. Each public handler is called by
 * name when another object forwards a click to it through SendMessage. Picked-up items sit in two
 * slots: slot 1 holds the bottle or the green paper, and slot 2 holds the red paper. The two focus
 * flags record which slot is selected, and the use handlers check them. Pouring the bottle into
 * the beaker and then dipping the red paper reveals a half paper, which becomes the green paper.
 * The green paper opens the lock and shows a keypad, and the right buttons send ClearState to the
 * door.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ItemMaster : MonoBehaviour {
	
	public GameObject Bottle;
	
	public GameObject BigBg;
	
	public GameObject BigBgBeaker;
	public GameObject BackBtnBeaker;
	public GameObject BigBgKeyLock;
	public GameObject BackBtnLock;
	public GameObject BigBgTv;
	public GameObject BackBtnTv;
	
	public tk2dSprite TvHint;
	/// <summary>
	/// Set only when the hint's fade-in finishes, so clicks on the green paper before then each
	/// start another fade.
	/// </summary>
	bool tvhintdisp = false;
	public GameObject Door;
	
	public tk2dSprite BeakerUp;
	public tk2dSprite Liquid_beaker;
	
	public tk2dSprite Beaker;
	
	bool BottleUseFlg;
	public tk2dSprite TvUp;

	public tk2dSprite KeyLockUp;
	public GameObject KeyLockObj;
	public tk2dSprite Lamp_Lock;
	public tk2dSprite Lamp_off;
	
	public GameObject Paper_red_s;
	public GameObject Paper_green_s;
	
	public tk2dSprite PaperHalfPink;
	
	public tk2dSprite PaperHalf;

	/// <summary>
	/// Set when the half paper is picked up, and never cleared afterwards.
	/// </summary>
	bool greenFlg = false;
	/// <summary>
	/// True while the green paper sits in slot 1 rather than in the lock.
	/// </summary>
	bool greenFlgGet = false;
	
	/// <summary>
	/// Set once the green paper goes into the lock, which lets a later click take it back out.
	/// </summary>
	bool greenUseFlg ;
	
	/// <summary>
	/// True after the lock has opened and the keypad is shown; from then on the green paper opens
	/// its enlarged view instead.
	/// </summary>
	bool keylockstat = false;
	
	
	/// <summary>
	/// True while the lock close-up is open; each back button clears it.
	/// </summary>
	bool KeyLockUpstat = false;
	public GameObject Paper_up_love;
	
	
	public GameObject KeyBtnObj;
	public tk2dSprite KeyBtn1;
	public tk2dSprite KeyBtn2;
	public tk2dSprite KeyBtn3;
	public tk2dSprite KeyBtn4;
	public tk2dSprite KeyBtn5;
	public tk2dSprite KeyBtn6;
	public tk2dSprite KeyBtn7;
	public tk2dSprite KeyBtn8;
	public tk2dSprite KeyBtn9;
	public tk2dSprite KeyBtn10;
	public tk2dSprite KeyBtn11;
	public tk2dSprite KeyBtn12;
	public tk2dSprite KeyBtn13;
	public tk2dSprite KeyBtn14;
	
	public tk2dSprite KeyBtnEnter;
	
	/// <summary>
	/// Each flag mirrors whether its keypad button shows its "_on" sprite; only KeyBtnEnterDown
	/// reads them.
	/// </summary>
	bool Key1;
	bool Key2;
	bool Key3;
	bool Key4;
	bool Key5 ;
	bool Key6;
	bool Key7;
	bool Key8 ;
	bool Key9;
	bool Key10 ;
	bool Key11;
	bool Key12;
	bool Key13;
	bool Key14;
	
	public GameObject ItemFocus1;
	public GameObject ItemFocus2;
	
	bool BottoleGetFlg = false;
	bool Paper_r_GetFlg = false;
	
	bool PaperHalfGetFlg = false;
	
	/// <summary>
	/// Selection of slot 1 (x about 273): ItemFocus1 moves to z -12 when selected and back to z 0
	/// when cleared. The bottle and the green paper share this slot and this flag.
	/// </summary>
	bool FocusStateFlg = false;
	/// <summary>
	/// Selection of slot 2 (x about 368), the red paper's slot, handled the same way with
	/// ItemFocus2.
	/// </summary>
	bool FocusStateFlg2 = false;
	
	
	
	public AudioClip ItemGet;
	public AudioClip ItemUse;
	
	public AudioClip SwitchSys;
	public AudioClip SwitchSys2;
	public AudioClip SwitchSys3;
	
	public AudioClip BeakerSys;
	public AudioClip BobbleSys;
	public AudioClip pSys1;


	private Vector3 DefaultPos;

	void Start () {
		
		
	}
	
		

	void Awake()
	{
		
		DefaultPos = new Vector3(0, 0 ,-11);
	}

	void Update () {
		
		
	}
	/// <summary>
	/// The first call puts the bottle in slot 1. Later calls toggle its selection, and selecting it
	/// clears slot 2 when the red paper is held, so only one slot is selected at a time.
	/// </summary>
	void BottoleGet()
	{
		if(BottoleGetFlg==false)
		{
			BottoleGetFlg = true;
			audio.clip = ItemGet;
			audio.Play();
			
			Bottle.transform.position = new Vector3(274,120,-11);
			Bottle.transform.localScale = new Vector3(1.4f,1.4f,-11);
		}else{ //アイテムを使用した時
			if(FocusStateFlg==false)
			{
				ItemFocus1.transform.position = new Vector3(273,114,-12);
				FocusStateFlg = true;
				if(Paper_r_GetFlg)
				{
					ItemFocus2.transform.position = new Vector3(368,116,0);
					FocusStateFlg2 = false;
				
				}
			}else{
				
				ItemFocus1.transform.position = new Vector3(273,114,0);
				FocusStateFlg = false;	
			}
			
			
			audio.clip = ItemUse;
			audio.Play();
		}
	}
	/// <summary>
	/// Runs in two stages. First, a selected slot-1 item is poured into the beaker. After that, a
	/// selected red paper is dipped in. A call with nothing selected does nothing.
	/// </summary>
	void BottleUse()
	{
		if(BottleUseFlg==false)
		{
			if(FocusStateFlg==true)
			{
				audio.clip = BobbleSys;
				audio.Play();
			// The beaker's back button stays disabled until the fade ends. A 0.3 fade takes about
			// 0.6 s because GoAlpha255 advances by half of each frame's time.
			BackBtnBeaker.collider.enabled = false;
			Beaker.SetSprite("beaker_02_s");
			ItemFocus1.transform.position = new Vector3(273,114,0);
				FocusStateFlg = false;	
				Destroy(Bottle);	
				
			StartCoroutine(GoAlpha255(Liquid_beaker, 0.3f, () =>
			{
				BackBtnBeaker.collider.enabled = true;
			}));
			StartCoroutine(GoAlpha0(BeakerUp, 1.0f, null));
			
			BottleUseFlg = true;	
				
			}
		}else if(BottleUseFlg == true){
			if(FocusStateFlg2 == true)
			{
			// The pink paper is made fully opaque before it fades out, and it is parked off-screen
			// once invisible.
			PaperHalfPink.color = new Color(PaperHalfPink.color.r,PaperHalfPink.color.g,PaperHalfPink.color.b, 1);
			BackBtnBeaker.collider.enabled = false;
			FocusStateFlg2 = false;	
			Destroy(Paper_red_s);			
			ItemFocus2.transform.position = new Vector3(368,116,0);
			FocusStateFlg2 = false;
			
			audio.clip = pSys1;
			audio.Play();
			
			
			StartCoroutine(GoAlpha255(PaperHalf, 1.0f, () =>
			{
				BackBtnBeaker.collider.enabled = true;
				PaperHalf.collider.enabled = true;
			}));
			StartCoroutine(GoAlpha0(PaperHalfPink, 1.0f, () =>
			{
				PaperHalfPink.transform.position = new Vector3(-1000,-1000,0);
			}));
			}
		}
		
	}
	/// <summary>
	/// The beaker, TV and lock close-ups all open at (336,557,-6), and their back buttons hide them
	/// by moving them to x -1000.
	/// </summary>
	void BeakerOnMouseDown()
	{
		audio.clip = BeakerSys;
		audio.Play();
	BigBgBeaker.transform.position = new Vector3(336,557,-6);
		
	}
	void TvOnMouseDown()
	{
		BigBgTv.transform.position = new Vector3(336,557,-6);
		audio.clip = SwitchSys;
		audio.Play();
	}
	void KeyLockObjOnMouseDown()
	{
		audio.clip = SwitchSys;
		audio.Play();
		BigBgKeyLock.transform.position = new Vector3(336,557,-6);
		KeyLockUpstat = true;
	}
	/// <summary>
	/// Accepts a selected red paper or a selected green paper that is held in slot 1. Each is
	/// parented into the lock close-up at the same local spot; only the green paper opens the lock.
	/// </summary>
	void KeyLockUpOnMouseDown()
	{
		if(Paper_r_GetFlg == true)
		{
		if(FocusStateFlg2 == true)
		{
		Paper_red_s.transform.parent = BigBgKeyLock.transform;
		// Clearing the held flag means the next click on the red paper picks it back up and resets
		// the lamp.
		Paper_r_GetFlg=false;
		Paper_red_s.transform.localPosition = new Vector3(-12 ,20 ,-6 );
		Paper_red_s.transform.localScale	= new Vector3(1,1,-1);
		ItemFocus2.transform.position = new Vector3(368,116,0);
		FocusStateFlg2 = false;
		
		
		Lamp_Lock.SetSprite("lamp_lock");	
		}
		}
		if(greenFlgGet == true)
		{
		if(greenFlg == true)
		{
		if(FocusStateFlg==true)
		{
		Paper_green_s.transform.parent = BigBgKeyLock.transform;
		Paper_green_s.transform.localPosition = new Vector3(-12 ,20 ,-6 );
		Paper_green_s.transform.localScale	= new Vector3(1 ,1 ,-6 );
		Lamp_off.SetSprite("lamp_open");
		PaperHalf.transform.localPosition = new Vector3(-1000,-1000,0);
		greenFlgGet=false;
		
		ItemFocus1.transform.position = new Vector3(273,114,0);
		FocusStateFlg = false;	
			
			greenUseFlg = true;
			Paper_green_s.collider.enabled = false;
			BackBtnLock.collider.enabled = false;
			
			// Chained timing: SwitchSys plays, then 1 s later SwitchSys2 plays and the lock sprite
			// changes. After another 1 s, SwitchSys3 plays and the keypad appears. The paper and
			// back button ignore clicks for those 2 s.
			StartCoroutine(KeyLockMovewait(() => {
			audio.clip = SwitchSys2;
			audio.Play();	
				
				KeyLockUp.SetSprite("key_lock_up_02");
				StartCoroutine(KeyLockMovewait2(() => {
			// The paper takes clicks again only once the lock has opened.
			Paper_green_s.collider.enabled = true;
			Paper_green_s.transform.position = new Vector3(274 ,120 ,-11 );
			Paper_green_s.transform.localScale	= new Vector3(0.5f,0.5f,-11);
			KeyLockUp.transform.position =new Vector3(-1000,586,0);
					KeyBtnObj.transform.localPosition = new Vector3(-11,22,-11);
					keylockstat = true;
			Paper_green_s.transform.parent = null;
			BackBtnLock.collider.enabled =true;
				}));
			}));
		}
		}
		}
		
		
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// Handles every click on the green paper. It shows the TV hint once, then acts on it in three
	/// ways: taking it back from the lock, toggling its selection, or also opening its enlarged
	/// view.
	/// </summary>
	void Paper_green_sOnMouseDown()
	{
		
		if(tvhintdisp==false)
		{
		TvHint.renderer.enabled = true;
			StartCoroutine(GoAlpha255(TvHint,1.0f, () =>{
				TvUp.SetSprite("tv_up02");
				tvhintdisp = true;	
			}));

		}
		// With the lock close-up open and the lock still shut, a paper left in the lock is taken
		// back. Otherwise the click only toggles selection.
		if(KeyLockUpstat==true)
		{
		if(keylockstat==false)
		{
		if(greenUseFlg == true&&greenFlgGet==false)
		{
		Paper_green_s.transform.parent = null;
		greenFlgGet=true;
		Paper_green_s.transform.position = new Vector3(274 ,120 ,-11 );
		Paper_green_s.transform.localScale	= new Vector3(0.5f,0.5f,-11);
		Lamp_off.SetSprite("lamp_off");
		audio.clip = ItemGet;
		audio.Play();
		}else{
			if(FocusStateFlg==false)
			{
			ItemFocus1.transform.position = new Vector3(273,114,-12);	
			FocusStateFlg = true;
				
			}else{
				if(ItemFocus1)
				{
				ItemFocus1.transform.position = new Vector3(273,114,0);
				FocusStateFlg = false;	
				}
			}
		audio.clip = ItemUse;
		audio.Play();
		}
		}else{
			if(keylockstat==true)
			{
				if(FocusStateFlg==false)
				{
			ItemFocus1.transform.position = new Vector3(273,114,-12);	
			FocusStateFlg = true;
			// Showing the enlarged view hides the three other close-ups, so only one view is on
			// screen.
			BigBg.transform.localPosition = new Vector3(316,540,-6);
			BigBgBeaker.transform.position = new Vector3(-1000,540,-6);
			BigBgKeyLock.transform.position = new Vector3(-1000,540,-6);
			BigBgTv.transform.position = new Vector3(-1000,540,-6);
				}else{
				if(ItemFocus1)
				{
				ItemFocus1.transform.position = new Vector3(273,114,0);
				FocusStateFlg = false;
				BigBg.transform.localPosition = new Vector3(-1000,-1000,-1);	
				}
			}
				
				
			audio.clip = ItemUse;
			audio.Play();	
				
			}
		}	
		}else if(KeyLockUpstat == false)
		{
			if(FocusStateFlg==false)
			{
			ItemFocus1.transform.position = new Vector3(273,114,-12);	
			FocusStateFlg = true;
			BigBg.transform.localPosition = new Vector3(316,540,-6);
			BigBgBeaker.transform.position = new Vector3(-1000,540,-6);
			BigBgKeyLock.transform.position = new Vector3(-1000,540,-6);
			BigBgTv.transform.position = new Vector3(-1000,540,-6);
			}else{
				if(ItemFocus1)
				{
				ItemFocus1.transform.position = new Vector3(273,114,0);
				FocusStateFlg = false;
				BigBg.transform.localPosition = new Vector3(-1000,-1000,-1);	
				}
			}
				
				
			audio.clip = ItemUse;
			audio.Play();	
		}	

		
	}
	/// <summary>
	/// The first click puts the red paper in slot 2 at (364,120) and sets the lamp off. Later
	/// clicks toggle its selection and clear slot 1 when the bottle is held.
	/// </summary>
	void Paper_red_sOnMouseDown()
	{
		if(Paper_r_GetFlg == false)
		{
		Paper_r_GetFlg = true;
		audio.clip = ItemGet;
		audio.Play();
		
		Paper_red_s.transform.position = new Vector3(364 ,120 ,-11 );
		Paper_red_s.transform.localScale	= new Vector3(0.5f,0.5f,-11);
		Paper_red_s.transform.parent = null;
		
		Lamp_Lock.SetSprite("lamp_off");
		}else{
			if(FocusStateFlg2 == false)
			{
			ItemFocus2.transform.position = new Vector3(368,116,-12);	
			FocusStateFlg2 = true;	
				if(BottoleGetFlg == true)
				{
				ItemFocus1.transform.position = new Vector3(273,114,0);
				FocusStateFlg = false;		
				}
			}else{
				ItemFocus2.transform.position = new Vector3(368,116,0);
				FocusStateFlg2 = false;
			}
			
			
			audio.clip = ItemUse;
			audio.Play();
		}		
	}
	/// <summary>
	/// The first click swaps the half paper for the green paper in slot 1 and enables its collider.
	/// Later clicks only toggle slot 1's selection.
	/// </summary>
	void PaperHalfOnMouseDown()
	{
		if(PaperHalfGetFlg==false)
		{
		PaperHalfGetFlg=true;
		audio.clip = ItemGet;
		audio.Play();
		
		Paper_green_s.renderer.enabled = true;
		PaperHalf.transform.position = new Vector3(-1000,-1000,0);
		
		Paper_green_s.transform.position = new Vector3(274 ,120 ,-11 );
		Paper_green_s.transform.localScale	= new Vector3(0.5f,0.5f,-11);
		Paper_green_s.transform.parent = null;
		
		Paper_green_s.collider.enabled = true;
		greenFlg = true;
		greenFlgGet=true;
		}else{
			if(FocusStateFlg==false)
			{
			ItemFocus1.transform.position = new Vector3(273,114,-12);	
			FocusStateFlg = true;	
			}else{
				
				ItemFocus1.transform.position = new Vector3(273,114,0);
				FocusStateFlg = false;	
			}
			
			
			audio.clip = ItemUse;
			audio.Play();
		}
		
	}
	/// <summary>
	/// Every back button also clears KeyLockUpstat, even for the beaker and TV views.
	/// </summary>
	void  BackBtnBeakerDown()
	{
		KeyLockUpstat = false;
		BigBgBeaker.transform.position = new Vector3(-1000,540,-6);
		
	}
	void  BackBtnLockDown()
	{
		KeyLockUpstat = false;
		BigBgKeyLock.transform.position = new Vector3(-1000,540,-6);
		
	}
	void  BackBtnTvDown()
	{
		KeyLockUpstat = false;
		BigBgTv.transform.position = new Vector3(-1000,540,-6);
		
	}
	/// <summary>
	/// Each of the fourteen keypad handlers flips its flag and sprite, so a second press undoes the
	/// first.
	/// </summary>
	void KeyBtn1Down()
	{
		if(Key1 == false)
		{
			Debug.Log("KeyBtn1");
			KeyBtn1.SetSprite("btn_D_on");
			Key1 = true;
		}else{
			KeyBtn1.SetSprite("btn_D");
			Key1 = false;
			
		}
	}
	void KeyBtn2Down()
	{
		if(Key2 == false)
		{
			Debug.Log("KeyBtn2");
			KeyBtn2.SetSprite("btn_E_on");
			Key2 = true;
		}else{
			KeyBtn2.SetSprite("btn_E");
			Key2 = false;
			
		}
	}
	void KeyBtn3Down()
	{
		if(Key3 == false)
		{
			Debug.Log("KeyBtn3");
			KeyBtn3.SetSprite("btn_H_on");
			Key3 = true;
		}else{
			KeyBtn3.SetSprite("btn_H");
			Key3 = false;
			
		}
	}
	void KeyBtn4Down()
	{
		if(Key4 == false)
		{
			Debug.Log("KeyBtn4");
			KeyBtn4.SetSprite("btn_I_on");
			Key4 = true;
		}else{
			KeyBtn4.SetSprite("btn_i");
			Key4 = false;
			
		}
	}	
	void KeyBtn5Down()
	{
		if(Key5 == false)
		{
			Debug.Log("KeyBtn5");
			KeyBtn5.SetSprite("btn_L_on");
			Key5 = true;
		}else{
			KeyBtn5.SetSprite("btn_L");
			Key5 = false;
			
		}
	}
	void KeyBtn6Down()
	{
		if(Key6 == false)
		{
			Debug.Log("KeyBtn6");
			KeyBtn6.SetSprite("btn_M_on");
			Key6 = true;
		}else{
			KeyBtn6.SetSprite("btn_M");
			Key6 = false;
			
		}
	}
	
	void KeyBtn7Down()
	{
		if(Key7 == false)
		{
			Debug.Log("KeyBtn7");
			KeyBtn7.SetSprite("btn_O_on");
			Key7 = true;
		}else{
			KeyBtn7.SetSprite("btn_O");
			Key7 = false;
			
		}
	}
	void KeyBtn8Down()
	{
		if(Key8 == false)
		{
			Debug.Log("KeyBtn8");
			KeyBtn8.SetSprite("btn_P_on");
			Key8 = true;
		}else{
			KeyBtn8.SetSprite("btn_P");
			Key8 = false;
			
		}
	}
	void KeyBtn9Down()
	{
		if(Key9 == false)
		{
			Debug.Log("KeyBtn9");
			KeyBtn9.SetSprite("btn_S_on");
			Key9 = true;
		}else{
			KeyBtn9.SetSprite("btn_S");
			Key9 = false;
			
		}
	}	
	void KeyBtn10Down()
	{
		if(Key10 == false)
		{
			Debug.Log("KeyBtn10");
			KeyBtn10.SetSprite("btn_U_on");
			Key10 = true;
		}else{
			KeyBtn10.SetSprite("btn_U");
			Key10 = false;
			
		}
	}
	void KeyBtn11Down()
	{
		if(Key11 == false)
		{
			Debug.Log("KeyBtn11");
			KeyBtn11.SetSprite("btn_V_on");
			Key11 = true;
		}else{
			KeyBtn11.SetSprite("btn_V");
			Key11 = false;
			
		}
	}
	
	void KeyBtn12Down()
	{
		if(Key12 == false)
		{
			Debug.Log("KeyBtn12");
			KeyBtn12.SetSprite("btn_Y_on");
			Key12 = true;
		}else{
			KeyBtn12.SetSprite("btn_Y");
			Key12 = false;
			
		}
	}
	void KeyBtn13Down()
	{
		if(Key13 == false)
		{
			Debug.Log("KeyBtn13");
			KeyBtn13.SetSprite("btn_O_on");
			Key13 = true;
		}else{
			KeyBtn13.SetSprite("btn_O");
			Key13 = false;
			
		}
	}
	void KeyBtn14Down()
	{
		if(Key14 == false)
		{
			Debug.Log("KeyBtn14");
			KeyBtn14.SetSprite("btn_K_on");
			Key14 = true;
		}else{
			KeyBtn14.SetSprite("btn_K");
			Key14 = false;
			
		}
	}
	/// <summary>
	/// The order of presses does not matter. Buttons 2, 4, 5, 7, 10, 11, 12 and 13 must be on, and
	/// 1, 3, 6, 8, 9 and 14 must be off. After that, the lock's collider is disabled so it cannot
	/// be opened again.
	/// </summary>
	void KeyBtnEnterDown()
	{
		if(Key2 == true&&Key4==true&&Key5 == true&&Key7 == true&&Key10 == true&&Key11 == true&&Key12 == true&&Key13 == true)
		{
		if(Key1 == false&&Key3 == false&&Key6 == false&&Key8 == false&&Key9 == false&&Key14 == false)
		{
			Door.SendMessage("ClearState",true);
			KeyLockObj.collider.enabled = false;
		}				
		}
	}
	
	
	/// <summary>
	/// Plays SwitchSys first, then waits 1 s before the callback.
	/// </summary>
	public IEnumerator KeyLockMovewait (System.Action cb){
			audio.clip = SwitchSys;
		audio.Play();
		yield return new WaitForSeconds (1.0f);
		if (cb != null) cb();
		yield return 0;
	}
	/// <summary>
	/// Waits 1 s first, then plays SwitchSys3 before the callback.
	/// </summary>
	public IEnumerator KeyLockMovewait2 (System.Action cb){
		
		yield return new WaitForSeconds (1.0f);
		audio.clip = SwitchSys3;
		audio.Play();
		if (cb != null) cb();
		yield return 0;
	}
	
	
	/// <summary>
	/// Alpha is aTime/sec, and aTime gains half of each frame's time. For example, with sec 1.0,
	/// alpha rises from near 0 to 1 over about 2 s, and then cb runs.
	/// </summary>
	public IEnumerator GoAlpha255(tk2dSprite sprite, float sec, System.Action cb)
	{
		
			float aTime = 0;
			while(aTime < sec)
			{
				aTime += Time.deltaTime /2;
				sprite.color = new Color(sprite.color.r,sprite.color.g,sprite.color.b, aTime / sec);
				yield return 0;
			}
	
			if (cb != null) cb();
			yield return 0;
			
	}
	/// <summary>
	/// Alpha is sec minus aTime. With the 1.0 used in this class, it falls from 1 to about 0 over
	/// about 2 s, and then cb runs.
	/// </summary>
	public IEnumerator GoAlpha0(tk2dSprite sprite, float sec, System.Action cb)
	{
		
			float aTime = 0;
			while(aTime < sec)
			{
				aTime += Time.deltaTime /2;
				sprite.color = new Color(sprite.color.r,sprite.color.g,sprite.color.b, sec - aTime);
				yield return 0;
			}
			if(cb != null)cb();
			yield return 0;
	}
}
