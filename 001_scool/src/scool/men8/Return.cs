/*
 * A click plays its sound, moves this object to (-700, 480, 10), the spot Manager sends
 * ReturnSprite to on clearing, and disables its collider.
 */
using UnityEngine;

namespace scool.men8
{
    public class Return : MonoBehaviour
    {
        public tk2dSprite SwitchSprite;

        void OnMouseDown()
        {
            audio.Play();
            transform.position = new Vector3(-700, 480, 10);
            collider.enabled = false;
            
        }
    }
}
