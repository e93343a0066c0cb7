using UnityEngine;
using System;
using System.Collections;

namespace scool.men13
{
	/// <summary>
	/// Drag handler for the circle; a drag only moves it after OnMouseDown has set Nodrag_flg, and
	/// Drag_flg_off, sent from elsewhere, freezes it.
	/// </summary>
	public class Circle_true : MonoBehaviour {

		private Vector3 screenPoint;
		private Vector3 offset;

		public AudioClip Circle_bgm;
		public AudioClip Circle_set_bgm;
		
		public bool Nodrag_flg;
		
		public bool Object_flg;

		
		void OnMouseDown(){
		
			//スクリーン座標に変換
			screenPoint = Camera.main.WorldToScreenPoint(transform.position); //オブジェクトの座標
			
			// Keeps the grab point under the cursor; without this offset the object would jump so
			// its centre sits on the mouse.
			offset = transform.position-Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
			
			audio.clip = Circle_bgm;
			audio.Play();
			
			Nodrag_flg = true;
    	}

    	void OnMouseDrag(){
		
			if(Nodrag_flg == true)
			{
	     	 // Reuses the depth taken at press time so the object stays on its own plane while
	     	 // dragged.
	     	 Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
	      
	     	 Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
	
	      	transform.position = currentPosition;
			}
    	}
		
		
		void OnMouseUp(){ // マウスが離されたとき
		
		}
		
		void Drag_flg_off(){
			
			Nodrag_flg = false;
			
		}
		
		/// <summary>
		/// Time advances at half speed, so sec 0.5 takes about 1 second. Alpha is sec minus
		/// elapsed, so it starts at sec and only equals 1 to 0 when sec is 1.
		/// </summary>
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
/// Fades alpha from 0 towards 1 at half speed; the last frame can overshoot 1 slightly.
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

	}
}
