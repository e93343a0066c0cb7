/*
 * Opens the block close-up at (320, 230, -2). Until Yasuri reports that it has been picked up, a
 * click also places YasuriSprite at (475, 580, -3).
 */
using UnityEngine;

namespace scool.men15
{
    public class Block_up : MonoBehaviour
    {

        public tk2dSprite Block_up_returnSprite;
        public tk2dSprite YasuriSprite;

        public GameObject Block_up_return;

        public bool Yasuri_flg = true;

        void OnMouseDown()
        {
            if (Yasuri_flg)
            {
                Block_up_returnSprite.transform.position = new Vector3(320, 230, -2);
                YasuriSprite.transform.position = new Vector3(475, 580, -3);
            }
            else if (!Yasuri_flg)
            {
                Block_up_returnSprite.transform.position = new Vector3(320, 230, -2);
            }
        }

        //やすりを取ると動かす
        void Yasuri_get()
        {
            // Yasuri sends this when it is picked up. After that, clicks stop repositioning
            // YasuriSprite.
            Yasuri_flg = false;
        }
    }
}
