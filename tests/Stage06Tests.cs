/*
 * Stage 6 runs through a window that scrolls away once, a wall that sounds, and three clock Move
 * objects started by MoveManager's button. It continues with signals driven through HitChack and
 * SignalMaster, and a key that unlocks a scool.men6.Door. SixToNineRoom builds each object with a
 * square collider and an AudioSource, and gives clips names so Heard can read back the last sound.
 * The frame counts are chosen to land just after each signal change.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene building shared by the stage 6 to 9 tests.</summary>
static class SixToNineRoom
{
    /// <summary>An object with its scripts, a square BoxCollider of that size and an AudioSource.</summary>
    public static GameObject Box(string name, float x, float y, float size, params Type[] scripts)
    {
        // BoxCollider and AudioSource are always appended, so callers list only their scripts.
        var go = Engine.Create(name, new Vector3(x, y, 0), scripts.Concat(new[] { typeof(BoxCollider), typeof(AudioSource) }).ToArray());
        ((BoxCollider)go.collider).size = new Vector3(size, size, 1);
        return go;
    }

    public static AudioClip Clip(string name) { return new AudioClip { name = name }; }

    /// <summary>The clip the object played last.</summary>
    public static string Heard(GameObject go) { var p = go.audio.played; return p.Count == 0 ? null : p[p.Count - 1]?.name; }
}

public class Stage06Tests
{
    [Fact]
    public void WindowScrollingClocksSignalsAndKeyOpenTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        GameObject window = null, wall = null, btn = null, manager = null, key = null;
        var clocks = new GameObject[3];
        var signals = new GameObject[3];
        Engine.Scene("6men", () =>
        {
            // ClearChain is given the men6 Door type in place of its default door.
            chain = new ClearChain(6, typeof(scool.men6.Door));
            var door = chain.door.GetComponent<scool.men6.Door>();
            door.DoorOpen = SixToNineRoom.Clip("DoorOpen");
            door.DoorBatu = SixToNineRoom.Clip("DoorBatu");
            window = SixToNineRoom.Box("Window2", 270, 650, 100, typeof(scool.men6.Window2));
            wall = SixToNineRoom.Box("Wall", 600, 150, 50, typeof(scool.men6.Wall));
            btn = SixToNineRoom.Box("StartBtn", 320, 80, 60);
            manager = Engine.Create("MoveManager", Vector3.zero, typeof(MoveManager), typeof(AudioSource));
            var sm = Engine.Create("SignalMaster", Vector3.zero, typeof(SignalMaster)).GetComponent<SignalMaster>();
            for (int i = 0; i < 3; i++)
            {
                clocks[i] = SixToNineRoom.Box("clock" + (i + 2), 500 + 200 * i, 800, 60, typeof(scool.men6.Move));
                clocks[i].tag = "clock" + (i + 2);
                clocks[i].GetComponent<scool.men6.Move>().MoveNum = i + 2;
                signals[i] = Engine.Create("Signal" + (i + 1), new Vector3(120 - 30 * i, 521, 0));
            }
            var mm = manager.GetComponent<MoveManager>();
            mm.Btn = btn; mm.Move2 = clocks[0]; mm.Move3 = clocks[1]; mm.Move4 = clocks[2];
            sm.Signal1 = signals[0]; sm.Signal2 = signals[1]; sm.Signal3 = signals[2];
            // HitChack is a trigger on the clock row at y 800 and is linked to SignalMaster.
            var hit = SixToNineRoom.Box("HitChack", 300, 800, 100, typeof(HitChack));
            hit.collider.isTrigger = true;
            hit.GetComponent<HitChack>().Signal = sm.gameObject;
            key = SixToNineRoom.Box("Key", 150, 300, 40, typeof(Key));
            key.GetComponent<Key>().Door = chain.door;
            key.GetComponent<Key>().ItemFocus = Engine.Create("ItemFocus", new Vector3(273, 114, 0));
        });
        Engine.Frame();
        Assert.True(Engine.Tap(window));
        Engine.Seconds(0.5f);
        // Half a second after the tap, the window has moved to (470, 492, -2), and it ignores
        // further taps.
        Assert.Equal(new Vector3(470, 492, -2), window.transform.position);
        Assert.False(Engine.Tap(window));
        Assert.True(Engine.Tap(wall));
        Assert.True(wall.audio.isPlaying);

        // The clocks stand still until the start button; then each scrolls 3 a frame.
        Engine.Frames(30);
        Assert.Equal(500, clocks[0].transform.position.x);
        // Passing manager sends the tap on btn to MoveManager, and the false result on the repeat
        // shows the start is one-shot.
        Assert.True(Engine.Tap(btn, "moveflgChange", manager));
        Assert.False(Engine.Tap(btn, "moveflgChange", manager));
        Engine.Frames(60);
        // Sixty frames at 3 per frame take clock 2 from 500 to 320.
        Assert.Equal(320, clocks[0].transform.position.x, 2);
        // Signal1 comes forward to z -6 first and returns to 0 within 40 more frames. Signal2
        // comes forward 20 frames after that.
        Assert.Equal(-6, signals[0].transform.position.z);
        Assert.Equal(0, signals[1].transform.position.z);
        Engine.Frames(40);
        Assert.Equal(0, signals[0].transform.position.z);
        Engine.Frames(20);
        Assert.Equal(-6, signals[1].transform.position.z);

        // Locked, the door buzzes and stays; the key, taken and focused, unlocks it.
        Assert.False(chain.Opens());
        // The refused door plays DoorBatu.
        Assert.Equal("DoorBatu", SixToNineRoom.Heard(chain.door));
        Assert.True(Engine.Tap(key)); Engine.Frame();
        Assert.True(Engine.Tap(key)); Engine.Frame();
        // Once the key is focused, the door opens and moves to (320, 450, 5).
        Assert.True(chain.Opens());
        Assert.Equal(new Vector3(320, 450, 5), chain.door.transform.position);
        Assert.Contains(chain.Clear(), new[] { "AdFuture", "7men" });
        Assert.Empty(Engine.errors);
    }
}
