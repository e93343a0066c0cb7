/*
 * Fades its tk2d sprite in when a ClearSpriteStart message arrives and logs the stage number it
 * carries once the fade ends. Each coroutine changes only the sprite's alpha once per frame and
 * then runs an optional callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Clearnext : MonoBehaviour
{
    public tk2dSprite sprite;

    void Start()
    {

    }

    // Use this for initialization
    void Awake()
    {
        sprite = GetComponent<tk2dSprite>();

    }

    void ClearSpriteStart(int men){
                  StartCoroutine(GoAlpha255(1f, () =>
            {
                
                Debug.Log("start"+men);
            }));
    }

     
    public IEnumerator GoAlpha0(float sec, Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                // Elapsed time grows by half the frame time, so a fade of sec seconds takes about
                // 2×sec real seconds. Alpha is sec minus elapsed time, so with sec 1 it falls from
                // about 1 to about 0.
                aTime += Time.deltaTime / 2;
                sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, sec-aTime);
                yield return 0;
            }
         
            if (cb != null)
            {
                cb();
            }
            yield return 0;
             
        }
    public IEnumerator GoAlpha255(float sec, Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;
                // Alpha is aTime/sec and rises from near 0 to at least 1. With the sec of 1 used
                // in ClearSpriteStart, the fade takes about two real seconds.
                sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b,aTime/sec);
                yield return 0;
            }
         
            if (cb != null)
            {
                cb();
            }
            yield return 0;
             
        }
}
