/*
 * Runs a four-dial puzzle and a counting check in one scene. Chair1 to Chair4 each step one digit
 * shown by Time1 to Time4, and when the dials read 3, 9, 2, 7 the hint fades in, the dials lock
 * and DoorSprite becomes clickable. Separately, four message handlers adjust Btn_cnt and
 * NoBtn_cnt, and Update clears the stage once, when Btn_cnt is 8 and NoBtn_cnt is 0. Both paths
 * share one AudioSource, so each new clip replaces the one playing.
 */
using UnityEngine;
using System.Collections;

namespace scool.men8
{
    public class Manager : MonoBehaviour
    {
        public GameObject Door;

        public tk2dSprite Time1;
        public tk2dSprite Time2;
        public tk2dSprite Time3;
        public tk2dSprite Time4;
        public tk2dSprite Timec;

        public tk2dSprite Chair1Sprite;
        public tk2dSprite Chair2Sprite;
        public tk2dSprite Chair3Sprite;
        public tk2dSprite Chair4Sprite;

        public tk2dSprite ReturnSprite;

        public tk2dSprite HintSprite;
        public tk2dSprite DoorSprite;

        public int Chair1_cnt;
        public int Chair2_cnt;
        public int Chair3_cnt;
        public int Chair4_cnt;

        public AudioClip Clock;
        public AudioClip Hint_bgm;
        
        public AudioClip Successed;

        void Start()
        {
            // Dials start at 1, 2, 0, 0; sprites are looked up by name, so the collection needs
            // sprites named "0" to "9".
            Chair1_cnt = 1;
            Chair2_cnt = 2;
            Chair3_cnt = 0;
            Chair4_cnt = 0;

            Time1.SetSprite("" + Chair1_cnt);
            Time2.SetSprite("" + Chair2_cnt);
            // Timec shows the sprite named ";" between the second and third digits.
            Timec.SetSprite(";");
            Time3.SetSprite("" + Chair3_cnt);
            Time4.SetSprite("" + Chair4_cnt);

        }

        public int Question_num;
        public int Btn_cnt;
        public int NoBtn_cnt;
        /// <summary>
        /// Starts true and is set false once the stage clears, so the clear block in Update runs at
        /// most once.
        /// </summary>
        public bool Clear_flg = true;

        void Update()
        {
            // Checked every frame; for example Btn_cnt 8 with NoBtn_cnt 1 does not clear until
            // NoClear_cnt_mainasu brings NoBtn_cnt back to 0.
            if (Clear_flg == true && NoBtn_cnt == 0 && Btn_cnt == 8)
            {
                ReturnSprite.transform.position = new Vector3(-700, 480, 10);
                audio.clip = Successed;
                audio.Play();
                DoorSprite.SendMessage("Question_clear");
                Door.SendMessage("ClearState", true);
                Clear_flg = false;
            }
        }

        void Chair1()
        {
            // Values stay in 0..9: a 9 steps to 10 and is reset to 0 in the same call, so the next
            // sprite set is "0".
            if (Chair1_cnt <= 9)
            {
                Chair1_cnt++;
            }
            if (Chair1_cnt == 10)
            {
                Chair1_cnt = 0;
            }

            Time1.SetSprite("" + Chair1_cnt);

            audio.clip = Clock;
            audio.Play();

            // The same combination check follows every dial step, so whichever dial completes 3,
            // 9, 2, 7 triggers it; the dial colliders are then disabled, so it fires once.
            if (Chair1_cnt == 3 && Chair2_cnt == 9 && Chair3_cnt == 2 && Chair4_cnt == 7)
            {
                Hint_action();
                Chair_collider_false();
                DoorSprite.collider.enabled = true;
                // Hint_bgm replaces the Clock clip started just above.
                audio.clip = Hint_bgm;
                audio.Play();
            }
        }
        void Chair2()
        {
            if (Chair2_cnt <= 9)
            {
                Chair2_cnt++;
            }
            if (Chair2_cnt == 10)
            {
                Chair2_cnt = 0;
            }

            Time2.SetSprite("" + Chair2_cnt);

            audio.clip = Clock;
            audio.Play();

            if (Chair1_cnt == 3 && Chair2_cnt == 9 && Chair3_cnt == 2 && Chair4_cnt == 7)
            {
                Hint_action();
                Chair_collider_false();
                DoorSprite.collider.enabled = true;
                audio.clip = Hint_bgm;
                audio.Play();
            }
        }
        void Chair3()
        {
            if (Chair3_cnt <= 9)
            {
                Chair3_cnt++;
            }
            if (Chair3_cnt == 10)
            {
                Chair3_cnt = 0;
            }

            Time3.SetSprite("" + Chair3_cnt);

            audio.clip = Clock;
            audio.Play();

            if (Chair1_cnt == 3 && Chair2_cnt == 9 && Chair3_cnt == 2 && Chair4_cnt == 7)
            {
                Hint_action();
                Chair_collider_false();
                DoorSprite.collider.enabled = true;
                audio.clip = Hint_bgm;
                audio.Play();
            }
        }

        void Chair4()
        {
            if (Chair4_cnt <= 9)
            {
                Chair4_cnt++;
            }
            if (Chair4_cnt == 10)
            {
                Chair4_cnt = 0;
            }

            Time4.SetSprite("" + Chair4_cnt);

            audio.clip = Clock;
            audio.Play();

            if (Chair1_cnt == 3 && Chair2_cnt == 9 && Chair3_cnt == 2 && Chair4_cnt == 7)
            {
                Hint_action();
                Chair_collider_false();
                DoorSprite.collider.enabled = true;
                audio.clip = Hint_bgm;
                audio.Play();
            }
        }
        void Clear_cnt_purasu()
        {
            // These four handlers do not clamp, so a count can go negative if decrements outnumber
            // increments.
            Btn_cnt++;
            Debug.Log(Btn_cnt);

        }

        void Clear_cnt_mainasu()
        {
            Btn_cnt--;
            Debug.Log(Btn_cnt);
        }

        void NoClear_cnt_purasu()
        {
            NoBtn_cnt++;
            Debug.Log(NoBtn_cnt);
        }
        void NoClear_cnt_mainasu()
        {
            NoBtn_cnt--;
            Debug.Log(NoBtn_cnt);
        }
        //フェードアウト-----------------
        public IEnumerator GoAlpha0(tk2dSprite sprite, float sec, System.Action cb)
        {
            // aTime advances by half of each frame's deltaTime, so the fade lasts about twice sec;
            // with sec 0.3 it takes about 0.6 seconds. Alpha falls from 1 toward 0 while the
            // sprite keeps its RGB.
            float aTime = 0f;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;
                sprite.color = new Color(
                    sprite.color.r,
                    sprite.color.g,
                    sprite.color.b,
                    (1 - aTime / sec) // alpha値は 1 -> 0
                );
                yield return 0;
            }

            // cb runs once after the loop ends; null is allowed.
            if (cb != null)
            {
                cb();
            }
            yield return 0;
        }
        //フェードイン-------------------
        public IEnumerator GoAlpha255(tk2dSprite sprite, float sec, System.Action cb)
        {
            // Same timing as GoAlpha0, but alpha rises from 0 toward 1, so a hidden sprite fades
            // in over about 2 × sec seconds.
            float aTime = 0f;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;
                sprite.color = new Color(
                    sprite.color.r,
                    sprite.color.g,
                    sprite.color.b,
                    (aTime / sec)
                );
                yield return 0;
            }

            if (cb != null)
            {
                cb();
            }
            yield return 0;
        }

        IEnumerator Wait()
        {
            yield return new WaitForSeconds(5);
        }
        void Hint_action()
        {
            // The callback is empty, so nothing follows the fade.
            StartCoroutine(GoAlpha255(HintSprite, 0.3f, () =>
            {
            }));
        }
        void Chair_collider_false()
        {
            // Locks the four dials after the combination is found so their digits can no longer
            // change.
            Chair1Sprite.collider.enabled = false;
            Chair2Sprite.collider.enabled = false;
            Chair3Sprite.collider.enabled = false;
            Chair4Sprite.collider.enabled = false;
        }
    }
}
