/*
 * Clicking brings Panel_up_returnSprite to the centre at (320, 230, -3).
 */
using UnityEngine;

namespace scool.men15
{
    public class Panel_up : MonoBehaviour
    {

        public tk2dSprite Panel_up_returnSprite;

        void OnMouseDown()
        {
            Panel_up_returnSprite.transform.position = new Vector3(320, 230, -3f);
        }
    }
}
