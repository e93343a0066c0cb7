/*
 * Toggles the button sprite on each click. Turning on sends Clear_cnt_purasu to Manager and
 * turning off sends Clear_cnt_mainasu, with the click clip played both ways.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men8
{
//Btnクラス
public class Btn : MonoBehaviour {
      public GameObject Manager;
      public bool Btn_flg;

      public tk2dSprite BtnSprite;
      public AudioClip Button_bgm;

        void OnMouseDown() {
			if (Btn_flg == false)
			{
			BtnSprite.renderer.enabled = true;
			Manager.SendMessage("Clear_cnt_purasu");
			audio.clip = Button_bgm;
			audio.Play();
			Btn_flg = true;
			}
			else if (Btn_flg == true) {
			BtnSprite.renderer.enabled = false;
			Manager.SendMessage("Clear_cnt_mainasu");
			audio.clip = Button_bgm;
			audio.Play();
			Btn_flg = false;
			}

        }
}
}
