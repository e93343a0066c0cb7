/*
 * Reveals an answer sheet as the player drags it. On each frame of the drag a counter rises and
 * the sprite steps through five stages. A paper sound plays, pauses when the mouse is released,
 * and stops for good at stage four. Yasuri turns the collider on and off by message.
 */
using UnityEngine;

namespace scool.men15
{
    public class Answer_no : MonoBehaviour
    {
        public tk2dSprite Answer_noSprite;

        public int Answer_no_cnt = 0;
        public int Answer_set_cnt;

        public AudioClip Paper_se;

        public bool se_flg = false;

        void OnMouseDown()
        {
            if (!se_flg)
            {
                audio.clip = Paper_se;
                audio.Play();
            }
        }

        void OnMouseDrag()
        {
            if (Answer_no_cnt <= 100)
            {
                Answer_no_cnt++;

                // Integer division by 20 gives the stage: counts 20–39 give 1 (answer_01) and
                // 100–101 give 5. Counts below 20 leave the sprite as it is.
                Answer_set_cnt = Answer_no_cnt / 20;
                if (Answer_set_cnt == 1
                || Answer_set_cnt == 2
                || Answer_set_cnt == 3
                || Answer_set_cnt == 4
                || Answer_set_cnt == 5)
                {
                    Answer_noSprite.SetSprite("answer_0" + Answer_set_cnt);
                }
            }

            // From stage four on, se_flg keeps OnMouseDown from playing the sound again.
            if (Answer_set_cnt == 4)
            {
                audio.Stop();
                se_flg = true;
            }
        }

        void OnMouseUp()
        {
            audio.Pause();
        }

        void Answer_no_on()
        {
            Answer_noSprite.collider.enabled = true;
        }

        void Answer_no_off()
        {
            Answer_noSprite.collider.enabled = false;
        }
    }
}
