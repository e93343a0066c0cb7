/*
 * Clicking moves this object back to (-2976.929, 230, -4).
 */
using UnityEngine;

namespace scool.men15
{
    public class Clock2_up_return : MonoBehaviour
    {

        void OnMouseDown()
        {
            transform.position = new Vector3(-2976.929f, 230f, -4f);
        }
    }
}
