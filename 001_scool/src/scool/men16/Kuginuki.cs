using UnityEngine;

//***場所:2
//***クギ
//***クギ刺さってる左
//***クギ刺さってる右
//***かぎ右の穴（）
//***かぎ左の穴（）
//***クギ抜く
namespace scool.men16{
/// <summary>
/// Nail puller item. The first click picks it up; later clicks toggle focus, and the nails are
/// clickable only while it is in focus.
/// </summary>
public class Kuginuki : MonoBehaviour {

        //Itemを保持して使っている状態にする
        public GameObject
			ItemFocus;
		public GameObject
			Door;
		private bool KeyGet;
		private bool FocusState;
		//音
		public AudioClip ItemGet;
		public AudioClip ItemUse;
        public tk2dSprite Kugi1Sprite;
        public tk2dSprite Kugi2Sprite;
        public tk2dSprite Kugi3Sprite;
        public tk2dSprite Kugi4Sprite;
        

		
		void Start()
		{
		}

		//クリックした瞬間に拾ったりフォーカスにしたり
		void OnMouseDown()
		{
			//取って無い時は拾う
			if(KeyGet == false)
			{
				// A pickup click only plays the sound and does not focus, so focusing takes a
				// second click.
				KeyGet = true;
				
				//効果音
				audio.clip=ItemGet;
				audio.Play();
            }
                else
                {
                    //なんか使う
                    if(FocusState == false)
                    {
                        //フォーカスしてる状態にする
                        ItemFocus.transform.position = new Vector3(273.0f, 114f, -11f);
                        // The focus flag and the nail colliders change together, so nails
                        // respond only while the item is held. A pulled nail has begun to fade
                        // out, so only the nails still fully shown turn back on.
                        FocusState = true;
                        Kugi1Sprite.collider.enabled=Kugi1Sprite.color.a==1f;
                        Kugi2Sprite.collider.enabled=Kugi2Sprite.color.a==1f;
                        Kugi3Sprite.collider.enabled=Kugi3Sprite.color.a==1f;
                        Kugi4Sprite.collider.enabled=Kugi4Sprite.color.a==1f;
                    }
                    //フォーカスしてる時は解除
                    else
                    {
                        // Moves the focus marker to z 0 and turns the nails off again.
                        ItemFocus.transform.position = new Vector3(273.0f, 114f, 0f);
                        FocusState = false;
                        Kugi1Sprite.collider.enabled=false;
                        Kugi2Sprite.collider.enabled=false;
                        Kugi3Sprite.collider.enabled=false;
                        Kugi4Sprite.collider.enabled=false;
                    }

                    //効果音
                    audio.clip=ItemUse;
                    audio.Play();
                }
			}

		//外から呼び出される換え用メソッド
		void Kuginuki_get()
		{
			// Pickup happens once; a later call does nothing, whether the item was taken by this
			// or by a click.
			if(KeyGet == false )
			{
				KeyGet = true;
				
				//見えるようにする
				audio.clip=ItemGet;
				audio.Play();
   				// The renderer is turned on here only, so an item got from outside becomes visible
   				// in the item slot.
   				renderer.enabled = true;
   				transform.position = new Vector3(274f, 120f, -11f);
   				transform.eulerAngles = new Vector3(1f, 1f, 0f);
   				transform.localScale = new Vector3(0.4f, 0.4f, -11f);
			}
		}
	}
}
