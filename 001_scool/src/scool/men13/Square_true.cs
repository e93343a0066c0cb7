using UnityEngine;
using System;
using System.Collections;

namespace scool.men13
{
	/// <summary>
	/// Drag handler for the square; same press, offset and Drag_flg_off rules as the circle.
	/// </summary>
	public class Square_true : MonoBehaviour {

		private Vector3 screenPoint;
		private Vector3 offset;
		
		public AudioClip Circle_bgm;
		public AudioClip Circle_set_bgm;
		
		public bool Nodrag_flg;
		
		public tk2dSprite Return_btn_btxSprite;
		
		public GameObject Answer;
		
		public GameObject Answer1;
		public GameObject Answer2;
		public GameObject Answer3;
		
		public GameObject Door;
		
		void OnMouseDown(){
		
			//スクリーン座標に変換
			screenPoint = Camera.main.WorldToScreenPoint(transform.position); //オブジェクトの座標
			
			// Offset from the cursor at press time keeps the grab point fixed while dragging.
			offset = transform.position-Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z));
			
			audio.clip = Circle_bgm;
			audio.Play();
			
			Nodrag_flg = true;
    	}

    	void OnMouseDrag(){
		
			if(Nodrag_flg == true)
			{
	     	 // Depth from the press keeps the square on its plane.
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
		/// Half-speed fade; alpha starts at sec, so only sec 1 gives a 1-to-0 fade.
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
/// Fades in over about twice sec seconds.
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
