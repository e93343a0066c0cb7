/*
 * Drives the box view: clicking this return button hides it and re-enables the square and triangle
 * shapes and both small memos. Clear_on1 to Clear_on3 each wait 0.2 s, play Clear_bgm and set
 * their own flag; when all three are set, Door gets ClearState true and Box_sSprite gets
 * Clear_collider_off. Clear_off1 to Clear_off3 each drop one flag and send the opposite pair of
 * messages at once, with no delay or sound.
 */
using UnityEngine;
using System;
using System.Collections;

namespace scool.men13
{
	public class Return_box_up : MonoBehaviour
	{

		public tk2dSprite ReturnSprite;
		public AudioClip Box_up_bgm;
		public AudioClip Clear_bgm;
		
		public tk2dSprite Memo_left_s;
		public tk2dSprite Memo_right_s;
		
		public tk2dSprite Circle_falseSprite;
		public tk2dSprite Square_falseSprite;
		public tk2dSprite Triangle_falseSprite;

		public GameObject Box_sSprite;
		
		public GameObject Door;
		
		public bool Clear1_flg;
		public bool Clear2_flg;
		public bool Clear3_flg;
		
		void OnMouseDown()
		{
			this.transform.position = new Vector3(-550,230, 10f);
			collider.enabled = false;
			
			// Circle_falseSprite's collider is left unchanged here.
			Square_falseSprite.collider.enabled = true;
			Triangle_falseSprite.collider.enabled = true;
			
			Memo_left_s.collider.enabled = true;
			Memo_right_s.collider.enabled = true;
		}
		
		IEnumerator Clear_on1()
		{
			yield return new WaitForSeconds(0.2f);
			
			audio.clip = Clear_bgm;
			audio.Play();
			
			Clear1_flg = true;
			
			// Each Clear_onN sets only its own flag, so the door opens on the third distinct one;
			// running Clear_on1 twice adds nothing.
			if(Clear1_flg && Clear2_flg && Clear3_flg)
			{
			Door.SendMessage("ClearState",true);
			
			Box_sSprite.SendMessage("Clear_collider_off");
			}
		}
		
		IEnumerator Clear_on2()
		{
			yield return new WaitForSeconds(0.2f);
			
			audio.clip = Clear_bgm;
			audio.Play();
			
			Clear2_flg = true;
			
			if(Clear1_flg && Clear2_flg && Clear3_flg)
			{
			Door.SendMessage("ClearState",true);
			
			Box_sSprite.SendMessage("Clear_collider_off");
			}
		}
		
		IEnumerator Clear_on3()
		{
			yield return new WaitForSeconds(0.2f);
			
			audio.clip = Clear_bgm;
			audio.Play();
			
			Clear3_flg = true;
			
			if(Clear1_flg && Clear2_flg && Clear3_flg)
			{
			Door.SendMessage("ClearState",true);
			
			Box_sSprite.SendMessage("Clear_collider_off");
			}
		}
		
		/// <summary>
		/// Any single off call closes Door and restores Box_sSprite's colliders even while the
		/// other two flags stay set; a later Clear_onN for this index re-checks all three.
		/// </summary>
		void Clear_off1()
		{
			Clear1_flg = false;
			Door.SendMessage("ClearState",false);
			
			Box_sSprite.SendMessage("Not_clear_collider_on");
		}
		
		void Clear_off2()
		{
			Clear2_flg = false;
			Door.SendMessage("ClearState",false);
			
			Box_sSprite.SendMessage("Not_clear_collider_on");
		}
		
		void Clear_off3()
		{
			Clear3_flg = false;
			Door.SendMessage("ClearState",false);
			
			Box_sSprite.SendMessage("Not_clear_collider_on");
		}
		
		/// <summary>
		/// Same delayed Clear_bgm as the Clear_onN coroutines, but no flag or message changes.
		/// </summary>
		IEnumerator Not_clear()
		{
			yield return new WaitForSeconds(0.2f);
							
			audio.clip = Clear_bgm;
			audio.Play();
		}

		
		//クロージャを受け取ったコルーチン
		public IEnumerator GoAlpha0(tk2dSprite sprite, float sec, Action cb) {

	float aTime = 0f;

	// Process coroutine
	while (aTime < sec) {

		// update animation time
		aTime += Time.deltaTime / 2f;

		// set color of sprite with alpha value
		sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, sec - aTime);

		// wait for next frame
		yield return 0;
	}

	// invoke callback method
	if (cb != null) cb();

	yield return 0;
}

public IEnumerator GoAlpha255(tk2dSprite sprite, float sec, Action cb) {

	// aTime grows by half of deltaTime, so alpha aTime/sec reaches 1 after about 2 × sec seconds.
	float aTime = 0f;

	// Process coroutine
	while (aTime < sec) {

		// update animation time
		aTime += Time.deltaTime / 2f;
		// set color of sprite with alpha value
		sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, aTime/sec);

		// wait for next frame
		yield return 0;
	}

	// invoke callback method
	if (cb != null) cb();

	yield return 0;
}

     /// <summary>
     /// Nothing starts this 100 s wait.
     /// </summary>
     IEnumerator Wait()
	{
    	yield return new WaitForSeconds(100);
	}


	}
}
