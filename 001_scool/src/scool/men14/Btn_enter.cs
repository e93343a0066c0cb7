/*
 * Collects answer flags for a button puzzle and checks them when the enter switch is pressed.
 * Other objects set or clear each flag, and raise or lower clear_cnt, by sending the matching
 * method names as messages. MouseDown plays a sound and tells Switch_up_return the switch is on.
 * If the combination matches, it also opens Door and switches Switch_up_return back off.
 */
using UnityEngine;

namespace scool.men14
{
    public class Btn_enter : MonoBehaviour
    {
        //マネージャーのヒアラキーを代入
        public GameObject Door;
        public tk2dSprite Btn_enterSprite;

        //立体企画
        public GameObject Switch_up_return;

        public AudioClip Btn_se;

        public bool clear1_flg = false;
        public bool clear2_flg = false;
        public bool clear3_flg = false;
        public bool clear8_flg = false;
        public bool clear10_flg = false;

        public int clear_cnt = 0;


        /// <summary>
        /// Unity calls OnMouseDown by itself, not MouseDown, so this runs only when another script
        /// invokes it by name, for example through SendMessage.
        /// </summary>
        void MouseDown()
        {
            //スイッチを押すと音を出す
            audio.clip = Btn_se;
            audio.Play();

            //立体企画、（スイッチのおすリバースを作って操作する立体企画、を取りに行く
            Switch_up_return.SendMessage("Switch_up_on");

            //スイッチを押したときのクリアパターン
            if (clear_cnt == 0 && clear1_flg && clear2_flg && clear8_flg && clear10_flg)
            {
                Door.SendMessage("ClearState", true);
                // This is sent after Switch_up_on above, so on a match the switch object ends with
                // its flag false.
                Switch_up_return.SendMessage("Switch_up_off");
            }
        }

        //正解カウントを取りにいく
        void  btn_clear1()
        {
            clear1_flg = true;
        }

        void btn_clear2()
        {
            clear2_flg = true;
        }

        void btn_clear3()
        {
            clear3_flg = true;
        }

        void btn_clear8()
        {
            clear8_flg = true;
        }

        void btn_clear10()
        {
            clear10_flg = true;
        }

        void Not_btn_clear1()
        {
            clear1_flg = false;
        }

        void Not_btn_clear2()
        {
            clear2_flg = false;
        }

        void Not_btn_clear3()
        {
            clear3_flg = false;
        }

        void Not_btn_clear8()
        {
            clear8_flg = false;
        }

        void Not_btn_clear10()
        {
            clear10_flg = false;
        }

        void btn_clear()
        {
            // clear_cnt can go below zero: one Not_btn_clear followed by one btn_clear takes it
            // from 0 to -1 and back to 0, which the enter check needs.
            clear_cnt++;
        }

        void Not_btn_clear()
        {
            clear_cnt--;
        }
    }
}
