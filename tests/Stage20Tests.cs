/*
 * Builds and plays stage 20. LateStages supplies the helpers that later stages share: positioned
 * objects and sprites, taps routed to a target, a fresh load, fire objects and clip lookups. The
 * scene hangs the lamp and its SimonSet under BigBgCharge and wires the doors, shutters, fires and
 * glass to one manager. One test holds a finger on the lamp, first too briefly and then long
 * enough to open the door. The other lights the lamps, watches the fire hint and plays three door
 * rounds, including a wrong door that resets them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static LateStages;
using static Xunit.Assert;

// Scene pieces for stages 20 to 23.
static class LateStages
{
    public static GameObject Obj(string n, float x, float y, params Type[] t) { return Engine.Create(n, new Vector3(x, y, 0), t); }

    // A sprite, tappable when it has a collider.
    public static tk2dSprite Sp(string n, float x = 0, float y = 0, bool tap = false, params Type[] more)
    {
        var go = Obj(n, x, y, typeof(Renderer), typeof(tk2dSprite));
        if (tap) go.AddComponent<BoxCollider>();
        foreach (var t in more) go.AddComponent(t);
        return go.GetComponent<tk2dSprite>();
    }

    // A tap on a scene button that sends its message to target; refused while the button's collider is off.
    public static bool Hit(UnityEngine.Object button, GameObject target, string message)
    {
        // button must be a GameObject or a Component. The tap goes to that object and names target
        // as the receiver of the message.
        return Engine.Tap(button as GameObject ?? ((Component)button).gameObject, message, target);
    }

    // A fresh install, the level's scene built and one frame run.
    public static void Load(string level, Action build) { Engine.Reset(); Engine.Scene(level, build); Engine.Frame(); }

    /// <summary>
    /// Fire i sits at x 200 * i - 74 (126, 326 and 526). It gets a particle system and the script
    /// type Fire1 to Fire3, found by name in Fire1's assembly.
    /// </summary>
    public static GameObject Fire(int i) { return Obj("Fire" + i, 200 * i - 74, 300, typeof(Fire1).Assembly.GetType("Fire" + i), typeof(ParticleSystem)); }
    public static AudioClip Clip(string n) { return new AudioClip { name = n }; }
    /// <summary>
    /// Returns the name of the last clip the object's audio played, or null if it has played none.
    /// </summary>
    public static string Heard(GameObject go) { var p = go.audio.played; return p.Count == 0 ? null : p.Last().name; }
}

public class StageTwentyTests
{
    ClearChain chain;
    GameObject mg, simon;
    scool.men20.Manager m;
    tk2dSprite ranp;

    void Scene()
    {
        chain = new ClearChain(20);
        // The clear object starts hidden. The door starts at x -1000 and is expected near x 230
        // once it opens.
        chain.clearObj.AddComponent<Renderer>().enabled = false;
        chain.door.transform.position = new Vector3(-1000, 437, 2);
        mg = Obj("Manager", 0, 0, typeof(AudioSource), typeof(scool.men20.Manager));
        m = mg.GetComponent<scool.men20.Manager>();
        m.Door = chain.door; m.ClearObj = chain.clearObj;
        m.Fadein20 = Sp("Fadein20", -1000, 534, false, typeof(Fadein20));
        m.Wall = Sp("Wall", 328, 583); m.Wall1 = Sp("Wall1"); m.Wall2 = Sp("Wall2");
        m.DoorBase1 = Sp("DoorBase1", 0, 0, true); m.DoorBase2 = Sp("DoorBase2", 0, 0, true); m.DoorBase3 = Sp("DoorBase3", 0, 0, true);
        m.Glass20 = Sp("Glass20", 0, 0, true);
        m.Glass20.renderer.enabled = false;
        m.Glass20.transform.parent = m.DoorBase3.transform;
        m.Shutter1 = Obj("Shutter1", 0, 0); m.Shutter2 = Obj("Shutter2", 0, 0); m.Shutter3 = Obj("Shutter3", 0, 0);
        m.Fire1 = Fire(1); m.Fire2 = Fire(2); m.Fire3 = Fire(3);
        m.al_lamp1 = Obj("L1", 0, 0, typeof(BoxCollider)); m.al_lamp2 = Obj("L2", 0, 0, typeof(BoxCollider)); m.al_lamp3 = Obj("L3", 0, 0, typeof(BoxCollider));
        m.Machi = Obj("Machi", 0, 0, typeof(BoxCollider));
        m.ItemFocus = Obj("ItemFocus", 0, 0);
        m.BigBgCharge = Obj("BigBgCharge", -589, 540);
        m.KeyLock = Clip("lock");
        // The lamp to hold, inside the glass view.
        simon = Obj("SimonSet", -589, 500, typeof(BoxCollider), typeof(SimonSet));
        ranp = Sp("Ranp", -589, 600);
        // Both the lamp and SimonSet hang under BigBgCharge.
        simon.transform.parent = ranp.transform.parent = m.BigBgCharge.transform;
        var s = simon.GetComponent<SimonSet>();
        s.Manager = mg; s.Ranp = ranp;
    }

    // A finger held on the lamp for that many frames; lifted in one more frame (phase Ended, its OnMouseUp before
    // that frame's Update, as the engine sends mouse events) or not.
    void Hold(int frames, bool lift = false)
    {
        var at = simon.transform.position;
        Engine.SetTouches(Engine.Finger(0, at.x, at.y));
        True(Engine.Press(simon));
        Engine.Frames(frames);
        if (lift) Engine.SetTouches(Engine.Finger(0, at.x, at.y, TouchPhase.Ended));
        Engine.Release();
        if (lift) Engine.Frame();
    }

    [Fact]
    public void HoldingTheLampFor121FramesUnlocksTheDoor()
    {
        Load("20men", Scene);
        False(chain.Opens());
        // The glass must take its tap before the lamp is held.
        True(Hit(m.Glass20, mg, "Glass20OnMouseDown"));
        // Lifting the finger before the lamp is full puts it out.
        Hold(60, true);
        Equal("light_00", ranp.spriteName);
        False(chain.clearObj.collider.enabled);
        // Holding for 121 frames without lifting leaves the lamp at light_04, and the lamp refuses
        // taps after that.
        Hold(121);
        Equal("light_04", ranp.spriteName);
        False(Engine.Tap(simon));
        True(chain.Opens());
        // A precision of 1 compares to one decimal place. Clearing the stage stores 20 as MyScore.
        Equal(230, chain.door.transform.position.x, 1);
        Contains(chain.Clear(), new[] { "AdFuture", "21men" });
        Equal(20, PlayerPrefs.GetInt("MyScore"));
        Empty(Engine.errors);
    }

    /// <summary>
    /// Gives one flag per fire, Fire1 first, set true while that fire's particle system plays.
    /// </summary>
    bool[] Fires() { return new[] { m.Fire1, m.Fire2, m.Fire3 }.Select(f => f.particleSystem.isPlaying).ToArray(); }

    /// <summary>
    /// In one round the first tap is taken and an immediate second tap is refused. The 4.1 seconds
    /// that follow let the round finish.
    /// </summary>
    void Round(tk2dSprite door)
    {
        True(Hit(door, mg, door.name + "OnMouseDown"));
        False(Hit(door, mg, door.name + "OnMouseDown"));
        Engine.Seconds(4.1f);
    }

    [Fact]
    public void LampsRaiseTheShuttersAndThreeDoorRoundsEndOnTheGlass()
    {
        Load("20men", Scene);
        True(Hit(m.DoorBase1, mg, "DoorBase1OnMouseDown"));
        // Tapped before the shutters are up, DoorBase1 only plays the lock clip.
        Equal("lock", Heard(mg));
        // The match is tapped twice, and neither result is asserted.
        Hit(m.Machi, mg, "MachiOnMouseDown");
        Hit(m.Machi, mg, "MachiOnMouseDown");
        var lamps = new[] { m.al_lamp1, m.al_lamp2, m.al_lamp3 };
        for (int i = 0; i < 3; i++)
        {
            // Each lamp takes one Fire message and refuses a repeat.
            True(Hit(lamps[i], mg, "Fire" + (i + 1) + "MouseDown"));
            False(Hit(lamps[i], mg, "Fire" + (i + 1) + "MouseDown"));
        }
        Engine.Frame();
        Engine.Seconds(2.1f);
        Equal(580, m.Shutter3.transform.position.y, 1);
        // The fire hint: all out, then lamp 1, then 2, ...
        Engine.Seconds(3.1f);
        // About 5.2 seconds after the lamps only fire 1 plays, and 2.5 seconds later only fire 2
        // plays.
        Equal(new[] { true, false, false }, Fires());
        Engine.Seconds(2.5f);
        Equal(new[] { false, true, false }, Fires());

        Round(m.DoorBase1);
        Equal(328, m.Wall2.transform.position.x);
        // A wrong door in round 2 sends the room back to round 1.
        Round(m.DoorBase3);
        // The wrong door moves Wall back to x 328 and makes doors 1 and 3 tappable again, so the
        // rounds restart from DoorBase1.
        Equal(328, m.Wall.transform.position.x);
        True(m.DoorBase1.collider.enabled && m.DoorBase3.collider.enabled);
        Round(m.DoorBase1);
        Round(m.DoorBase2);
        // The right order is 1, 2, 3. After round 2, DoorBase3 stands at x 330, and its round
        // shows door_2 and reveals Glass20, which is parented to it.
        Equal(330, m.DoorBase3.transform.position.x);
        Round(m.DoorBase3);
        Equal("door_2", m.DoorBase3.spriteName);
        True(m.Glass20.renderer.enabled);
        Empty(Engine.errors);
    }
}
