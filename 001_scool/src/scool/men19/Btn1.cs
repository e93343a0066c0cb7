using UnityEngine;

namespace scool.men19
{
	/// <summary>
	/// Three-state dial, shown on its first tap. The correct state for this dial is 3.
	/// </summary>
	public class Btn1 : MonoBehaviour {

		public tk2dSprite BtnSprite;//スプライトを押したとき指定したいのでpublicで指定
		public int Btn_cnt;//ボタンを押した回数を記録
		public GameObject Manager;

		public bool renderer_flg = false;//ボタンのスプライトを表示させるための判定フラグ

		// Use this for initialization
		void Start () {
		
			//ボタンを押した回数リセット
			Btn_cnt = 1;

		}
	
		// Update is called once per frame
		void Update () {
		
		}


		/// <summary>
		/// The first tap only makes it visible and leaves the count at 1. The manager is told the
		/// result after every tap.
		/// </summary>
		void MouseDown(){


			if (renderer_flg == false) {

					renderer.enabled = true;
					renderer_flg = true;


			} else if (renderer_flg == true) {

					// Cycles the count 1, 2, 3, 1; the sprite name follows it as Btn_1 to Btn_3.
					if (Btn_cnt <= 2) {

							Btn_cnt ++;

							BtnSprite.SetSprite ("Btn_" + Btn_cnt);

					} else if (Btn_cnt == 3) {

							Btn_cnt = 1;
			
							BtnSprite.SetSprite ("Btn_" + Btn_cnt);
					}

			}

			if (Btn_cnt == 3) {//Btn_cnt == 3

					Manager.SendMessage ("Clear1");//ボタン3がクリアしたフラグを立てる

			} else {//Btn_cnt != 3

					Manager.SendMessage ("Not_clear1");//フラグなしにする
			}

		}

	}
}
