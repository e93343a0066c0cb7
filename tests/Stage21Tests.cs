/*
 * Plays stage 21 through in one test. The match and cap from stage 20 light the three lamps, and
 * the shutter button checks how many times each lamp was lit. A wrong count plays the failure clip
 * and lets the lamps be tried again. Success raises the clipped shutter and lets the finger door
 * take a tap. After that, three markers must be held down in turn to open the door, and a touch
 * elsewhere afterwards sets no marker flag.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LateStages;
using static Xunit.Assert;

public class StageTwentyOneTests
{
    ClearChain chain;
    GameObject mg, machi, cap, juke;
    scool.men21.Manager m;

    void Scene()
    {
        chain = new ClearChain(21);
        mg = Obj("Manager", 0, 0, typeof(AudioSource), typeof(scool.men21.Manager));
        m = mg.GetComponent<scool.men21.Manager>();
        m.DoorSprite = chain.door.AddComponent<tk2dSprite>();
        m.Fire1 = Fire(1); m.Fire2 = Fire(2); m.Fire3 = Fire(3);
        m.Al_lamp1Sprite = Sp("L1", 0, 0, true); m.Al_lamp2Sprite = Sp("L2", 0, 0, true); m.Al_lamp3Sprite = Sp("L3", 0, 0, true);
        m.Button_boardSprite = Sp("Button_board");
        m.ButtonSprite = Sp("Button", 0, 0, true);
        m.ShutterClippedSprite = Obj("Shutter", 0, 0, typeof(Renderer), typeof(tk2dClippedSprite)).GetComponent<tk2dClippedSprite>();
        m.Door_simon_upSprite = Sp("Door_simon_up", 3635.949f, 534.92f);
        m.Door_simonSprite = Sp("Door_simon", 0, 0, true, typeof(scool.men21.Door_simon));
        // The shutter button and the finger door start with their colliders off. The finger door
        // refuses taps until the lamps succeed.
        m.ButtonSprite.collider.enabled = m.Door_simonSprite.collider.enabled = false;
        var ds = m.Door_simonSprite.GetComponent<scool.men21.Door_simon>();
        ds.Door_simonSprite = m.Door_simon_upSprite; ds.Manager = mg;
        // The markers on screen, each 100 by 100.
        m.Simon_green = Sp("Simon_green", 150, 400, true, typeof(Simon_green));
        m.Simon_red = Sp("Simon_red", 320, 400, true, typeof(Simon_red));
        m.Simon_blue = Sp("Simon_blue", 490, 400, true, typeof(Simon_blue));
        var g = m.Simon_green.GetComponent<Simon_green>();
        g.Manager = m.Simon_red.GetComponent<Simon_red>().Manager = m.Simon_blue.GetComponent<Simon_blue>().Manager = mg;
        g.Simon_red = m.Simon_red.gameObject;
        m.Juke_box = juke = Obj("Juke_box", 0, 0, typeof(AudioSource), typeof(Juke_box));
        var jb = juke.GetComponent<Juke_box>();
        jb.Maru_se = Clip("maru"); jb.Failed_se = Clip("batu"); jb.Succesed_se = Clip("clear");
        m.Filed_se = Clip("failed"); m.Successed_se = Clip("success");
        machi = Obj("Machi", 0, 0, typeof(BoxCollider), typeof(AudioSource), typeof(scool.men20.Machi));
        cap = Obj("Cap", 0, 0, typeof(BoxCollider), typeof(AudioSource), typeof(scool.men20.Cap));
        var mc = machi.GetComponent<scool.men20.Machi>();
        mc.Manager = mg; mc.Cap = cap; mc.ItemFocus = Obj("ItemFocus", 273, 114);
        var cp = cap.GetComponent<scool.men20.Cap>();
        cp.Manager = mg; cp.Machi = machi; cp.ItemFocus = Obj("ItemFocus2", 367, 114);
    }

    void Lamps(params int[] ns)
    {
        var lamps = new[] { m.Al_lamp1Sprite, m.Al_lamp2Sprite, m.Al_lamp3Sprite };
        // n is 1-based. Each lamp tap must be accepted and sends FireNMouseDown to the manager.
        foreach (var n in ns) True(Hit(lamps[n - 1], mg, "Fire" + n + "MouseDown"));
    }

    // The cap on the lamps, then the match again.
    void CapThenMatch()
    {
        True(Engine.Tap(cap, "CapOnMouseDown"));
        True(Engine.Tap(machi, "MachiOnMouseDown"));
    }

    // A finger lands on the last marker while the ones before stay down, each on its marker's lower part (the hit
    // area ends 60 below the top).
    void Touch(params tk2dSprite[] on)
    {
        Engine.SetTouches(on.Select((s, i) => Engine.Finger(i, s.transform.position.x, s.transform.position.y - 30,
            i == on.Length - 1 ? TouchPhase.Began : TouchPhase.Stationary)).ToArray());
        // The one-step drag on the newest marker delivers the touch, and it must be accepted.
        True(Engine.Drag(on.Last().gameObject, on.Last().transform.position, 1));
    }

    [Fact]
    public void LampsLitTwiceThriceOnceAndThreeFingersOpenTheDoor()
    {
        Load("21men", Scene);
        // Both picked up, then the match in hand.
        Engine.Tap(machi, "MachiOnMouseDown"); Engine.Tap(cap, "CapOnMouseDown"); Engine.Tap(machi, "MachiOnMouseDown");
        Lamps(1, 2, 3);
        Engine.Seconds(1.6f);
        // Each lamp lit once is wrong: the failure sound, the flames out, the lamps take taps again.
        True(Hit(m.ButtonSprite, mg, "Shutteropen"));
        Equal("failed", Heard(mg));
        False(m.Fire1.particleSystem.isPlaying);
        // Lamp 3's single light does not carry over: lamps 1 and 2 right with lamp 3 unlit fail too.
        Lamps(1, 2);
        CapThenMatch();
        Lamps(1, 2);
        CapThenMatch();
        Lamps(2);
        True(Hit(m.ButtonSprite, mg, "Shutteropen"));
        Equal("failed", Heard(mg));
        // Here 1 2 3, then 1 2, then 2 lights lamp 1 twice, lamp 2 three times and lamp 3 once.
        // Before the button is pressed, the finger door still refuses taps.
        Lamps(1, 2, 3);
        CapThenMatch();
        Lamps(1, 2);
        CapThenMatch();
        Lamps(2);
        False(Engine.Tap(m.Door_simonSprite.gameObject, "DoorsimonOnMouseDown"));
        True(Hit(m.ButtonSprite, mg, "Shutteropen"));
        Equal("success", Heard(mg));
        Engine.Seconds(1.2f);
        // Success starts the shutter rising, so its ClipRect.y reaches at least 1 within 1.2
        // seconds.
        True(m.ShutterClippedSprite.ClipRect.y >= 1);

        True(Engine.Tap(m.Door_simonSprite.gameObject, "DoorsimonOnMouseDown"));
        Engine.Seconds(0.3f);
        False(chain.Opens());
        // Green first, then green with red, then all three: each new finger added while the
        // earlier ones stay down plays maru, maru and then the clear clip.
        Touch(m.Simon_green);
        Touch(m.Simon_green, m.Simon_red);
        Touch(m.Simon_green, m.Simon_red, m.Simon_blue);
        Equal(new[] { "maru", "maru", "clear" }, juke.audio.played.Select(c => c.name));
        Equal("finger_switch_clear", m.Door_simon_upSprite.spriteName);
        True(chain.Opens());
        Contains(chain.Clear(), new[] { "AdFuture", "22men" });
        // Released, the blue marker takes no touch made elsewhere.
        Engine.SetTouches(Engine.Finger(0, 100, 100, TouchPhase.Began));
        Engine.Frame();
        False(m.Simon_blue_flg);
        Empty(Engine.errors);
    }
}
