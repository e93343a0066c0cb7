/*
 * Opens a hint close-up. A click plays Hint_se, moves Hint1_upSprite to the central spot (320,
 * 230) in front at z -10, and fades Hint_Sprite in with GoAlpha255. Both coroutines change alpha
 * once per frame and then call cb.
 */
using UnityEngine;
using System.Collections;

namespace scool.men14
{
    public class Hint1_up : MonoBehaviour
    {

        public tk2dSprite Hint1_upSprite;
        public tk2dSprite Hint_Sprite;
        public AudioClip Hint_se;

        void OnMouseDown()
        {
            audio.clip = Hint_se;
            audio.Play();

            Hint1_upSprite.transform.position = new Vector3(320, 230, -10);
            //フェードイン
            StartCoroutine(GoAlpha255(Hint_Sprite, 0.5f, () => { }));
        }

        /// <summary>
        /// aTime grows by half of Time.deltaTime, so a fade over sec lasts about 2 × sec seconds;
        /// alpha starts near sec, not 1, and falls toward 0.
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

        /// <summary>
        /// Alpha is aTime / sec, so with sec 0.5 it climbs from 0 to 1 over about one real second.
        /// </summary>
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
