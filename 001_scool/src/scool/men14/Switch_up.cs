/*
 * A click waits half a second, because OnMouseDown runs as a coroutine, and then brings
 * Switch_upSprite to the centre at z -10.
 */
using UnityEngine;
using System.Collections;

namespace scool.men14
{
    public class Switch_up : MonoBehaviour
    {

        public tk2dSprite Switch_upSprite;


        IEnumerator OnMouseDown()
        {
            yield return new WaitForSeconds(0.5f);
            Switch_upSprite.transform.position = new Vector3(320, 230, -10);
        }
    }
}
