/*
 * Picks up the bone item on the first tap and afterwards toggles its selection. The first tap
 * moves the bone, rotated and shrunk, into the item bar. Later taps raise or lower ItemFocus and
 * send Manager Bone_up_on or Bone_up_off, which Manager relays to Bone_up.
 */
using UnityEngine;

namespace scool.men19
{
	public class Bone_get : MonoBehaviour {

		//アイテムフォーカスのゲームオブジェクト判定を指定
		public GameObject ItemFocus;

		//扉オブジェクトの判定を設定→使用エリア
		public GameObject Door;

		//マネージャーのオブジェクト
		public GameObject Manager;

		//上記3つゲームオブジェクト判定で条件指定

		//鍵を取っているか
		bool KeyGet;

		//アイテムの選択状態
		bool FocusState;
	

		//SEの設定
		public AudioClip ItemGet;
		public AudioClip ItemUse;



		// Use this for initialization
		void Start () {
		
		}
	
		//ゲームオブジェクトタップしたら鍵を取る
		void OnMouseDown(){

				if (KeyGet == false) {


					KeyGet = true;
				
					//アイテムのゲット音を鳴らす
					audio.clip = ItemGet;
					audio.Play();
				
					//鍵を取ると机上の鍵画像を移動
					transform.position = new Vector3 (274, 120, -11);
					transform.eulerAngles = new Vector3 (1, 1, 45);
					transform.localScale = new Vector3 (0.4f, 0.4f, -11);


					}else if (KeyGet == true) {




					//アイテムを選択して使うと上にスライドされて上がる
					if (FocusState == false) {

						ItemFocus.transform.position = new Vector3 (273, 114, -11);

						FocusState = true;

						Manager.SendMessage("Bone_up_on");


					} else {

						//選択状態を解除すると下にスライドされて元に戻る
						ItemFocus.transform.position = new Vector3 (273, 114, 0);

						FocusState = false;

						Manager.SendMessage("Bone_up_off");

					}

					//クリックしたときアイテム選択音を鳴らす
					audio.clip = ItemUse;
					audio.Play ();
				}
			
		}

		//扉に設定していたアイテムを外す
		void Bone_key_get_off(){

			// Bone_set calls this by SendMessage once the bone is placed; it clears KeyGet and
			// lowers the focus marker.
			KeyGet = false;

			ItemFocus.transform.position = new Vector3 (273, 114, 0);

		}
	}
}
