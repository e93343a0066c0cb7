/*
 * Cycles a kanji sprite through eight images, one step for each MouseDown call. At each step it
 * tells Panel_up_return or Panel_btn where the cycle stands.
 */
using UnityEngine;

namespace scool.men15
{
    public class Kanji_change : MonoBehaviour
    {

        public tk2dSprite KanjiSprite;
        public int Kanji_cnt = 0;

        public GameObject Panel_up_return;
        public GameObject Panel_btn;

        void MouseDown()
        {
            // The count picks the image: 1 is chi, 2 is hi, and so on up to 8, sukunai.
            Kanji_cnt++;

            if (Kanji_cnt == 1)
            {
                KanjiSprite.SetSprite("chi");

                // Counts 1 to 7 send Panel_kanji_on, which keeps Panel_up_return's Panel_flg true
                // so its close click still works.
                Panel_up_return.SendMessage("Panel_kanji_on");
            }

            if (Kanji_cnt == 2)
            {
                KanjiSprite.SetSprite("hi");

                Panel_up_return.SendMessage("Panel_kanji_on");
            }
            if (Kanji_cnt == 3)
            {
                KanjiSprite.SetSprite("kuchi");

                Panel_up_return.SendMessage("Panel_kanji_on");
            }
            if (Kanji_cnt == 4)
            {
                KanjiSprite.SetSprite("ooi");

                Panel_up_return.SendMessage("Panel_kanji_on");
            }
            if (Kanji_cnt == 5)
            {
                KanjiSprite.SetSprite("saki");

                Panel_up_return.SendMessage("Panel_kanji_on");
            }
            if (Kanji_cnt == 6)
            {
                KanjiSprite.SetSprite("tadasii");

                Panel_up_return.SendMessage("Panel_kanji_on");
            }
            if (Kanji_cnt == 7)
            {
                KanjiSprite.SetSprite("toi");

                Panel_up_return.SendMessage("Panel_kanji_on");
            }
            if (Kanji_cnt == 8)
            {
                // Reaching eight makes Panel_btn answerable through Kanzi_seikai. Its Seikai_flg
                // is never cleared again.
                KanjiSprite.SetSprite("sukunai");
                Panel_btn.SendMessage("Kanzi_seikai");
                // The count restarts at 1, not 0, so the next press shows hi; chi appears only on
                // the first press.
                Kanji_cnt = 1;
            }
        }
    }
}
