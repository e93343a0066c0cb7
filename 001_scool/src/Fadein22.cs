/*
 * Drives a fade sprite. On start the sprite is placed at z -8 and faded out, then moved to z 10.
 * On a Fadeout message it returns to z -8, fades in and then tells StageManager to StageSave. Both
 * coroutines change only the alpha and run a callback when they finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fadein22 : MonoBehaviour
{
    public tk2dSprite sprite;
    public GameObject StageManager;

    // Use this for initialization
    void Awake()
    {
        sprite = GetComponent<tk2dSprite>();


    }

    void Start()
    {
// z -8 keeps the sprite in front while it fades; the callback pushes it back to z 10 once it is
// transparent.
transform.position = new Vector3(318f,487f, -8f);
       StartCoroutine(GoAlpha0(1.5f, () =>
            {
                transform.position = new Vector3(transform.localPosition.x,transform.localPosition.y, 10);
            }));

        
    }

    void Fadeout()
    {
        
        transform.position = new Vector3(transform.localPosition.x ,transform.localPosition.y,-8);
        // StageSave runs only after the fade-in completes. Elapsed time grows at half speed, so
        // 0.5 seconds here takes about one real second.
        StartCoroutine(GoAlpha255(0.5f, () =>
            {
                StageManager.SendMessage("StageSave");
            }));
 
    }


     
    public IEnumerator GoAlpha0(float sec, Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;
                // With the sec of 1.5 passed from Start, alpha begins near 1.5 and the loop lasts
                // about three real seconds.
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
