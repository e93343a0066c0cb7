/*
 * Slides the blackboard left after Position_flg is received, then reveals the hole. On each frame
 * while Position_change_flg is set, i drops by one and the board is placed at x = 66.18196 + i.
 * Once x is at or below 20, the slide stops, the hole becomes clickable and Hole_up_se plays once.
 */
using UnityEngine;

namespace scool.men16
{
    public class Blackboard : MonoBehaviour
    {
        public GameObject Hole_upSprite;

        public float Force_x;//水平方向に力を加える
        public float Force_y;//垂直方向に力を加える
        public float Force_z;

        public int i;//動かす用

        public AudioClip Black_board_se;
        public AudioClip Hole_up_se;
        public bool audio_flg = false;

        public bool Position_change_flg = false;

        void Update()
        {
            if (Position_change_flg)
            {
                i--;
                // The test reads the position before the move. Starting from i = 0, the board
                // reaches 19.18 at i = -47, and the next frame takes the stop branch. The board
                // moves one unit per frame, so its speed follows the frame rate.
                if (transform.position.x >= 20)
                {
                    transform.position = new Vector3(66.18196f + i, 478.3126f, 0f);

                    // audio_flg is cleared after the looping sound starts, so the sound isn't
                    // restarted on every frame.
                    if (audio_flg)
                    {
                        audio.clip = Black_board_se;
                        audio.loop = true;
                        audio.Play();
                        audio_flg = false;
                    }

                }
                else if (transform.position.x <= 20)
                {
                    Hole_upSprite.collider.enabled = true;

                    audio.Stop();
                    audio.clip = Hole_up_se;
                    audio.loop = false;
                    audio.Play();

                    // Clearing the flag ends the slide, so later frames leave the board and the
                    // audio alone.
                    Position_change_flg = false;
                }
            }
        }

        void Position_flg()
        {
            Position_change_flg = true;
        }
    }
}
