/*
 * Each tap opens the slot close-up by moving Bone_up_returnSprite to 320,240. Once
 * Bone_position_flg has set Bone_flg, the tap also brings BoneSprite to 360,492 at z -11.
 */
using UnityEngine;

namespace scool.men19
{
	public class Bone_up : MonoBehaviour {

		public tk2dSprite Bone_up_returnSprite;
		public tk2dSprite BoneSprite;

		public bool Bone_flg;

		// Use this for initialization
		void Start () {

		}
	
		// Update is called once per frame
		void Update () {
		
		}

		//要は扉の前にあるすろっとの存在
		void OnMouseDown(){

				if (Bone_flg == false) {

						Bone_up_returnSprite.transform.position = new Vector3(320,240,-5);

				} else if (Bone_flg == true) {

						Bone_up_returnSprite.transform.position = new Vector3(320, 240, -5);

						//骨画像をフォーカスした状態にする
						BoneSprite.transform.position = new Vector3 (360, 492, -11);
				}
		}

		void Bone_position_flg(){

			Bone_flg = true;

		}
	}
}
