/*
 * Tracks how many memos are focused and three shape-clear flags, all driven by SendMessage calls
 * from other objects. Memo_cnt_purasu and Memo_cnt_mainasu adjust the count, and reaching exactly
 * 2 moves the top memo into place, fades in the left and right upper memos and enables the memo
 * and box colliders. Update polls every frame and, once Clearflg and all three clear flags are
 * true, disables the shape colliders, plays Clear_se and sends Door ClearState true.
 */
using UnityEngine;
using System;
using System.Collections;

namespace scool.men13
{
	public class Manager : MonoBehaviour
	{
		
		public int Memo_cnt;
		
		public tk2dSprite Memo_upSprite;
		
		public tk2dSprite Box_sSprite;
		
		public tk2dSprite Memo_left_upSprite;
		public tk2dSprite Memo_right_upSprite;
		
		public tk2dSprite CircleSprite;
		public tk2dSprite SquareSprite;
		public tk2dSprite TriangleSprite;
		
		public AudioClip Clear_se;
		
		public AudioClip Memo_up_bgm;
		
		public GameObject Door;
		
		public bool Clear1flg;
		public bool Clear2flg;
		public bool Clear3flg;
		
		public bool Clearflg;
		
		
		void Update()
		{
			// Clearflg is reset after firing, so the sequence runs once each time Clearflg is set
			// true; clearing a shape flag afterwards undoes nothing here.
			if(Clearflg && Clear1flg && Clear2flg && Clear3flg)
			{
				CircleSprite.collider.enabled = false;
				SquareSprite.collider.enabled = false;
				TriangleSprite.collider.enabled = false;
				
					audio.clip = Clear_se;
					audio.Play();
					
					Door.SendMessage("ClearState",true);
					
					Debug.Log (audio.clip);
				
				
				
				Clearflg = false;
			}
		}
		
		
		
		void Memo_cnt_purasu()
		{
			Memo_cnt++;
			// Equality is checked after every increment, so deselecting one memo and reselecting
			// it reruns the whole reveal.
			if(Memo_cnt == 2)
			{
				Memo_upSprite.transform.position = new Vector3(320,230,-20);
				
				StartCoroutine(GoAlpha255(Memo_left_upSprite, 0.5f, () => {}));
				StartCoroutine(GoAlpha255(Memo_right_upSprite, 0.5f, () => {}));
				
				audio.clip = Memo_up_bgm;
				audio.Play();
				
				Memo_upSprite.collider.enabled = true;
				Box_sSprite.collider.enabled = true;
				Debug.Log("2222");
			}
		}
		
		void Memo_cnt_mainasu()
		{
			Memo_cnt--;
			Debug.Log (Memo_cnt);
		}
		
		void Clear1_flg()
		{
			Clear1flg = true;
		}
		
		void Clear2_flg()
		{
			Clear2flg = true;
		}
		
		void Clear3_flg()
		{
			Clear3flg = true;
		}
		
		void Not_Clear1_flg()
		{
			Clear1flg = false;
		}
		
		void Not_Clear2_flg()
		{
			Clear2flg = false;
		}
		
		void Not_Clear3_flg()
		{
			Clear3flg = false;
		}
		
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

/// <summary>
/// aTime advances by half of deltaTime, so a fade lasts about 2 × sec: the 0.5 used above takes
/// roughly 1 s.
/// </summary>
public IEnumerator GoAlpha255(tk2dSprite sprite, float sec, Action cb) {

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



IEnumerator Wait() {

    	yield return new WaitForSeconds(5);
	
}
		
	}
}
