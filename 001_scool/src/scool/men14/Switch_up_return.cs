/*
 * Closes the switch close-up and, depending on Switch_flg, may also hide Door_kanzi. Btn_enter
 * turns the flag on and off by message.
 */
using UnityEngine;

namespace scool.men14
{
    public class Switch_up_return : MonoBehaviour
    {
        public bool Switch_flg = false;

        public tk2dSprite Door_kanzi;

        void OnMouseDown()
        {
            audio.Play();

            // Both branches move this object to (-2541, 230, -10). Door_kanzi's collider and
            // renderer are turned off only when Switch_flg is false.
            if (Switch_flg)
            {
                transform.position = new Vector3(-2541f, 230f, -10f);
            }
            else if (!Switch_flg)
            {
                transform.position = new Vector3(-2541f, 230f, -10f);
                Door_kanzi.collider.enabled = false;
                Door_kanzi.renderer.enabled = false;
            }
        }


        void Switch_up_off()
        {
            Switch_flg = false;
        }

        void Switch_up_on()
        {
            Switch_flg = true;
        }
    }
}
