/*
 * Holds one flag per digit button and opens the door when the push button asks. Number_btn1 to
 * Number_btn4 set or clear clear1_flg to clear4_flg after every press, and Btn sends Clear. When
 * all four flags hold, Door gets ClearState true and Door1Sprite is hidden.
 */
using UnityEngine;

namespace scool.men15
{
    public class Manager : MonoBehaviour
    {
        public GameObject Door;
        public tk2dSprite Door1Sprite;


        public bool clear1_flg = false;
        public bool clear2_flg = false;
        public bool clear3_flg = false;
        public bool clear4_flg = false;

        public bool Door_flg = false;


        void Clear()
        {

            // Door_flg is set just before the test, so the result depends only on the four digit
            // flags. It is reset after a match.
            Door_flg = true;

            if (Door_flg
            && clear1_flg
            && clear2_flg
            && clear3_flg
            && clear4_flg)
            {
                Door.SendMessage("ClearState", true);
                // Turning off the door sprite's collider as well as its renderer stops it from
                // taking clicks once it is hidden.
                Door1Sprite.collider.enabled = false;
                Door1Sprite.renderer.enabled = false;
                Door_flg = false;
            }
        }

        /// <summary>
        /// According to the Number_btn scripts, the digits that set these flags are 4, 3, 5 and 8
        /// for buttons 1 to 4.
        /// </summary>
        void Clear1_btn_yes()
        {
            clear1_flg = true;
        }

        void Clear1_btn_no()
        {
            clear1_flg = false;
        }

        void Clear2_btn_yes()
        {
            clear2_flg = true;
        }

        void Clear2_btn_no()
        {
            clear2_flg = false;
        }

        void Clear3_btn_yes()
        {
            clear3_flg = true;
        }

        void Clear3_btn_no()
        {
            clear3_flg = false;
        }

        void Clear4_btn_yes()
        {
            clear4_flg = true;
        }

        void Clear4_btn_no()
        {
            clear4_flg = false;
        }

        void Update()
        {

        }
    }
}
