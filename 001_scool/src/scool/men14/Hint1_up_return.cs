/*
 * Clicking moves this object back to (-1553, 230, 0).
 */
using UnityEngine;

namespace scool.men14
{
    public class Hint1_up_return : MonoBehaviour
    {

        void OnMouseDown()
        {
            transform.position = new Vector3(-1553f, 230f, 0f);
        }
    }
}
