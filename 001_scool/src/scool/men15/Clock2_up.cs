/*
 * A click brings Clock2_UpSprite to the centre at (320, 230, -4). GoAlpha0 fades a sprite out and
 * GoAlpha255 fades one in, each changing alpha once per frame and then calling cb.
 */
using UnityEngine;
using System.Collections;

namespace scool.men15
{
    public class Clock2_up : MonoBehaviour
    {

        public tk2dSprite Clock2Sprite;

        public tk2dSprite Clock2_UpSprite;

        void OnMouseDown()
        {
            Clock2_UpSprite.transform.position = new Vector3(320, 230, -4);
        }

        /// <summary>
        /// aTime advances by half of Time.deltaTime, so a fade over sec takes about 2 × sec
        /// seconds. Alpha starts at sec rather than 1.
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
        /// With sec 0.5, alpha aTime / sec rises from 0 to 1 over about one second.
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
