using UnityEngine;

namespace scool.men19
{
	/// <summary>
	/// Closes the close-up view; once the bone is placed, the bone moves off-screen with it.
	/// </summary>
	public class Bone_up_return : MonoBehaviour {

		public tk2dSprite BoneSprite;

		public bool Bone_flg;

		// Use this for initialization
		void Start () {

		}
	
		// Update is called once per frame
		void Update () {
		
		}

		void OnMouseDown(){

				//骨画像がまだ立っていなかったら認定アイテムの下にスライド
				if (Bone_flg == false) {

						transform.position = new Vector3 (-1426.38f, 247.3182f, -5);

				//骨をクリックして起これる状態にしたら
				} else if (Bone_flg == true) {

						transform.position = new Vector3 (-1426.38f, 247.3182f, -5);

						//骨をフォーカスしている状態にする
						BoneSprite.transform.position = new Vector3(-1384.015f,500,-11);

				}
		}

		//骨をクリックしたときのみそのフラグを立てる
		void Bone_position_flg(){
		
			Bone_flg = true;

		}

	}
}
