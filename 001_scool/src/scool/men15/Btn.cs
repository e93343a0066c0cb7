/*
 * A push button for the digit check. MouseDown runs only when invoked by name; it shows button_on
 * and sends Clear to Manager. Releasing the mouse shows button_off again.
 */
using UnityEngine;

namespace scool.men15
{
    public class Btn : MonoBehaviour
    {

        //マネージャーのヒアラキーを代入
        public GameObject Manager;
        public tk2dSprite BtnSprite;

        //問題に対する正解か不正解か
        public bool Btn_flg = false;

        void MouseDown()
        {
            BtnSprite.SetSprite("button_on");
            Manager.SendMessage("Clear");
        }

        void OnMouseUp()
        {
            BtnSprite.SetSprite("button_off");
        }
    }
}
