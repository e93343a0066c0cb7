/*
 * A panel button that does nothing until Kanji_change sends Kanzi_seikai. After that, a click
 * plays Seikai_se, tells Panel_up_return to swap the panel contents, and fades this button out.
 */
using UnityEngine;
using System.Collections;

namespace scool.men15
{
    public class Panel_btn : MonoBehaviour
    {
        public tk2dSprite Panel_btnSprite;

        public GameObject Panel_up_return;

        public bool Seikai_flg = false;

        public AudioClip Seikai_se;

        void OnMouseDown()
        {
            if (Seikai_flg)
            {
                audio.clip = Seikai_se;
                audio.Play();

                Panel_up_return.SendMessage("Panel_kanji_off");
                // The collider is turned off before the fade, so a second click can't repeat the
                // sound and the message.
                Panel_btnSprite.collider.enabled = false;

                //フェードアウト
                StartCoroutine(GoAlpha0(Panel_btnSprite, 0.3f, () => { }));
            }
        }

        void Kanzi_seikai()
        {
            Seikai_flg = true;
        }

        /// <summary>
        /// With sec 0.3 and time counted at half speed, the loop runs about 0.6 seconds, taking
        /// alpha from about 0.3 down to 0.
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

    }
}
