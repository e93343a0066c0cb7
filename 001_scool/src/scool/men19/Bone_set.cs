/*
 * Places the bone in the door slot, but only while the bone item is selected. Born_set_flg follows
 * Bone_up_on and Bone_up_off, which Manager relays from Bone_get's selection toggle.
 */
using UnityEngine;

namespace scool.men19
{
	public class Bone_set : MonoBehaviour {

		//条件
		public bool Born_set_flg;

		//クリック前後の骨の状態
		public tk2dSprite BoneSprite;
		public tk2dSprite Bone_up_returnSprite;
		public tk2dSprite Bone_sSprite;
		public tk2dSprite Bone_s_boneSprite;

		//骨を入れたときの音
		public AudioClip Bone_set_se;

		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
		}

		//骨を取り付けたときに骨の位置関連を一緒に変える
		void OnMouseDown(){

				// Placement disables this collider and the bone's, so it runs once.
				// Bone_up_returnSprite and Bone_sSprite then receive Bone_position_flg so their
				// views include the bone.
				if (Born_set_flg == true) {


					BoneSprite.transform.position = new Vector3 (360, 492,-11);
					BoneSprite.transform.eulerAngles = new Vector3(1,1,0);
					BoneSprite.transform.localScale = new Vector3(0.5f,0.5f,1);
					BoneSprite.collider.enabled = false;

					collider.enabled = false;
				
					BoneSprite.SendMessage("Bone_key_get_off");
					Bone_up_returnSprite.SendMessage ("Bone_position_flg");
				
					Bone_sSprite.SendMessage ("Bone_position_flg");
				
					Bone_s_boneSprite.renderer.enabled = true;

					//骨を立てたときの音を鳴らす
					audio.clip = Bone_set_se;
					audio.Play();
				}

		}

		//骨画像を立てたときにそのフラグを立てる
		void Bone_up_on(){

			Born_set_flg = true;
		
		}

		void Bone_up_off(){

			Born_set_flg = false;

		}
	}
}
