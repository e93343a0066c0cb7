/*
 * MidRoom gives stages 10 to 13 short helpers for building scene objects and tapping them.
 * Stage10Tests presses five buttons first in a wrong order and then in the right one, and checks
 * the sound and the delayed door unlock that follow.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Scene building for stages 10 to 13.</summary>
static class MidRoom
{
    /// <summary>An object with its script, a collider, an audio source and more components.</summary>
    public static T Add<T>(string name, float x, float y, params Type[] more) where T : Component
    {
        // Every object from Add gets a BoxCollider and an AudioSource, so tappable, sound-playing
        // scripts need no more setup; extra components follow in the order given.
        var go = Engine.Create(name, new Vector3(x, y, 0), typeof(T), typeof(BoxCollider), typeof(AudioSource));
        foreach (var t in more) go.AddComponent(t);
        return go.GetComponent<T>();
    }

    /// <summary>A sprite of the scene, with a collider when it takes taps.</summary>
    public static tk2dSprite Sprite(string name, float x = 0, float y = 0, bool collider = false)
    {
        var go = Engine.Create(name, new Vector3(x, y, 0), typeof(tk2dSprite));
        if (collider) go.AddComponent<BoxCollider>();
        return go.GetComponent<tk2dSprite>();
    }

    /// <summary>Taps the object n times; false when a tap is refused.</summary>
    public static bool Tap(Component c, int n = 1)
    {
        bool ok = true;
        // The &= keeps tapping after a refusal, so all n taps are always sent; the result is false
        // if any tap was refused, and n = 0 gives true.
        for (int i = 0; i < n; i++) ok &= Engine.Tap(c.gameObject);
        return ok;
    }

    /// <summary>
    /// Returns the last clip in the object's played list, or null when nothing has played.
    /// </summary>
    public static AudioClip Last(GameObject go) { var p = go.audio.played; return p.Count == 0 ? null : p[p.Count - 1]; }
}

public class Stage10Tests
{
    [Fact]
    public void ButtonsFourThreeOneTwoThenCheckUnlockTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        scool.men10.BtnManager m = null;
        GameObject[] b = new GameObject[5];
        Engine.Scene("10men", () =>
        {
            chain = new ClearChain(10);
            m = MidRoom.Add<scool.men10.BtnManager>("BtnManager", 0, 0);
            for (int i = 0; i < 5; i++) b[i] = MidRoom.Sprite("Btn" + (i + 1), 100 + 100 * i, 200, true).gameObject;
            m.Btn1 = b[0]; m.Btn2 = b[1]; m.Btn3 = b[2]; m.Btn4 = b[3]; m.HousouBtn = b[4];
            m.Mike = MidRoom.Add<scool.men10.Mike>("Mike", 300, 600).gameObject;
            m.Door = chain.door;
            m.BUBU = new AudioClip(); m.SEIKAI = new AudioClip(); m.KEYOPENBGM = new AudioClip();
        });
        Engine.Frame();
        // Buttons 1 to 4 send BtnDown1 to BtnDown4 and button 5 sends BtnChack, always to the
        // manager.
        Func<int, bool> press = i => Engine.Tap(b[i - 1], i == 5 ? "BtnChack" : "BtnDown" + i, m.gameObject);

        // The order 4, 3, 2, 1 then check is wrong: BUBU plays, and three seconds later the door
        // is still shut.
        foreach (var i in new[] { 4, 3, 2, 1, 5 }) Assert.True(press(i));
        Assert.Same(m.BUBU, MidRoom.Last(m.gameObject));
        Engine.Seconds(3);
        Assert.False(chain.Opens());

        // The order 4, 3, 1, 2 then check is right: SEIKAI plays, the buttons and mike refuse
        // taps, and the door unlocks between 2.4 and 2.5 s later.
        foreach (var i in new[] { 4, 3, 1, 2, 5 }) press(i);
        Assert.Same(m.SEIKAI, MidRoom.Last(m.gameObject));
        Assert.False(press(1));
        Assert.False(MidRoom.Tap(m.Mike.transform));
        Engine.Seconds(2.4f);
        Assert.False(chain.door.GetComponent<Door>().ClearFLG);
        Engine.Seconds(0.1f);
        Assert.Same(m.KEYOPENBGM, MidRoom.Last(m.gameObject));
        Assert.True(chain.Opens());
        Assert.Empty(Engine.errors);
    }
}
