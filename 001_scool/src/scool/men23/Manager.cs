/*
 * Runs a two-part room puzzle driven entirely by messages from other objects. In the water chain,
 * six Hundle calls fill and drip dirty water; picking it up while Water_tap_flg is set fills the
 * small beaker; the Roka step with both Roka flags set plays chained fades that end with clear
 * water, which can then be collected, selected with Clear_beaker and used by Grow. In the door
 * chain, B1 to B9 set nine flags, the s variants clear them, and Enter opens the door only when
 * all nine are set.
 */
using UnityEngine;
using System.Collections;

namespace scool.men23
{

    public class Manager : MonoBehaviour
    {

        /// <summary>
        /// Set by Watertap_up_on and cleared by Watertap_up_off; Dirty_water_pick_up needs it true.
        /// </summary>
        public bool Water_tap_flg = false;
        public bool Dirtywater_pickup_flg = false;
        public bool Roka_flg = false;
        public bool Roka_use_flg = false;
        public bool Clearwater_get_flg = false;
        public bool Clearwater_use_flg = false;
        public bool Plant_flg = false;
        public bool FocusState = false;
        /// <summary>
        /// Handle turns so far, from 0 to 6; Hundlemove_cnt is the matching angle, at 50 degrees
        /// per turn.
        /// </summary>
        public int Hundle_cnt = 0;
        public int Hundlemove_cnt = 0;
        public AudioClip Hundle_se, Mizu_se, ItemGet, ItemUse, Check_se, Beaker_clear_se, Roka_se, false_se;
        public tk2dSprite HundleSprite, Drip_dirtywaterSprite, Dirty_waterSprite, Beaker_sSprite, Beaker_roto_sSprite, Beaker_roto_upSprite, Watertap_sSprite, Watertap_upSprite, Beaker_dirtywaterSprite, DripwaterSprite, Spite_s_Sprite, Spite_up_Sprite;
        /// <summary>
        /// ItemFocus is destroyed with the dirty beaker at the end of the Roka chain; ItemFocus2 is
        /// moved by Clear_beaker and destroyed by Grow.
        /// </summary>
        public GameObject ItemFocus, ItemFocus2, Beaker_roka_s;
        /// <summary>
        /// Nine flags toggled by B1 to B9 and their s variants; Enter needs every one set.
        /// </summary>
        public bool clear_1_flg = false;
        public bool clear_2_flg = false;
        public bool clear_3_flg = false;
        public bool clear_4_flg = false;
        public bool clear_5_flg = false;
        public bool clear_6_flg = false;
        public bool clear_7_flg = false;
        public bool clear_8_flg = false;
        public bool clear_9_flg = false;
        public GameObject Door, Doorswitch;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }



        /// <summary>
        /// Each call below 6 turns the handle another 50 degrees with a sound. The sixth turn
        /// reaches -300 on z and starts the water sequence in the same call.
        /// </summary>
        void Hundle()
        {
            if (Hundle_cnt < 6)
            {
                Hundle_cnt++;
                Hundlemove_cnt += 50;
                audio.clip = Hundle_se;
                audio.Play();
                HundleSprite.transform.rotation = Quaternion.Euler(0, 0, -Hundlemove_cnt);

            }
            // Hundle_cnt stays at 6, so any later call lands here again. The widen and the drip
            // fade-in start together; the fade-out begins only after the fade-in, and only then is
            // the handle reset and pickup allowed.
            if (Hundle_cnt == 6)
            {
                HundleSprite.collider.enabled = false;

                StartCoroutine(Dirty_waterSprite_wide(1.5f, () => { }));
                audio.clip = Mizu_se;
                audio.Play();
                StartCoroutine(GoAlpha255_Drip_dirtywaterSprite(1.5f, () =>
                {
                    StartCoroutine(GoAlpha0_Drip_dirtywaterSprite(1.5f, () =>
                    {
                        audio.clip = Mizu_se;
                        audio.Stop();
                        HundleSprite.transform.rotation = Quaternion.Euler(0, 0, 0);
                        Dirtywater_pickup_flg = true;
                    }));
                }));
            }

        }

        /// <summary>
        /// Needs both the tap flag and the finished water sequence. It fills the small beaker,
        /// disables both tap colliders and enables the Roka step through Roka_flg.
        /// </summary>
        void Dirty_water_pick_up()
        {
            if (Water_tap_flg && Dirtywater_pickup_flg)
            {
                audio.clip = Check_se;
                audio.Play();
                Beaker_sSprite.SetSprite("beaker_dirtyWater_s");
                Watertap_upSprite.collider.enabled = false;
                Roka_flg = true;
                Watertap_sSprite.collider.enabled = false;
            }
        }
        /// <summary>
        /// Two steps share this handler. A call with both Roka flags set starts the chain, and a
        /// later call, once clear water exists, collects the beaker.
        /// </summary>
        void Roka_start()
        {
            if (Roka_flg && Roka_use_flg)
            {
                Beaker_dirtywaterSprite.renderer.enabled = true;
                audio.clip = Roka_se;
                audio.Play();
                // Cleared at the start, so a second call during the fades starts no second chain.
                Roka_flg = false;
                // Each fade lasts twice its sec, so the drip fades in over about 2 s, fades out
                // over about 1 s, and the clear beaker fades in over about 1 s. Only then is the
                // dirty beaker destroyed and Clearwater_get_flg set.
                StartCoroutine(GoAlpha255_Drip_waterSprite(1, () =>
                {
                    audio.Stop();

                    StartCoroutine(GoAlpha0_Drip_waterSprite(0.5f, () =>
                    {
                        Beaker_roto_upSprite.SetSprite("beaker_clearWater_up");
                        audio.clip = Beaker_clear_se;
                        audio.Play();
                        StartCoroutine(GoAlpha255_Beaker_roto_upSprite(0.5f, () =>
                        {
                            Beaker_dirtywaterSprite.renderer.enabled = false;
                            Beaker_sSprite.collider.enabled = false;
                            Destroy(Beaker_sSprite.gameObject);
                            Destroy(ItemFocus);
                            Beaker_roto_sSprite.SetSprite("beaker_clearWater_s");
                            Clearwater_get_flg = true;
                        }));
                    }));
                }));
            }
            // Clearwater_get_flg is set only inside the last callback, so this block cannot run in
            // the call that started the chain. Clearwater_use_flg limits it to one run.
            if (Clearwater_get_flg && !Clearwater_use_flg)
            {
                Beaker_roto_upSprite.renderer.enabled = false;
                Beaker_roto_upSprite.collider.enabled = false;
                audio.clip = ItemGet;
                audio.Play();
                Beaker_roto_sSprite.transform.position = new Vector3(368.0f, 117.0f, -11.0f);
                Beaker_roto_sSprite.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
                Clearwater_use_flg = true;
                Beaker_roka_s.SendMessage("Flg_off");
            }
        }
        /// <summary>
        /// Toggles selection of the collected beaker. Plant_flg is kept equal to FocusState, so
        /// Grow works only while the beaker is selected.
        /// </summary>
        void Clear_beaker()
        {

            if (Clearwater_use_flg)
            {
                if (!FocusState)
                {
                    ItemFocus2.transform.position = new Vector3(368.0f, 118.0f, -12.0f);
                    audio.clip = ItemUse;
                    audio.Play();
                    FocusState = true;
                    Plant_flg = true;


                }
                else
                {
                    // z 0 moves the marker back; the use sound plays only when selecting.
                    ItemFocus2.transform.position = new Vector3(368.0f, 118.0f, 0.0f);
                    FocusState = false;
                    Plant_flg = false;
                }
            }
        }

        /// <summary>
        /// Runs only while the beaker is selected. It swaps in both asagao sprites, destroys the
        /// beaker and its marker, and clears Plant_flg so the step cannot repeat.
        /// </summary>
        void Grow()
        {
            if (Plant_flg)
            {
                audio.clip = Check_se;
                audio.Play();
                Spite_up_Sprite.SetSprite("asagao_up");
                Spite_s_Sprite.SetSprite("asagao_s");

                Destroy(Beaker_roto_sSprite.gameObject);
                Destroy(ItemFocus2);
                Plant_flg = false;

            }
        }

        void Watertap_up_on()
        {

            Water_tap_flg = true;


        }
        void Watertap_up_off()
        {
            Water_tap_flg = false;


        }
        void Roka_on()
        {
            Roka_use_flg = true;
        }
        void Roka_off()
        {
            Roka_use_flg = false;
        }

        /// <summary>
        /// Each Bn sets one door flag and the matching Bns clears it. The order of calls does not
        /// matter; only the state of all nine when Enter runs counts.
        /// </summary>
        void B1()
        {
            clear_1_flg = true;

        }

        void B1s()
        {
            clear_1_flg = false;

        }

        void B2()
        {
            clear_2_flg = true;

        }

        void B2s()
        {
            clear_2_flg = false;

        }

        void B3()
        {
            clear_3_flg = true;

        }

        void B3s()
        {
            clear_3_flg = false;

        }
        void B4()
        {
            clear_4_flg = true;

        }

        void B4s()
        {
            clear_4_flg = false;

        }
        void B5()
        {
            clear_5_flg = true;

        }

        void B5s()
        {
            clear_5_flg = false;

        }
        void B6()
        {
            clear_6_flg = true;

        }

        void B6s()
        {
            clear_6_flg = false;

        }
        void B7()
        {
            clear_7_flg = true;

        }

        void B7s()
        {
            clear_7_flg = false;

        }
        void B8()
        {
            clear_8_flg = true;

        }

        void B8s()
        {
            clear_8_flg = false;

        }
        void B9()
        {
            clear_9_flg = true;

        }

        void B9s()
        {
            clear_9_flg = false;

        }
        /// <summary>
        /// With all nine flags set, it hides and disables the switch and sends ClearState to Door.
        /// Otherwise it plays false_se and leaves the flags unchanged.
        /// </summary>
        void Enter()
        {
            if (clear_1_flg && clear_2_flg && clear_3_flg && clear_4_flg && clear_5_flg && clear_6_flg && clear_7_flg && clear_8_flg && clear_9_flg)
            {
                Doorswitch.renderer.enabled = false;
                Doorswitch.collider.enabled = false;
                Door.SendMessage("ClearState", true);
            }
            else
            {
                audio.clip = false_se;
                audio.Play();

            }
        }

        /// <summary>
        /// Fades the dirty drip in with alpha set to aTime / sec. Halving deltaTime doubles the
        /// length, so sec 1.5 lasts about 3 s; yield return 0 waits one frame.
        /// </summary>
        public IEnumerator GoAlpha255_Drip_dirtywaterSprite(float sec, System.Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;

                Drip_dirtywaterSprite.color = new Color(Drip_dirtywaterSprite.color.r, Drip_dirtywaterSprite.color.g, Drip_dirtywaterSprite.color.b, aTime / sec);

                yield return 0;
            }
            // The callback runs after the loop, which is how the fades are chained one after
            // another.
            if (cb != null) cb();
            yield return 0;
        }

        /// <summary>
        /// Alpha falls from 1 to 0.
        /// </summary>
        public IEnumerator GoAlpha0_Drip_dirtywaterSprite(float sec, System.Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;
                Drip_dirtywaterSprite.color = new Color(Drip_dirtywaterSprite.color.r, Drip_dirtywaterSprite.color.g, Drip_dirtywaterSprite.color.b, 1 - aTime / sec);

                yield return 0;
            }
            if (cb != null) cb();
            yield return 0;
        }

        /// <summary>
        /// Grows the dirty water from scale 0 to about 1 on x and y over twice sec.
        /// </summary>
        public IEnumerator Dirty_waterSprite_wide(float sec, System.Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;

                Dirty_waterSprite.transform.localScale = new Vector3(aTime / sec, aTime / sec, 1f);

                yield return 0;
            }
            if (cb != null) cb();
            yield return 0;
        }

        public IEnumerator GoAlpha255_Drip_waterSprite(float sec, System.Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;

                DripwaterSprite.color = new Color(DripwaterSprite.color.r, DripwaterSprite.color.g, DripwaterSprite.color.b, aTime / sec);

                yield return 0;
            }
            if (cb != null) cb();
            yield return 0;
        }

        /// <summary>
        /// Alpha is 1 - aTime / sec, the reverse of the fade-in above.
        /// </summary>
        public IEnumerator GoAlpha0_Drip_waterSprite(float sec, System.Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;
                DripwaterSprite.color = new Color(DripwaterSprite.color.r, DripwaterSprite.color.g, DripwaterSprite.color.b, 1 - aTime / sec);

                yield return 0;
            }
            if (cb != null) cb();
            yield return 0;
        }
        public IEnumerator GoAlpha0_Beaker_roto_upSprite(float sec, System.Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;
                Beaker_roto_upSprite.color = new Color(Beaker_roto_upSprite.color.r, Beaker_roto_upSprite.color.g, Beaker_roto_upSprite.color.b, 1 - aTime / sec);

                yield return 0;
            }
            if (cb != null) cb();
            yield return 0;
        }

        /// <summary>
        /// The Roka chain calls this with sec 0.5, so it lasts about 1 s.
        /// </summary>
        public IEnumerator GoAlpha255_Beaker_roto_upSprite(float sec, System.Action cb)
        {
            float aTime = 0;
            while (aTime < sec)
            {
                aTime += Time.deltaTime / 2;

                Beaker_roto_upSprite.color = new Color(Beaker_roto_upSprite.color.r, Beaker_roto_upSprite.color.g, Beaker_roto_upSprite.color.b, aTime / sec);

                yield return 0;
            }
            if (cb != null) cb();
            yield return 0;
        }

    }



}
