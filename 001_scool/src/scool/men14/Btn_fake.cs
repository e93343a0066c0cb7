/*
 * Flips its own Btn_flg each time it is clicked and sends no message.
 */
using UnityEngine;

namespace scool.men14
{
    public class Btn_fake : MonoBehaviour
    {
        //マネージャーのヒアラキーを代入
        public GameObject Manager;
        public tk2dSprite Btn_fakeSprite;

        //問題に対する正解か不正解か
        public bool Btn_flg = false;

        void OnMouseDown()
        {
            if (Btn_flg)
            {
                Btn_flg = false;
            }
            else if (!Btn_flg)
            {
                Btn_flg = true;
            }
        }
    }
}
