/*
 * Until Question_clear arrives by message, each click plays a sound and moves ReturnSprite beside
 * the door with its collider turned on. Question_clear turns off this door's collider and sets
 * Clear_flg, which stops further clicks.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men8
{
//Door_playクラス
public class Door_play : MonoBehaviour {
      public tk2dSprite ReturnSprite;//扉の横に出て行く用のゲームオブジェクトのスプライトアタッチ
      public bool Clear_flg;

        void OnMouseDown() {
			if (Clear_flg == false){
            audio.Play();//SE
            ReturnSprite.transform.position = new Vector3(320,260,-10f);//ゲームオブジェクトを扉の横に移動
			ReturnSprite.collider.enabled = true;//扉の横のコライダーを有効にする
			}
        }

        void Question_clear(){//クリアしたらコライダーを解除するフラグの切り替えメソッド
			collider.enabled = false;
			Clear_flg = true;
			
		}
}
}
