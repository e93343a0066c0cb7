/*
 * Builds stage 8 and plays it through. Four chairs set the clock digits by repeated taps, the door
 * panel then brings the button panel on screen, and eight buttons plus a fake one decide when the
 * door unlocks. Scene objects are created inside Engine.Scene and captured in locals so the
 * assertions afterwards can reach them. Button wires Btn and Btn_fake through reflection on their
 * Manager and BtnSprite fields, and the clock is read by joining the sprite names of its five
 * digit sprites.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Stage08Tests
{
    static readonly Type[] Chair = { typeof(scool.men8.Chair1), typeof(scool.men8.Chair2), typeof(scool.men8.Chair3), typeof(scool.men8.Chair4) };

    /// <summary>
    /// Places button n on a 3x3 grid centred on the panel: column n % 3 and row n / 3 each shift by
    /// -60, 0 or +60. So n = 4 sits at the centre and n = 8 at (+60, +60), and z -1 keeps it in
    /// front of the panel. The lit twin starts with its renderer off and is handed to the script as
    /// BtnSprite; both are parented so they move with the panel.
    /// </summary>
    static GameObject Button(Type script, int n, GameObject panel, scool.men8.Manager manager)
    {
        var p = panel.transform.position + new Vector3(60 * (n % 3) - 60, 60 * (n / 3) - 60, -1);
        var btn = SixToNineRoom.Box("Btn" + n, p.x, p.y, 50, script);
        btn.transform.parent = panel.transform;
        var lit = Engine.Create("Btn" + n + "_on", p, typeof(Renderer), typeof(tk2dSprite));
        lit.transform.parent = panel.transform;
        lit.renderer.enabled = false;
        script.GetField("Manager").SetValue(btn.GetComponent(script), manager.gameObject);
        script.GetField("BtnSprite").SetValue(btn.GetComponent(script), lit.GetComponent<tk2dSprite>());
        return btn;
    }

    [Fact]
    public void ClockAt3927OpensThePanelAndTheEightButtonsUnlockTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        scool.men8.Manager m = null;
        GameObject panel = null, doorPlay = null, fake = null;
        var chairs = new GameObject[4];
        var buttons = new GameObject[8];
        Engine.Scene("8men", () =>
        {
            chain = new ClearChain(8);
            m = Engine.Create("Manager", Vector3.zero, typeof(scool.men8.Manager), typeof(AudioSource)).GetComponent<scool.men8.Manager>();
            m.Door = chain.door;
            m.Successed = SixToNineRoom.Clip("Successed");
            // All clock and hint sprites share y 800; only their x differs.
            Func<string, float, tk2dSprite> sprite = (n, x) => Engine.Create(n, new Vector3(x, 800, 0), typeof(tk2dSprite)).GetComponent<tk2dSprite>();
            m.Time1 = sprite("Time1", 200); m.Time2 = sprite("Time2", 260); m.Timec = sprite("Timec", 320);
            m.Time3 = sprite("Time3", 380); m.Time4 = sprite("Time4", 440);
            m.HintSprite = sprite("Hint", 100);
            // Alpha 0 hides the hint at the start; the test later expects it to reach nearly 1
            // once the clock is set.
            m.HintSprite.color = new Color(1, 1, 1, 0);
            for (int i = 0; i < 4; i++)
            {
                chairs[i] = SixToNineRoom.Box("Chair" + (i + 1), 100 + 140 * i, 200, 100, typeof(tk2dSprite), Chair[i]);
                Chair[i].GetField("Chair").SetValue(chairs[i].GetComponent(Chair[i]), chairs[i].GetComponent<tk2dSprite>());
                Chair[i].GetField("Manager").SetValue(chairs[i].GetComponent(Chair[i]), m.gameObject);
            }
            m.Chair1Sprite = chairs[0].GetComponent<tk2dSprite>(); m.Chair2Sprite = chairs[1].GetComponent<tk2dSprite>();
            m.Chair3Sprite = chairs[2].GetComponent<tk2dSprite>(); m.Chair4Sprite = chairs[3].GetComponent<tk2dSprite>();
            // The button panel waits off screen, its collider off, until the door's panel is opened.
            panel = SixToNineRoom.Box("ReturnSprite", -700, 480, 300, typeof(tk2dSprite), typeof(scool.men8.Return));
            panel.transform.position = new Vector3(-700, 480, 10);
            panel.collider.enabled = false;
            m.ReturnSprite = panel.GetComponent<tk2dSprite>();
            doorPlay = SixToNineRoom.Box("DoorPlay", 560, 480, 80, typeof(tk2dSprite), typeof(scool.men8.Door_play));
            doorPlay.collider.enabled = false;
            doorPlay.GetComponent<scool.men8.Door_play>().ReturnSprite = m.ReturnSprite;
            m.DoorSprite = doorPlay.GetComponent<tk2dSprite>();
            for (int n = 0; n < 8; n++) buttons[n] = Button(typeof(scool.men8.Btn), n, panel, m);
            fake = Button(typeof(scool.men8.Btn_fake), 8, panel, m);
        });
        Action<GameObject> press = go => { Assert.True(Engine.Tap(go)); Engine.Frame(); };
        // Joins the five sprite names in order, so "12;00" is Time1, Time2, the separator Timec,
        // Time3 and Time4.
        Func<string> clock = () => string.Concat(new[] { m.Time1, m.Time2, m.Timec, m.Time3, m.Time4 }.Select(t => t.spriteName));
        Engine.Frame();
        Assert.Equal("12;00", clock());
        // The door panel's collider is off, so its tap is refused before the clock is right.
        Assert.False(Engine.Tap(doorPlay));

        // Taps per chair, in chair order, that are expected to turn 12;00 into 39;27.
        int[] taps = { 2, 7, 2, 7 };
        for (int i = 0; i < 4; i++) for (int k = 0; k < taps[i]; k++) press(chairs[i]);
        Assert.Equal("39;27", clock());
        Assert.Equal("chair_pipe", chairs[3].GetComponent<tk2dSprite>().spriteName);
        // Once the clock reads 39;27 the chairs refuse more taps.
        Assert.False(Engine.Tap(chairs[0]));
        // After 0.7 s of frames the hint must have faded in to nearly full alpha.
        Engine.Seconds(0.7f);
        Assert.True(m.HintSprite.color.a >= 0.99f);

        press(doorPlay);
        // Opening the door panel moves the button panel from (-700, 480, 10) to (320, 260, -10).
        Assert.Equal(new Vector3(320, 260, -10), panel.transform.position);
        // A fake button holds the door shut through all eight real ones, until it is tapped again.
        press(fake);
        foreach (var b in buttons) press(b);
        Assert.True(buttons[7].GetComponent<scool.men8.Btn>().BtnSprite.renderer.enabled);
        Assert.False(chain.Opens());
        press(fake);
        // Only the second tap on the fake button brings Successed, sends the panel back off screen
        // and lets the door open.
        Assert.Equal("Successed", SixToNineRoom.Heard(m.gameObject));
        Assert.Equal(new Vector3(-700, 480, 10), panel.transform.position);
        Assert.False(Engine.Tap(doorPlay));
        Assert.True(chain.Opens());
        Assert.Contains(chain.Clear(), new[] { "AdFuture", "9men" });
        Assert.Empty(Engine.errors);
    }
}
