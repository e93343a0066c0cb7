/*
 * A toggle button. Each MouseDown call flips Btn_flg, swaps the sprite, and sends btn_clear or
 * Not_btn_clear, which raise or lower a counter such as Btn_enter's clear_cnt.
 */
using UnityEngine;

namespace scool.men16
{
    public class Btn3 : MonoBehaviour
    {
        //マネージャーのヒアラキーを代入
        public GameObject Manager;
        public tk2dSprite Btn3Sprite;
        public tk2dSprite Btn_enterSprite;

        //問題に対する正解か不正解か
        public bool Btn_flg = false;

        void MouseDown()
        {
            // Btn_flg starts false, so the first press lowers the counter by one and the next
            // press raises it again.
            if (Btn_flg)
            {
                Btn3Sprite.SetSprite("btn_3_on");
                Manager.SendMessage("btn_clear");
                Btn_flg = false;
            }
            else if (!Btn_flg)
            {
                Btn3Sprite.SetSprite("btn_3_off");
                Manager.SendMessage("Not_btn_clear");
                Btn_flg = true;
            }
        }
    }
}
