/*
 * A toggle button. Each MouseDown call flips Btn_flg, swaps the sprite, and sends btn_clear or
 * Not_btn_clear, which raise or lower a counter such as Btn_enter's clear_cnt.
 */
using UnityEngine;

namespace scool.men16
{
    public class Btn2 : MonoBehaviour
    {
        //マネージャーのヒアラキーを代入
        public GameObject Manager;
        public tk2dSprite Btn2Sprite;
        public tk2dSprite Btn_enterSprite;

        //問題に対する正解か不正解か
        public bool Btn_flg = false;

        void MouseDown()
        {
            // Btn_flg starts false, so the first press lowers the counter to -1 and the second
            // brings it back to 0.
            if (Btn_flg)
            {
                Btn2Sprite.SetSprite("btn_2_on");
                Manager.SendMessage("btn_clear");
                Btn_flg = false;
            }
            else if (!Btn_flg)
            {
                Btn2Sprite.SetSprite("btn_2_off");
                Manager.SendMessage("Not_btn_clear");
                Btn_flg = true;
            }
        }
    }
}
