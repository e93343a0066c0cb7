/*
 * A digit wheel. Each MouseDown call steps the shown digit 0 → 1 … → 9 → 0. It then tells Manager
 * whether the digit now equals 3.
 */
using UnityEngine;

namespace scool.men15
{
    public class Number_btn2 : MonoBehaviour
    {

        public tk2dSprite BtnSprite;

        public int Number_cnt = 0;


        //マネージャーのヒアラキーを代入
        public GameObject Manager;

        void MouseDown()
        {
            if (Number_cnt <= 8)
            {
                Number_cnt++;

                BtnSprite.SetSprite(Number_cnt + "");
            }
            else if (Number_cnt == 9)
            {
                Number_cnt = 0;
                BtnSprite.SetSprite(Number_cnt + "");
            }

            // The result is sent on every press, so clear2_flg always matches the current digit: 2
            // → 3 sets it, and 3 → 4 clears it.
            if (Number_cnt == 3)
            {
                Manager.SendMessage("Clear2_btn_yes");
            }
            else
            {
                Manager.SendMessage("Clear2_btn_no");
            }
        }
    }
}
