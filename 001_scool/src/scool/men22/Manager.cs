/*
 * Drives a scene of a tilt-moved light circle, a projector, a question paper and a ten-button
 * panel that opens the door. Other objects call its methods by message name. Black_Light_on and
 * Black_Light_off show and hide the projector scene. While Circle_move_flg is set, Update moves
 * Circle from the accelerometer. The Btn handlers and EnterMouseDown check the panel code. Flags
 * such as Projecter_flg and Q_paper_get_flg persist across calls and decide which branch each
 * message takes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
 
namespace scool.men22
{
public class Manager : MonoBehaviour 
{
	public tk2dSprite Black_LightSprite, Projecter_onSprite, Projecter_offSprite;
	public tk2dSprite Light_circleSprite, LightSprite, Light_switchSprite, Plo_btnSprite;
	public tk2dSprite Switch_up_bgSprite;
	/// <summary>
	/// ButtonSprite needs at least five entries, because Black_Light_on lights indices 0–4.
	/// BtnSprite needs at least eleven, because the panel handlers use indices 1–10.
	/// </summary>
	public tk2dSprite[] ButtonSprite, BtnSprite;
	public GameObject Q_paper_upSprite, Q_paper_s;
	public GameObject Mask, Circle;
	public GameObject Hint_no;
	public bool Projecter_flg;
	public bool Circle_move_flg;
	public bool Q_paper_get_flg;
	public int Button_cnt;
	/// <summary>
	/// x_move and y_move are velocities kept between frames and never reset in the tilt dead zone,
	/// so a new tilt starts from the old speed.
	/// </summary>
	public float Force_x, Force_y, x_move, y_move;
	public bool No1_flg, No2_flg, No3_flg, No4_flg, No5_flg, No6_flg, No7_flg, No8_flg, No9_flg, No10_flg;
	/// <summary>
	/// No_cnt counts pressed buttons other than 3 and 8, whose handlers leave it alone.
	/// </summary>
	public int No_cnt;
	public GameObject Door;
	public tk2dSprite Door_btnSprite;
 	public AudioClip Projecter_on_se, Projecter_se, Enter_false_se;
   
	void Start ()//初
	{

		
	}
	
	// Update is called once per frame
	void Update ()
	{

		if(Circle_move_flg)
		{
			// Reads the first acceleration event of the frame; a frame without one keeps the last
			// reading.
			if(Input.accelerationEventCount > 0)
			{
				Force_x = Input.GetAccelerationEvent(0).acceleration.x;
				Force_y = Input.GetAccelerationEvent(0).acceleration.y;
			}
			
			// Tilting right turns velocity v into (v+1)/1.2 each frame, e.g. 0 → 0.83 → 1.53,
			// approaching 5 per frame. A step can pass 580, and the next such frame snaps x back
			// to 580.
			if(Force_x > 0.4)
			{
				if(Circle.transform.position.x <= 580f)
				{
					x_move ++;
					x_move = x_move / 1.20f;
					Circle.transform.position = new Vector3(Circle.transform.position.x + x_move, Circle.transform.position.y ,0);
				}

				else if(Circle.transform.position.x >= 580f)
				{
					Circle.transform.position = new Vector3(580,Circle.transform.position.y ,0);
				}
			}
			
			// Leftward tilt works the same way toward -5, clamped at 60. A rightward speed first
			// decays, e.g. 5 → 3.33 → 1.94.
			if(Force_x < -0.4)
			{
				if(Circle.transform.position.x >= 60f)
				{
					x_move --;
					x_move = x_move / 1.20f;
					
					Circle.transform.position = new Vector3(Circle.transform.position.x + x_move,Circle.transform.position.y ,0);
				}

				else if(Circle.transform.position.x <= 60f)
				{
					Circle.transform.position = new Vector3(60f ,Circle.transform.position.y ,0);
				}
			}

			// Up needs y above 0.2 but down needs y below -0.6, with y clamped to 240–740 the same
			// way.
			if(Force_y > 0.2)
			{
				if (Circle.transform.position.y <= 740f)
				{
					y_move ++;
					y_move = y_move / 1.20f;
					
					Circle.transform.position = new Vector3(Circle.transform.position.x,Circle.transform.position.y + y_move,0);
				}

				else if(Circle.transform.position.y >= 740f)
				{
					Circle.transform.position = new Vector3(Circle.transform.position.x ,740f,0);
				}
			}
			
			if(Force_y < -0.6)
			{
				if(Circle.transform.position.y >= 240f)
				{
					y_move --;
					y_move = y_move / 1.20f;
					
					Circle.transform.position = new Vector3(Circle.transform.position.x,Circle.transform.position.y + y_move,0);
				}
				
				else if(Circle.transform.position.y <= 240f)
				{
					Circle.transform.position = new Vector3(Circle.transform.position.x ,240f,0);
				}
			}

			// Once the paper is taken, this check stops and the collider keeps whatever state
			// Q_paper_get left.
			if(!Q_paper_get_flg)
			{
				// The paper is clickable only where the x band 493–560 and the y band 400–480
				// overlap.
				if(Circle.transform.position.x >= 493 && Circle.transform.position.x <= 560 && Circle.transform.position.y <= 480 && Circle.transform.position.y >= 400)
				{
					Q_paper_s.collider.enabled = true;
				}
				
				else
				{
					Q_paper_s.collider.enabled = false;
				}
			}
		}


	}

	/// <summary>
	/// Enables the collider after pickup, since Update no longer controls it.
	/// </summary>
	void Q_paper_get()
	{
		Q_paper_get_flg = true;
		Q_paper_s.collider.enabled = true;
	}

	/// <summary>
	/// Each call lights the next indicator: both branches light ButtonSprite[n] and leave
	/// Button_cnt at n+1. The fifth call lights index 4 and reaches 5, so the projector starts in
	/// that same call.
	/// </summary>
	IEnumerator Black_Light_on()
	{
		Black_LightSprite.transform.position = new Vector3(330f, 501.7562f, -7); 
		
		if(Button_cnt == 0)
		{
			ButtonSprite[Button_cnt].SetSprite("green_light");
			Button_cnt ++;
		}
		
		else if(Button_cnt < 5)
		{
			Button_cnt ++;
			
			ButtonSprite[Button_cnt - 1].SetSprite("green_light");
		}
		
		// Button_cnt stops at 5, so every later call runs one of the projector branches.
		if(Button_cnt == 5)
		{
			// On first activation, the light switch ignores clicks during the one-second start-up
			// sound, then the loop sound starts and the circle moves at once.
			if(!Projecter_flg)
			{
				audio.clip = Projecter_on_se;
				audio.Play();
				Light_switchSprite.collider.enabled = false;
				yield return new WaitForSeconds(1);
				Light_switchSprite.collider.enabled = true;
				audio.clip = Projecter_se;
				audio.loop = true;
				audio.Play();
				Projecter_offSprite.renderer.enabled = false;
				Projecter_onSprite.renderer.enabled = true;
				Light_circleSprite.renderer.enabled = true;
				Plo_btnSprite.renderer.enabled = true;
				Mask.renderer.enabled = true;
				LightSprite.renderer.enabled = true;
				Hint_no.transform.position = new Vector3(330,480,-1); 
				
				if(!Q_paper_get_flg)
				{
					Q_paper_s.transform.position = new Vector3(532.2914f, 447.8931f, -1);
				}
				Projecter_flg = true;
				
				Circle_move_flg = true;
			}
			
			else if(Projecter_flg)
			{

				// Later activations restore the same visuals without touching Plo_btnSprite, and
				// circle movement waits one second.
				Projecter_offSprite.renderer.enabled = false;
				Projecter_onSprite.renderer.enabled = true;
				Light_circleSprite.renderer.enabled = true;
				Projecter_offSprite.renderer.enabled = false;
				Projecter_onSprite.renderer.enabled = true;
				LightSprite.renderer.enabled = true;
				Mask.renderer.enabled = true;
				Hint_no.transform.position = new Vector3(330,480,-1); 
				
				if(!Q_paper_get_flg)
				{
					Q_paper_s.transform.position = new Vector3(532.2914f, 447.8931f, -1);
				}
				audio.clip = Projecter_se;
				audio.loop = true;
				audio.Play();

				yield return new WaitForSeconds(1);
				Circle_move_flg = true;
			}
		}
	}

	/// <summary>
	/// Button_cnt is not reset, so the next Black_Light_on goes straight to a projector branch. If
	/// the projector has run, this also hides the lit scene, pushes hint and paper to z 10, stops
	/// the loop and freezes the circle.
	/// </summary>
	void Black_Light_off()
	{
		Black_LightSprite.transform.position = new Vector3(-1540.504f, 501.7562f, -7); 

		if(Projecter_flg)
		{
			Projecter_offSprite.renderer.enabled = true;
			Projecter_onSprite.renderer.enabled = false;
			Light_circleSprite.renderer.enabled = false;
			Mask.renderer.enabled = false;
			LightSprite.renderer.enabled = false;
			Hint_no.transform.position = new Vector3(330,480,10);
			
			if(!Q_paper_get_flg)
			{
				Q_paper_s.transform.position = new Vector3(532.2914f, 447.8931f, 10);
			}
			audio.clip = Projecter_se;
			audio.loop = false;
			audio.Stop();
			Circle_move_flg = false;
		}
	}

	void Q_paper_up_on()
	{
		Q_paper_upSprite.transform.position = new Vector3(330, 411.0455f, -9); 
		Circle_move_flg = false;
	}

	void Q_paper_up_off()
	{
		Q_paper_upSprite.transform.position = new Vector3(-3860.294f, 411.0455f, -9); 
		// Movement resumes only while the projector's light is on.
		Circle_move_flg = LightSprite.renderer.enabled;
	}

	/// <summary>
	/// Plo_btnSprite moves forward to z -3 with the close-up and back to z -10 when it closes.
	/// </summary>
	void Switch_up_on()
	{
		Switch_up_bgSprite.transform.position = new Vector3(330, 411.0455f, -6); 
		Plo_btnSprite.transform.position = new Vector3(484.2f, 541.7f, -3);
	}

	void Switch_up_off()
	{
		Switch_up_bgSprite.transform.position = new Vector3(-2873.224f, 411.0455f, -6); 
		Plo_btnSprite.transform.position = new Vector3(484.2f, 541.7f, -10);
	}

	/// <summary>
	/// Each toggle also moves No_cnt, so Enter rejects any extra pressed button.
	/// </summary>
	void Btn1MouseDown()
	{
		if(!No1_flg)
		{
			No_cnt ++;
			
			BtnSprite[1].SetSprite("btn_1_on");
			
			No1_flg = true;
		}
		
		else if(No1_flg)
		{
			No_cnt --;
			
			BtnSprite[1].SetSprite("btn_1_off");
			
			No1_flg = false;
		}
	}

	void Btn2MouseDown()
	{
		if(!No2_flg)
		{
			No_cnt ++;
			
			BtnSprite[2].SetSprite("btn_2_on");
			
			No2_flg = true;
		}
		
		else if(No2_flg)
		{
			No_cnt --;
			
			BtnSprite[2].SetSprite("btn_2_off");
			
			No2_flg = false;
		}
	}

	/// <summary>
	/// Buttons 3 and 8 change only their own flags, because Enter checks them by flag rather than
	/// by count.
	/// </summary>
	void Btn3MouseDown()
	{
		if(!No3_flg)
		{
			BtnSprite[3].SetSprite("btn_3_on");
			
			No3_flg = true;
		}
		
		else if(No3_flg)
		{
			BtnSprite[3].SetSprite("btn_3_off");
			
			No3_flg = false;
		}
	}

	void Btn4MouseDown()
	{
		if(!No4_flg)
		{
			No_cnt ++;
			
			BtnSprite[4].SetSprite("btn_4_on");
			
			No4_flg = true;
		}
		
		else if(No4_flg)
		{
			No_cnt --;
			
			BtnSprite[4].SetSprite("btn_4_off");
			
			No4_flg = false;
		}
	}

	void Btn5MouseDown()
	{
		if(!No5_flg)
		{
			No_cnt ++;
			
			BtnSprite[5].SetSprite("btn_5_on");
			
			No5_flg = true;
		}
		
		else if(No5_flg)
		{
			No_cnt --;
			
			BtnSprite[5].SetSprite("btn_5_off");
			
			No5_flg = false;
		}
	}

	void Btn6MouseDown()
	{
		if(!No6_flg)
		{
			No_cnt ++;
			
			BtnSprite[6].SetSprite("btn_6_on");
			
			No6_flg = true;
		}
		
		else if(No6_flg)
		{
			No_cnt --;
			
			BtnSprite[6].SetSprite("btn_6_off");
			
			No6_flg = false;
		}
	}

	void Btn7MouseDown()
	{
		if(!No7_flg)
		{
			No_cnt ++;
			
			BtnSprite[7].SetSprite("btn_7_on");
			
			No7_flg = true;
		}
		
		else if(No7_flg)
		{
			No_cnt --;
			
			BtnSprite[7].SetSprite("btn_7_off");
			
			No7_flg = false;
		}
	}

	void Btn8MouseDown()
	{
		if(!No8_flg)
		{
			BtnSprite[8].SetSprite("btn_8_on");
			
			No8_flg = true;
		}
		
		else if(No8_flg)
		{
			BtnSprite[8].SetSprite("btn_8_off");
			
			No8_flg = false;
		}
	}

	void Btn9MouseDown()
	{
		if(!No9_flg)
		{
			No_cnt ++;
			
			BtnSprite[9].SetSprite("btn_9_on");
			
			No9_flg = true;
		}
		
		else if(No9_flg)
		{
			No_cnt --;
			
			BtnSprite[9].SetSprite("btn_9_off");
			
			No9_flg = false;
		}
	}

	void Btn10MouseDown()
	{
		if(!No10_flg)
		{
			No_cnt ++;
			
			BtnSprite[10].SetSprite("btn_10_on");
			
			No10_flg = true;
		}
		
		else if(No10_flg)
		{
			No_cnt --;
			
			BtnSprite[10].SetSprite("btn_10_off");
			
			No10_flg = false;
		}
	}

	/// <summary>
	/// Enter is accepted only when 3 and 8 are on and No_cnt is 0. For example, 3, 8 and 5 on gives
	/// No_cnt 1 and fails. Success hides and disables the door button and sends ClearState(true) to
	/// Door. Failure plays the error sound after half a second.
	/// </summary>
	IEnumerator EnterMouseDown()
	{
		if(No3_flg && No8_flg && No_cnt == 0)
		{
			Door_btnSprite.collider.enabled = false;
			Door_btnSprite.renderer.enabled = false;
			Door.SendMessage("ClearState",true);
		}
		
		else
		{
			yield return new WaitForSeconds(0.5f);
			audio.clip = Enter_false_se;
			audio.Play();
		}
	}
}
}
