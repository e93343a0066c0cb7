/*
 * Runs two linked puzzles. While Fire_flg is set, Fire1-3MouseDown light three flames and count
 * presses; once all three are lit a button board slides in, and Shutteropen either raises the
 * shutter and arms the Simon door or resets every lamp. Simon_flg_on starts the second stage,
 * mapping three pads to screen rects that Update tests against up to three simultaneous touches; a
 * third finger on the third pad clears it. Sound cues play once per touch and re-arm when all
 * fingers lift.
 */
using UnityEngine;
using System.Collections;


namespace scool.men21{public class Manager : MonoBehaviour {
	
	
	
	public tk2dSprite Door_simonSprite;
	public tk2dSprite DoorSprite;
	public tk2dSprite Door_simon_upSprite;

	public tk2dSprite ButtonSprite;

	public tk2dSprite Button_boardSprite;

	public tk2dSprite Al_lamp1Sprite;
	public tk2dSprite Al_lamp2Sprite;
	public tk2dSprite Al_lamp3Sprite;
	
	public GameObject Fire1;
	public GameObject Fire2;
	public GameObject Fire3;
	
	public tk2dClippedSprite ShutterClippedSprite;
	
	public Rect ShutterRect;
	
	/// <summary>
	/// Screen-pixel hit areas for the green, red and blue pads, recomputed on each Simon_flg_on
	/// call.
	/// </summary>
	public Rect rect1;
	
	public Rect rect2;
	
	public Rect rect3;

	//FIRE
	public int Fire1_cnt;
	public int Fire2_cnt;
	public int Fire3_cnt;
	/// <summary>
	/// Set when a lamp's count reaches its target of 2, 3 or 1; Shutteropen needs all three.
	/// </summary>
	public bool Fire1Clear_flg = false;
	public bool Fire2Clear_flg = false;
	public bool Fire3Clear_flg = false;
	/// <summary>
	/// Set by any counted press; Buttonopen needs all three.
	/// </summary>
	public bool Fire1_flg = false;
	public bool Fire2_flg = false;
	public bool Fire3_flg = false;
	public bool Fire_flg = false;
	public bool Cap_flg = false;



	public bool Simon_flg = false;
	public bool Simon_red_flg = false;
	public bool Simon_blue_flg = false;
	public bool Simon_green_flg = false;
	public bool Board_open_se_flg = false;
	public tk2dSprite Simon_red;
	public tk2dSprite Simon_blue;
	public tk2dSprite Simon_green;
	public Touch T1;
	public Touch T2;
	public Touch T3;
	public Vector3 T1_pos;
	public Vector3 T2_pos;
	public Vector3 T3_pos;
	public int T1_cnt;
	public int T2_cnt;
	public int T3_cnt;
	


	//Se
	public AudioClip Successed_se;
	public AudioClip Filed_se;	
	public AudioClip Maru_se;
	public AudioClip Batu_se;
	public AudioClip Fire_se;
	public AudioClip Board_open_se;



	//effect
	public GameObject Juke_box;
	/// <summary>
	/// Each is cleared when its cue plays and set again only on a frame with no touches, so a held
	/// finger plays its cue once.
	/// </summary>
	public bool Maru_se_flg1 = false;
	public bool Maru_se_flg2 = false;
	public bool Maru_se_flg3 = false;
	public bool Filed_se_flg1 = false;
	public bool Filed_se_flg2 = false;
	public bool Filed_se_flg3 = false;
	
	
	public GUIStyle style;

	/// <summary>
	/// Flames start stopped, so a lamp burns only after its first counted press.
	/// </summary>
	void Awake () 
	{
		Fire1.particleSystem.Stop();
		Fire2.particleSystem.Stop();
		Fire3.particleSystem.Stop();
	}


	void Start () {
	
	}


	void Update () 
	{
		if(Simon_flg == true)
		{
			if(Input.touchCount>0)
			{

				// The first touch on the green pad is the correct first step; it only plays a cue.
				if(rect1.Contains(Input.GetTouch(0).position))
				{
					if(Maru_se_flg1 == true)
					{
						Juke_box.SendMessage("Maru");
						Maru_se_flg1 = false;
						Debug.Log(Input.GetTouch(0).position);
					}

				}
			}
				
				
				
				
				
				
				
			// A second finger on the red pad is correct; a lone finger there plays the wrong cue.
			if(Input.touchCount>1)
			{
				
				if(rect2.Contains(Input.GetTouch(1).position))
				{
					if(Maru_se_flg2 == true)
					{
						Juke_box.SendMessage("Maru");
						Maru_se_flg2 = false;
					}
				}
			}
			else if(Input.touchCount >0)
			{
				if(rect2.Contains(Input.GetTouch(0).position))
				{
					if(Filed_se_flg2 == true)
					{
						Juke_box.SendMessage("Batu");
						Filed_se_flg2 = false;
						
					}						
				}
			}
				
			
			
			
			
			
			// Only a third finger on the blue pad counts, so all three pads must be held together;
			// clearing Simon_flg stops every check in later frames.
			if(Input.touchCount>2)
			{
				
				if(rect3.Contains(Input.GetTouch(2).position))
				{
					if(Maru_se_flg3 == true)
					{
						Juke_box.SendMessage("Clear");
						Maru_se_flg3 = false;
					}
					Door_simon_upSprite.SetSprite("finger_switch_clear");
					Door_simonSprite.collider.enabled = false;
					Door_simonSprite.renderer.enabled = false;
					DoorSprite.SendMessage("ClearState", true);
					//ドア解放
					Simon_flg = false;
				}
			}
			
			else if(Input.touchCount >0)
			{
				if(rect3.Contains(Input.GetTouch(0).position))
				{
					if(Filed_se_flg3 == true)
					{
						Juke_box.SendMessage("Batu");
						Filed_se_flg3 = false;
						
					}						
				}				
				else if(Input.touchCount >1)
				{
					if(rect3.Contains(Input.GetTouch(1).position))
					{
						if(Filed_se_flg3 == true)
						{
							Juke_box.SendMessage("Batu");
							Filed_se_flg3 = false;
							
						}						
					}
				}
			}					

			
			if(Input.touchCount == 0)
			{
				//Se
				Maru_se_flg1 = true;
				Maru_se_flg2 = true;
				Maru_se_flg3 = true;
				Filed_se_flg1 = true;
				Filed_se_flg2 = true;
				Filed_se_flg3 = true;
			}

			
		}
  }
	
	
	
	void OnGUI () {

		

		
	}

	/// <summary>
	/// While Fire_flg is set, each press counts, lights the flame and disables the lamp collider,
	/// so another press needs Cap_on first. Example: press, Cap_on, press brings Fire1_cnt to 2 and
	/// sets Fire1Clear_flg. With Fire_flg off and Cap_flg on, a press stops the flame and drops the
	/// clear flag but keeps the count.
	/// </summary>
	void Fire1MouseDown()
	{
		if(Fire_flg == true)
		{
			Fire1_cnt ++;
			Fire1.particleSystem.Play();
			Fire1_flg = true;
			Al_lamp1Sprite.collider.enabled = false;
			audio.clip = Fire_se;
			audio.Play();

			if(Fire1_cnt == 2)
			{
				Fire1Clear_flg = true;
			}

			Buttonopen();

		}
		else if(Cap_flg == true)
		{
			Fire1.particleSystem.Stop();
			Fire1Clear_flg = false;
		}
	}
	/// <summary>
	/// Same as Fire1MouseDown, with a target count of 3.
	/// </summary>
	void Fire2MouseDown()
	{
		if(Fire_flg == true)
		{
			Fire2_cnt ++;
			Fire2.particleSystem.Play();
			Fire2_flg = true;
			Al_lamp2Sprite.collider.enabled = false;
			audio.clip = Fire_se;
			audio.Play();

			if(Fire2_cnt == 3)
			{
				Fire2Clear_flg = true;
			}

		Buttonopen();

		}
		else if(Cap_flg == true)
		{
			Fire2.particleSystem.Stop();
			Fire2Clear_flg = false;
		}
	}
	/// <summary>
	/// Target count is 1, so the first counted press already sets Fire3Clear_flg.
	/// </summary>
	void Fire3MouseDown()
	{
		if(Fire_flg == true)
		{
			Fire3_cnt ++;
			Fire3.particleSystem.Play();
			Fire3_flg = true;
			Al_lamp3Sprite.collider.enabled = false;
			audio.clip = Fire_se;
			audio.Play();

			if(Fire3_cnt == 1)
			{
				Fire3Clear_flg = true;
			}

		Buttonopen();

		}
		else if(Cap_flg == true)
		{
			Fire3.particleSystem.Stop();
			Fire3Clear_flg = false;
		}
	}


	void Fire_on()
	{
		Fire_flg = true;
	}
	
	void Fire_off()
	{
		Fire_flg = false;
	}




	/// <summary>
	/// Re-enables all three lamp colliders, undoing the disable each counted press applies.
	/// </summary>
	void Cap_on()
	{
		Cap_flg = true;

		Al_lamp1Sprite.collider.enabled = true;
		Al_lamp2Sprite.collider.enabled = true;
		Al_lamp3Sprite.collider.enabled = true;
	}
	
	void Cap_off()
	{
		Cap_flg = false;
	}


	/// <summary>
	/// Success needs all three lamps at their exact counts. Any other state resets counts, clear
	/// flags, flames and colliders so the sequence starts over.
	/// </summary>
	void Shutteropen()
	{

		if(Fire1Clear_flg == true && Fire2Clear_flg == true && Fire3Clear_flg == true)
		{
			// The callback does nothing; the door, lamps and button switch at once rather than
			// after the shutter animation.
			StartCoroutine( Shutterheight(ShutterClippedSprite, 1.1f, () => {
				return;
				
			}));
			Door_simonSprite.collider.enabled = true;
			Door_simonSprite.SendMessage("flg_on");
			Al_lamp1Sprite.collider.enabled = false;
			Al_lamp2Sprite.collider.enabled = false;
			Al_lamp3Sprite.collider.enabled = false;
			ButtonSprite.collider.enabled = false;
			audio.clip = Successed_se;
			audio.Play();
		}
		else
		{
			Fire1_flg = false;
			Fire2_flg = false;
			Fire3_flg = false;
			Fire1Clear_flg = false;
			Fire2Clear_flg = false;
			Fire3Clear_flg = false;
			
			Al_lamp1Sprite.collider.enabled = true;
			Al_lamp2Sprite.collider.enabled = true;
			Al_lamp3Sprite.collider.enabled = true;
			Fire1.particleSystem.Stop();
			Fire2.particleSystem.Stop();
			Fire3.particleSystem.Stop();
			
			Fire1_cnt = 0;
			Fire2_cnt = 0;
			Fire3_cnt = 0;


			audio.clip = Filed_se;
			audio.Play();
		}
	}



	void Buttonopen()
	{
		// One counted press per lamp is enough here; the button collider turns on only when the
		// 1.5 second tween completes, so it can't be pressed mid-slide.
		if(Fire1_flg == true && Fire2_flg == true && Fire3_flg == true)
		{
			Go.to (Button_boardSprite.transform, 1.5f, new GoTweenConfig().position(new Vector3(214f, 450f, -2f), false)
				.onComplete(delegate(AbstractGoTween c){
				
				ButtonSprite.collider.enabled = true;
				
			}));
			// Nothing here clears Board_open_se_flg, so the sound plays only on the first opening.
			if(Board_open_se_flg == false)
			{
				audio.clip = Board_open_se;
				audio.Play();
				Board_open_se_flg = true;
			}
		}
	}
	void Simon_flg_on()
	{
		
		Simon_flg = true;
		
		
		// Each edge is projected alone, x from a point with only x set and y from one with only y
		// set, then truncated to whole pixels. If left maps to 100.7 and right to 250.2, width is
		// 250 - 100 = 150. The top is lowered 60 world units before projecting.
		int left1=(int)Camera.main.WorldToScreenPoint(new Vector3(Simon_green.renderer.bounds.min.x,0,0)).x;
		int bottom1=(int)Camera.main.WorldToScreenPoint(new Vector3(0,Simon_green.renderer.bounds.min.y,0)).y;
		int right1=(int)Camera.main.WorldToScreenPoint(new Vector3(Simon_green.renderer.bounds.max.x,0,0)).x;
		int top1=(int)Camera.main.WorldToScreenPoint(new Vector3(0,Simon_green.renderer.bounds.max.y - 60 ,0)).y;
		
		int width1 = right1 - left1;
		int height1 = top1 - bottom1;
		
		
		// The rect starts at the bottom edge and reaches up to the lowered top.
		rect1 = new Rect(left1,bottom1,width1,height1);
		
		
		
		
		
		int left2=(int)Camera.main.WorldToScreenPoint(new Vector3(Simon_red.renderer.bounds.min.x,0,0)).x;
		int bottom2=(int)Camera.main.WorldToScreenPoint(new Vector3(0,Simon_red.renderer.bounds.min.y,0)).y;
		int right2=(int)Camera.main.WorldToScreenPoint(new Vector3(Simon_red.renderer.bounds.max.x,0,0)).x;
		int top2=(int)Camera.main.WorldToScreenPoint(new Vector3(0,Simon_red.renderer.bounds.max.y - 60 ,0)).y;
		
		int width2 = right2 - left2;
		int height2 = top2 - bottom2;
		
		
		rect2 = new Rect(left2,bottom2,width2,height2);
		
		
		
		
		
		int left3=(int)Camera.main.WorldToScreenPoint(new Vector3(Simon_blue.renderer.bounds.min.x,0,0)).x;
		int bottom3=(int)Camera.main.WorldToScreenPoint(new Vector3(0,Simon_blue.renderer.bounds.min.y,0)).y;
		int right3=(int)Camera.main.WorldToScreenPoint(new Vector3(Simon_blue.renderer.bounds.max.x,0,0)).x;
		int top3=(int)Camera.main.WorldToScreenPoint(new Vector3(0,Simon_blue.renderer.bounds.max.y - 60 ,0)).y;
		
		int width3 = right3 - left3;
		int height3 = top3 - bottom3;
		
		
		rect3 = new Rect(left3,bottom3,width3,height3);
		
		
		
		
		
		
		Debug.Log(rect1);
		Debug.Log(rect2);
		Debug.Log(rect3);
	}
	
	void Simon_flg_off()
	{
		Simon_flg = false;
	}

	void Red_flg_on()
	{
		Simon_red_flg = true;
	}

	void Red_flg_off()
	{
		Simon_red_flg = false;
	}

	void Blue_flg_on()
	{
		Simon_blue_flg = true;
	}

	void Blue_flg_off()
	{
		Simon_blue_flg = false;
	}

	void Green_flg_off()
	{
		Simon_green_flg = false;
	}
	
	/// <summary>
	/// Sets the clip rect's y to elapsed real seconds each frame, without the halving used in
	/// Fadein, until it reaches sec; with 1.1 it ends at the first value at or above 1.1.
	/// </summary>
	public IEnumerator Shutterheight( tk2dClippedSprite sprite , float sec ,System.Action cb ) {
		
		float aTime = 0;
		while ( aTime < sec ) {
			
			aTime += Time.deltaTime;
			sprite.ClipRect = new Rect(0, aTime, 1, 1);
			
			yield return 0;
      	}
		
		if( cb != null ) cb();
		
		yield return 0;
    }
}}
