/*
 * Controls the panel close-up and the change from the kanji stage to the number stage. A click
 * closes the view only while Panel_flg is true, and Kanji_change keeps the flag true through
 * Panel_kanji_on. Panel_btn sends Panel_kanji_off, which fades out the panel and kanji and swaps
 * both clock images. It then fades in the digit buttons, push button and hint, enables their
 * colliders, shows Answer_no and changes the door image.
 */
using UnityEngine;
using System.Collections;

namespace scool.men15
{
    public class Panel_up_return : MonoBehaviour
    {
        public bool Panel_return_flg = false;

        public bool Panel_flg = true;

        void OnMouseDown()
        {
            if (Panel_flg)
            {
                // Moves this object to (-1339.49, 230, -3).
                transform.position = new Vector3(-1339.49f, 230, -3);
            }
        }

        public tk2dSprite Panel_upSprite;
        public tk2dSprite KanjiSprite;

        public tk2dSprite Panel_noSprite;
        public tk2dSprite Answer_noSprite;

        public tk2dSprite Number1Sprite;
        public tk2dSprite Number2Sprite;
        public tk2dSprite Number3Sprite;
        public tk2dSprite Number4Sprite;

        public tk2dSprite Door1Sprite;

        public tk2dSprite ClockSprite;
        public tk2dSprite Clock_upSprite;

        public tk2dSprite BtnSprite;

        public tk2dSprite Hint_yasuriSprite;


        void Panel_kanji_on()
        {
            Panel_flg = true;
        }

        void Panel_kanji_off()
        {
            // The flag is cleared and then tested, so the block below always runs. Its last line
            // sets Panel_flg true again, so the close click still works after the swap.
            Panel_flg = false;

            if (!Panel_flg)
            {
                //フェードアウト
                StartCoroutine(GoAlpha0(Panel_upSprite, 0.3f, () => { }));
                StartCoroutine(GoAlpha0(KanjiSprite, 0.3f, () => { }));
                // The kanji sprite loses its collider while it fades, so it can no longer be
                // clicked.
                KanjiSprite.collider.enabled = false;

                //フェードイン
                ClockSprite.SetSprite("clock_s_02");
                Clock_upSprite.SetSprite("clock_02");

                // Each fade runs as its own coroutine, so they all play together for about 0.6
                // seconds (sec 0.3 at half speed).
                StartCoroutine(GoAlpha255(Panel_noSprite, 0.3f, () => { }));
                StartCoroutine(GoAlpha255(Number1Sprite, 0.3f, () => { }));
                StartCoroutine(GoAlpha255(Number2Sprite, 0.3f, () => { }));
                StartCoroutine(GoAlpha255(Number3Sprite, 0.3f, () => { }));
                StartCoroutine(GoAlpha255(Number4Sprite, 0.3f, () => { }));
                StartCoroutine(GoAlpha255(BtnSprite, 0.3f, () => { }));

                StartCoroutine(GoAlpha255(Hint_yasuriSprite, 0.3f, () => { }));

                BtnSprite.collider.enabled = true;

                Number1Sprite.collider.enabled = true;
                Number2Sprite.collider.enabled = true;
                Number3Sprite.collider.enabled = true;
                Number4Sprite.collider.enabled = true;

                // Answer_no is made visible and clickable here. Yasuri later toggles the same
                // collider on and off.
                Answer_noSprite.renderer.enabled = true;
                Answer_noSprite.collider.enabled = true;

                Door1Sprite.SetSprite("door_15_No");
                Panel_flg = true;
            }
        }

        /// <summary>
        /// GoAlpha0 starts alpha at sec, here 0.3, rather than at 1.
        /// </summary>
        public IEnumerator GoAlpha0(tk2dSprite sprite, float sec, System.Action cb)
        {
            float aTime = 0;


            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;
                sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, sec - aTime);
                yield return 0;
            }

            if (cb != null)
            {
                cb();
            }
            yield return 0;
        }

        public IEnumerator GoAlpha255(tk2dSprite sprite, float sec, System.Action cb)
        {
            float aTime = 0;


            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;
                sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, aTime / sec);
                yield return 0;
            }

            if (cb != null)
            {
                cb();
            }
            yield return 0;
        }
    }
}
