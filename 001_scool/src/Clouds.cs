/*
 * Drifts six tk2d cloud sprites from right to left across the sky using Go tweens. Start launches
 * one tween per cloud from wherever it sits toward x = -324, keeping its own y and z = -1. Each
 * tween's onComplete snaps the sprite back to x = 433 at the same height and calls that cloud's
 * CloudN_repeat method. A repeat method starts another pass, with its own duration, only while its
 * CloudN_flg is true, and chains itself the same way, so each cloud loops on its own. With a flag
 * left false, the cloud makes one trip, jumps to x = 433 and stays there.
 */
using UnityEngine;

public class Clouds : MonoBehaviour
{
    public tk2dSprite Cloud1;
    public tk2dSprite Cloud2;
    public tk2dSprite Cloud3;
    public tk2dSprite Cloud4;
    public tk2dSprite Cloud5;
    public tk2dSprite Cloud6;

    /// <summary>
    /// These flags are checked only when a pass finishes. They default to false, so looping must be
    /// switched on in the Inspector or at run time, and clearing one stops that cloud after its
    /// current pass.
    /// </summary>
    public bool Cloud1_flg = false;
    public bool Cloud2_flg = false;
    public bool Cloud3_flg = false;
    public bool Cloud4_flg = false;
    public bool Cloud5_flg = false;
    public bool Cloud6_flg = false;
    


    // Use this for initialization
    void Start()
    {

        // The first pass can run at a different speed from later ones: Cloud1 takes 4 s here, then
        // 15 s per loop in Cloud1_repeat.
        Go.to(Cloud1.transform, 4.0f, new GoTweenConfig().localPosition(new Vector3(-324, 309, -1), false).onComplete(c =>
        {
            Cloud1.transform.localPosition = new Vector3(433, 309, -1);
            Cloud1_repeat();
        }));

        //中
        Go.to(Cloud2.transform, 20.0f, new GoTweenConfig().localPosition(new Vector3(-324, 474, -1), false).onComplete(c =>
        {
            Cloud2.transform.localPosition = new Vector3(433, 474, -1);
            Cloud2_repeat();
        }));

        //後
        Go.to(Cloud3.transform, 8.0f, new GoTweenConfig().localPosition(new Vector3(-324, 386, -1), false).onComplete(c =>
        {
            Cloud3.transform.localPosition = new Vector3(433, 386, -1);
            Cloud3_repeat();
        }));

        //前
        Go.to(Cloud4.transform, 20.0f, new GoTweenConfig().localPosition(new Vector3(-324, 309, -1), false).onComplete(c =>
        {
            Cloud4.transform.localPosition = new Vector3(433, 309, -1);
            Cloud4_repeat();
        }));
        //中
        Go.to(Cloud5.transform, 5.0f, new GoTweenConfig().localPosition(new Vector3(-324, 471, -1), false).onComplete(c =>
        {
            Cloud5.transform.localPosition = new Vector3(433, 471, -1);
            Cloud5_repeat();
        }));

        //後
        Go.to(Cloud6.transform, 20.0f, new GoTweenConfig().localPosition(new Vector3(-324, 386, -1), false).onComplete(c =>
        {
            Cloud6.transform.localPosition = new Vector3(433, 386, -1);
            Cloud6_repeat();
        }));
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Each call schedules one new tween rather than recursing at once, so the chain never grows
    /// the stack; the next call happens only when this tween completes.
    /// </summary>
    private void Cloud1_repeat()
    {
        if (Cloud1_flg == true)
            
        {

            
            Go.to(Cloud1.transform, 15.0f, new GoTweenConfig().localPosition(new Vector3(-324, 309, -1), false).onComplete(c =>
            {
                Cloud1.transform.localPosition = new Vector3(433, 309, -1);
                Cloud1_repeat();
            }));
        }
    }

    private void Cloud2_repeat()
    {
        if (Cloud2_flg == true)
        {
            Go.to(Cloud2.transform, 18.0f, new GoTweenConfig().localPosition(new Vector3(-324, 474, -1), false).onComplete(c =>
            {
                Cloud2.transform.localPosition = new Vector3(433, 474, -1);
                Cloud2_repeat();
            }));
        }
    }
    private void Cloud3_repeat()
    {
        if (Cloud3_flg == true)
        {
            Go.to(Cloud3.transform, 14.0f, new GoTweenConfig().localPosition(new Vector3(-324, 386, -1), false).onComplete(c =>
            {
                Cloud3.transform.localPosition = new Vector3(433, 386, -1);
                Cloud3_repeat();
            }));
        }
    }
    private void Cloud4_repeat()
    {
        if (Cloud4_flg  == true)
        {
            Go.to(Cloud4.transform, 23.0f, new GoTweenConfig().localPosition(new Vector3(-324, 309, -1), false).onComplete(c =>
            {
                Cloud4.transform.localPosition = new Vector3(433, 309, -1);
                Cloud4_repeat();
            }));
        }
    }
    private void Cloud5_repeat()
    {
        if (Cloud5_flg == true)
        {
            Go.to(Cloud5.transform, 10.0f, new GoTweenConfig().localPosition(new Vector3(-324, 471, -1), false).onComplete(c =>
            {
                Cloud5.transform.localPosition = new Vector3(433, 471, -1);
                Cloud5_repeat();
            }));
        }
    }
    private void Cloud6_repeat()
    {
        if (Cloud6_flg == true)
        {
            Go.to(Cloud6.transform, 25.0f, new GoTweenConfig().localPosition(new Vector3(-324, 386, -1), false).onComplete(c =>
            {
                Cloud6.transform.localPosition = new Vector3(433, 386, -1);
                Cloud6_repeat();
            }));
        }
    }




}
