/*
 * A toggle button. Each MouseDown call flips Btn_flg, swaps the sprite, and sends btn_clear1 or
 * Not_btn_clear1 to Manager; Btn_enter defines handlers with these names.
 */
using UnityEngine;

namespace scool.men16
{
    public class Btn1 : MonoBehaviour
    {
        //マネージャーのヒアラキーを代入
        public GameObject Manager;
        public tk2dSprite Btn1Sprite;
        public tk2dSprite Btn_enterSprite;

        //問題に対する正解か不正解か
        public bool Btn_flg = false;

        void MouseDown()
        {
            // Btn_flg starts false, so the first press shows btn_1_off and sends Not_btn_clear1,
            // and the second shows btn_1_on.
            if (Btn_flg)
            {
                Btn1Sprite.SetSprite("btn_1_on");
                Manager.SendMessage("btn_clear1");
                Btn_flg = false;
            }
            else if (!Btn_flg)
            {
                Btn1Sprite.SetSprite("btn_1_off");
                Manager.SendMessage("Not_btn_clear1");
                Btn_flg = true;
            }
        }
    }
}
