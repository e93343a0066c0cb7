/*
 * Toggles its sprite on each click. Turning on sends NoClear_cnt_purasu to Manager and turning off
 * sends NoClear_cnt_mainasu, with the same click clip either way.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace scool.men8
{
//Btn_fakeクラス
public class Btn_fake : MonoBehaviour {
      public GameObject Manager;
      public bool Btn_flg;

      public tk2dSprite BtnSprite;
      public AudioClip Button_bgm;

        void OnMouseDown() {
			if (Btn_flg == false)
			{
			BtnSprite.renderer.enabled = true;
			Manager.SendMessage("NoClear_cnt_purasu");
			audio.clip = Button_bgm;
			audio.Play();
			Btn_flg = true;
			}
			else if (Btn_flg == true) {
			BtnSprite.renderer.enabled = false;
			Manager.SendMessage("NoClear_cnt_mainasu");
			audio.clip = Button_bgm;
			audio.Play();
			Btn_flg = false;
			}

        }
}
}
