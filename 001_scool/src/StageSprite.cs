/*
 * Fades its tk2d sprite out when the scene starts and then moves it to z 10.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StageSprite : MonoBehaviour
{
    public tk2dSprite sprite;

    void Awake()
    {
        sprite = GetComponent<tk2dSprite>();


    }

    void Start()
    {
				
       StartCoroutine(GoAlpha0(1.5f, () =>
            {
                transform.position = new Vector3(transform.position.x ,transform.position.y, 10);
            }));

        
    }

    // Update is called once per frame
    void Update()
    {

    }


     
    public IEnumerator GoAlpha0(float sec, Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                // Elapsed time is halved, so sec 1.5 lasts about three real seconds. Alpha is sec
                // minus elapsed time, starting near 1.5 and ending at or below 0.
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
}
