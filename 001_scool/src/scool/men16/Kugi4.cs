/*
 * A nail. Clicking it fades its sprite, reports to Manager with Itaue_L_kugi_off, turns off its
 * own collider and plays a sound. After two such reports, Manager makes the Itaue_L sprite
 * clickable.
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
//クギ
namespace scool.men16{
public class Kugi4 : MonoBehaviour {
		//現状変え
		public tk2dSprite KugiSprite;
		
		public GameObject Manager;

		//音
		public AudioClip Kugi_se;
		
		void OnMouseDown()
		{
			// The fade takes alpha below 1, and Kuginuki re-enables a nail sprite's collider only
			// at alpha exactly 1.
			StartCoroutine(GoAlpha0(KugiSprite,0.8f,()=>{//sprite消す
			                           }));

			//kugi（クギ）
			Manager.SendMessage("Itaue_L_kugi_off");
			
			// Without this, another click would report the same nail twice and unlock Itaue_L
			// after a single nail.
			collider.enabled=false;


			//音
			audio.clip=Kugi_se;
			audio.Play();
		}
		
		//イテレータ alpha 0 になるまで走らせる
		public IEnumerator GoAlpha0(tk2dSprite sprite,float sec,System.Action cb){
			float aTime=0;
			while (aTime < sec) {
				
				// Only half the frame time is added, so the fade from 0.8 takes about 1.6 seconds.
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
				
				sprite.color=new Color(sprite.color.r,sprite.color.g,sprite.color.b,aTime/sec);

				yield return 0;
			}
			if(cb!=null)cb();
			
			yield return 0;
		} 
	}
}
