/*
 * Collects the state of six code buttons and relays the bone selection for a door puzzle. Each
 * button reports through Clear1 to Clear6 or Not_clear1 to Not_clear6, which only set or clear the
 * matching flag. Enter_btn acts only when all six flags are true: it sends ClearState(true) to
 * Door, swaps the switch and bone sprites for their lowered and dropped versions, and fades in the
 * hint. Bone_up_on and Bone_up_off are passed unchanged to the Bone_up object.
 */
using UnityEngine;
using System.Collections;

namespace scool.men19
{
	public class Manager : MonoBehaviour {

		//骨のゲームオブジェクトを指定
		public tk2dSprite BoneSprite;
		//立てる前の骨画像を指定
		public GameObject Bone_up;
		//扉のオブジェクトを指定
		public GameObject Door;

		//最初に置いてあるスイッチ
		public tk2dSprite Switch_sSprite;
		//レバーを下げた状態のスイッチ
		public tk2dSprite Switch_left_downSprite;
		public tk2dSprite Switch_right_downSprite;
		//ボーンドロップ前の骨
		public tk2dSprite Bone_sSprite;
		//ボーンドロップ
		public tk2dSprite Bone_drop_downSprite;
		//消えたヒント
		public tk2dSprite Hint_st19Sprite;
		//ドロップが落ちたときのSE
		public AudioClip Doordrop_se;

		//ボタンが全てクリアしたときのフラグ
		public bool Clear1_flg;
		public bool Clear2_flg;
		public bool Clear3_flg;
		public bool Clear4_flg;
		public bool Clear5_flg;
		public bool Clear6_flg;



		// Use this for initialization
		void Start () {

		}
	
		// Update is called once per frame
		void Update () {
		
		}
	


		void Bone_up_on(){

			Bone_up.SendMessage("Bone_up_on");

		}

		void Bone_up_off(){

			Bone_up.SendMessage("Bone_up_off");



		}

		/// <summary>
		/// The flags start false, so Enter_btn fails until every button has reported Clear since
		/// its last Not_clear.
		/// </summary>
		void Clear1(){

			//3番が正解のフラグ
			Clear1_flg = true;

		}

		void Clear2(){

			//1番が正解のフラグ
			Clear2_flg = true;

		}

		void Clear3(){

			//2番が正解のフラグ
			Clear3_flg = true;

		}

		void Clear4(){

			//1番が正解のフラグ
			Clear4_flg = true;

		}

		void Clear5(){

			//2番が正解のフラグ
			Clear5_flg = true;

		}

		void Clear6(){

			//3番が正解のフラグ
			Clear6_flg = true;

		}

		void Not_clear1(){

			//違っていたらフラグなし
			Clear1_flg = false;
			
		}

		void Not_clear2(){
			
			//違っていたらフラグなし
			Clear2_flg = false;
			
		}

		void Not_clear3(){
			
			//違っていたらフラグなし
			Clear3_flg = false;
			
		}

		void Not_clear4(){
			
			//違っていたらフラグなし
			Clear4_flg = false;
			
		}

		void Not_clear5(){
			
			//違っていたらフラグなし
			Clear5_flg = false;
			
		}

		void Not_clear6(){
			
			//違っていたらフラグなし
			Clear6_flg = false;
			
		}

		void Enter_btn(){

				//すべてtrueだったら扉をクリアにし、スイッチと骨の表示を切り替える
				if (Clear1_flg==true && Clear2_flg==true && Clear3_flg==true
		    && Clear4_flg==true && Clear5_flg==true && Clear6_flg==true) {

						//扉をクリア指定する
						Door.SendMessage ("ClearState", true);



						//最初のスイッチを非表示にして
						Switch_sSprite.renderer.enabled = false;

						//スイッチのコライダーを外す
						Switch_sSprite.collider.enabled = false;

						//レバーを下げたスイッチを表示し
						Switch_left_downSprite.renderer.enabled = true;

						//レバーを下げたスイッチを表示し
						Switch_right_downSprite.renderer.enabled = true;

						//立っている骨を非表示にして
						Bone_sSprite.renderer.enabled = false;

						//骨のコライダーを外す
						Bone_sSprite.collider.enabled = false;
			
						//ボーンドロップを表示する
						Bone_drop_downSprite.renderer.enabled = true;

						//骨を見えなくする
						BoneSprite.renderer.enabled = false;

		    			//ヒントの消えたテレビの画像のアルファを変更
		   				StartCoroutine(this.GoAlpha255(this.Hint_st19Sprite,1,()=>{}));
				}
		}



		//フェードアウトするコルーチン
		public System.Collections.IEnumerator GoAlpha0(tk2dSprite sprite,float sec,System.Action cb){
			
			float aTime=0;
			while(aTime<sec){
				aTime+=Time.deltaTime/2;
				// Alpha is sec minus the elapsed time, so it starts at 1 only when sec is 1.
				sprite.color=new Color(sprite.color.r,sprite.color.g,sprite.color.b,(sec-aTime));
				yield return 0;
			}
			
			if(cb!=null){
				cb();
			}
			yield return 0;
		}
		
		public System.Collections.IEnumerator GoAlpha255(tk2dSprite sprite,float sec,System.Action cb){
			
			float aTime=0;
			while(aTime<sec){
				// Time advances at half speed, so with the sec of 1 that Enter_btn passes, the
				// fade takes about 2 seconds; at 60 frames per second, alpha rises by about 0.008
				// per frame.
				aTime+=Time.deltaTime/2;
				sprite.color=new Color(sprite.color.r,sprite.color.g,sprite.color.b,(aTime/sec));
				yield return 0;
			}
			
			// The callback runs once after the loop; Enter_btn passes an empty one.
			if(cb!=null){
				cb();
			}
			yield return 0;
		}

	}
}
