/*
 * Clicking the Itasita_L sprite works once Manager has counted two nail reports and enabled its
 * collider. The click fades that sprite and its two nail holes, turns off its own and both nails'
 * colliders, tells Manager to hide ItasitaSprite and plays a sound. GoAlpha0 and GoAlpha255 are
 * per-frame fade coroutines.
 */
using UnityEngine;
using System;
using System.Collections;

//***場所:2
//***クギ
//***クギ刺さってる左
//***クギ刺さってる右
//***かぎ右の穴
//***かぎ左の穴
//***クギ抜く
namespace scool.men16{
public class Itasita_L : MonoBehaviour {
		public tk2dSprite Itasita_LSprite;
		public tk2dSprite Kugiana1Sprite;
		public tk2dSprite Kugiana2Sprite;
		public tk2dSprite Kugi1Sprite;
		public tk2dSprite Kugi2Sprite;
		public GameObject Manager;

		//音
		public AudioClip Ita_se;
		
		void OnMouseDown()
		{
			StartCoroutine(GoAlpha0(Itasita_LSprite,0.8f,()=>{//sprite消す
			                           }));
		

			// The collider goes off at once, while the fade is still running, so a second click
			// cannot resend the message or replay the sound.
			Itasita_LSprite.collider.enabled=false;//コライダー消す

			StartCoroutine(GoAlpha0(Kugiana1Sprite,0.8f,()=>{//クギ穴消す
			                           }));
			
			StartCoroutine(GoAlpha0(Kugiana2Sprite,0.8f,()=>{//クギ穴消す
			                           }));
			// The nails stay unclickable even if Kuginuki is focused again.
			Kugi1Sprite.collider.enabled=false;//コライダー消す
			Kugi2Sprite.collider.enabled=false;//コライダー消す
			
			Manager.SendMessage("ItasitaSprite_off");

			//音
			audio.clip=Ita_se;
			audio.Play();
		}
		
		//イテレータ alpha 0 になるまで走らせる
		public IEnumerator GoAlpha0(tk2dSprite sprite,float sec,System.Action cb){
			float aTime=0;
			while (aTime < sec) {
				
				// Only half the frame time is added. With sec 0.8, alpha falls from 0.8 toward 0
				// over about 1.6 seconds.
				aTime += Time.deltaTime / 2;
				
				//設定にアプローチできる
				sprite.color=new Color(sprite.color.r,sprite.color.g,sprite.color.b,sec-aTime);
				
				yield return 0;
			}
			if(cb!=null)cb();
			
			yield return 0;
		} 
		
		//イテレータ alpha 1 になるまで走らせる
		public IEnumerator GoAlpha255(tk2dSprite sprite,float sec,System.Action cb){
			float aTime=0;
			while (aTime < sec) {
				
				aTime += Time.deltaTime / 2;
				
				// Alpha rises from 0 to 1 over twice sec seconds.
				sprite.color=new Color(sprite.color.r,sprite.color.g,sprite.color.b,aTime/sec);

				yield return 0;
			}
			if(cb!=null)cb();
			
			yield return 0;
		} 
	}
}
