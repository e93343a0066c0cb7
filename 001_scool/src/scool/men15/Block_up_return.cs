/*
 * Closes the block close-up by moving itself to (-530, 230, -3). While Yasuri_flg is still true it
 * also moves YasuriSprite to (-382, 580, -3). Yasuri clears the flag through Yasuri_get.
 */
using UnityEngine;

namespace scool.men15
{
    public class Block_up_return : MonoBehaviour
    {

        public tk2dSprite YasuriSprite;

        public bool Yasuri_flg = true;

        void OnMouseDown()
        {
            if (Yasuri_flg)
            {
                transform.position = new Vector3(-530, 230, -3);
                YasuriSprite.transform.position = new Vector3(-382, 580, -3);
            }
            else if (!Yasuri_flg)
            {
                transform.position = new Vector3(-530, 230, -3);
            }
        }

        //やすりを取ると動かす
        void Yasuri_get()
        {
            Yasuri_flg = false;
        }
    }
}
