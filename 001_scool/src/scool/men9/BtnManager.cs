/*
 * Drives four digit counters, each stepped by one of BtnDown1 to BtnDown4 and shown both as a
 * small digit and as a large "_b" digit. Update watches for the counters to read 1, 2, 0, 0; it
 * then sends housouOn to Mike, disables the four button colliders and sets CntNum1 to 9999, so the
 * check fails on every later frame.
 */
using UnityEngine;

namespace scool.men9
{
    public class BtnManager : MonoBehaviour
    {
        public tk2dSprite BigTime1;
        public tk2dSprite BigTime2;
        public tk2dSprite BigTime3;
        public tk2dSprite BigTime4;

        public tk2dSprite Time1;
        public tk2dSprite Time2;
        public tk2dSprite Time3;
        public tk2dSprite Time4;

        public GameObject Btn1;
        public GameObject Btn2;
        public GameObject Btn3;
        public GameObject Btn4;

        public GameObject Mike;

        int CntNum1 = 0;
        /// <summary>
        /// Counters start at 0, 8, 1, 5; reaching 1, 2, 0, 0 takes 1, 4, 9 and 5 presses, for
        /// example CntNum2 goes 9, 0, 1, 2.
        /// </summary>
        int CntNum2 = 8;
        int CntNum3 = 1;
        int CntNum4 = 5;

        void Start()
        {
        }

        void Update()
        {

            if (CntNum1 == 1 && CntNum2 == 2 && CntNum3 == 0 && CntNum4 == 0)
            {
                Mike.SendMessage("housouOn");
                Btn1.collider.enabled = false;
                Btn2.collider.enabled = false;
                Btn3.collider.enabled = false;
                Btn4.collider.enabled = false;
                CntNum1 = 9999;
            }

        }

        void BtnDown1()
        {
            CntNum1++;
            // A 1 is placed at x 130 and 2 to 9 at x 120; a wrap to 0 leaves the big digit where
            // the 9 put it.
            if (CntNum1 == 1)
            {
                BigTime1.transform.position = new Vector3(130, 470, -5);
            }
            else if (CntNum1 <= 9)
            {
                BigTime1.transform.position = new Vector3(120, 470, -5);
            }
            else if (CntNum1 == 10)
            {
                // 10 becomes 0 before the sprites are set, so sprite names stay within "0_b" to
                // "9_b" and "0" to "9".
                CntNum1 = 0;
            }
            BigTime1.SetSprite(CntNum1 + "_b");
            Time1.SetSprite(CntNum1.ToString());
        }

        void BtnDown2()
        {
            CntNum2++;
            if (CntNum2 == 1)
            {
                BigTime2.transform.position = new Vector3(230, 470, -5);
            }
            else if (CntNum2 <= 9)
            {
                BigTime2.transform.position = new Vector3(236, 470, -5);
            }
            else if (CntNum2 == 10)
            {
                CntNum2 = 0;
            }
            BigTime2.SetSprite(CntNum2 + "_b");
            Time2.SetSprite(CntNum2.ToString());
        }

        void BtnDown3()
        {
            CntNum3++;
            if (CntNum3 == 1)
            {
                // Both branches set x 400, so the third big digit never shifts.
                BigTime3.transform.position = new Vector3(400, 470, -5);
            }
            else if (CntNum3 <= 9)
            {
                BigTime3.transform.position = new Vector3(400, 470, -5);
            }
            else if (CntNum3 == 10)
            {
                CntNum3 = 0;
            }
            BigTime3.SetSprite(CntNum3 + "_b");
            Time3.SetSprite(CntNum3.ToString());
        }

        void BtnDown4()
        {
            CntNum4++;
            if (CntNum4 == 1)
            {
                BigTime4.transform.position = new Vector3(500, 470, -5);
            }
            else if (CntNum4 <= 9)
            {
                BigTime4.transform.position = new Vector3(506, 470, -5);
            }
            else if (CntNum4 == 10)
            {
                CntNum4 = 0;
            }
            BigTime4.SetSprite(CntNum4 + "_b");
            Time4.SetSprite(CntNum4.ToString());
        }
    }
}
