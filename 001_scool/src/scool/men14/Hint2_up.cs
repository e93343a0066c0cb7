/*
 * Opens the second hint close-up. A click plays Hint_se, moves Hint2_upSprite to the central spot
 * (320, 230) at z -10, and fades Hint_Sprite in with GoAlpha255. Both coroutines change alpha once
 * per frame and then call cb.
 */
using UnityEngine;
using System.Collections;

namespace scool.men14
{
    public class Hint2_up : MonoBehaviour
    {

        public tk2dSprite Hint2_upSprite;
        public tk2dSprite Hint_Sprite;
        public AudioClip Hint_se;

        void OnMouseDown()
        {
            audio.clip = Hint_se;
            audio.Play();

            Hint2_upSprite.transform.position = new Vector3(320, 230, -10);
            //フェードイン
            StartCoroutine(GoAlpha255(Hint_Sprite, 0.5f, () => { }));
        }

        /// <summary>
        /// Time advances at half speed, so the fade lasts about 2 × sec seconds; alpha starts at
        /// sec rather than 1 and drops toward 0.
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
        /// With sec 0.5, alpha aTime / sec rises from 0 to 1 over about one real second.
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
