/*
 * Clicking moves this object back to (-608, 230, 0).
 */
using UnityEngine;

namespace scool.men14
{
    public class Hint2_up_return : MonoBehaviour
    {

        void OnMouseDown()
        {
            transform.position = new Vector3(-608f, 230f, 0f);
        }
    }
}
