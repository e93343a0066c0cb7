/*
 * Plays stage 9. The microphone first gives only its off sound, then the time bar opens a large
 * close-up and four buttons set the clock to 12:00 through BtnDown messages sent to BtnManager.
 * After that the microphone starts a chime, and the door unlocks once it ends. BtnManager's
 * numbered fields are filled by reflection from the loop index, so they must be named BigTimeN,
 * TimeN and BtnN for N from 1 to 4.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class Stage09Tests
{
    [Fact]
    public void TwelveOClockThenTheMicrophoneUnlocksTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        scool.men9.BtnManager m = null;
        GameObject mike = null, timeBar = null, bigBg = null, back = null;
        var btns = new GameObject[4];
        Engine.Scene("9men", () =>
        {
            chain = new ClearChain(9);
            mike = SixToNineRoom.Box("Mike", 560, 150, 80, typeof(Mike));
            var mk = mike.GetComponent<Mike>();
            mk.Door = chain.door;
            mk.housouoff = SixToNineRoom.Clip("housouoff"); mk.housoutrue = SixToNineRoom.Clip("housoutrue");
            mk.ChaimuStart = SixToNineRoom.Clip("ChaimuStart"); mk.KeyOpen = SixToNineRoom.Clip("KeyOpen");
            // BigBg starts at x -585; the time bar is expected to bring it to x 317 and the back
            // button to return it.
            bigBg = Engine.Create("BigBg", new Vector3(-585, 454, -3));
            timeBar = SixToNineRoom.Box("TimeBar", 320, 800, 100, typeof(TimeBar));
            timeBar.GetComponent<TimeBar>().BigBg = bigBg;
            back = SixToNineRoom.Box("BackBtn", 560, 700, 60, typeof(scool.men9.Back));
            back.GetComponent<scool.men9.Back>().BackObject = bigBg;
            m = Engine.Create("BtnManager", Vector3.zero, typeof(scool.men9.BtnManager)).GetComponent<scool.men9.BtnManager>();
            m.Mike = mike;
            var t = typeof(scool.men9.BtnManager);
            for (int i = 1; i <= 4; i++)
            {
                t.GetField("BigTime" + i).SetValue(m, Engine.Create("BigTime" + i, new Vector3(100 * i, 470, -5), typeof(tk2dSprite)).GetComponent<tk2dSprite>());
                t.GetField("Time" + i).SetValue(m, Engine.Create("Time" + i, new Vector3(100 * i, 900, 0), typeof(tk2dSprite)).GetComponent<tk2dSprite>());
                // The assignment inside SetValue also stores each button in btns for the taps
                // below.
                t.GetField("Btn" + i).SetValue(m, btns[i - 1] = SixToNineRoom.Box("Btn" + i, 100 * i, 350, 60));
            }
        });
        Engine.Frame();
        // Before 12:00 the microphone only plays its off sound.
        Assert.True(Engine.Tap(mike));
        Assert.Equal("housouoff", SixToNineRoom.Heard(mike));
        Engine.Frame();

        Assert.True(Engine.Tap(timeBar));
        Assert.Equal(new Vector3(317, 454, -3), bigBg.transform.position);
        // Taps per button that are expected to leave the small digits reading 1200.
        int[] taps = { 1, 4, 9, 5 };
        for (int i = 0; i < 4; i++)
            for (int k = 0; k < taps[i]; k++) { Assert.True(Engine.Tap(btns[i], "BtnDown" + (i + 1), m.gameObject)); Engine.Frame(); }
        Assert.Equal("1200", string.Concat(new[] { m.Time1, m.Time2, m.Time3, m.Time4 }.Select(s => s.spriteName)));
        // The big digits use a _b suffix on their sprite names.
        Assert.Equal("0_b", m.BigTime4.spriteName);
        Assert.Equal("housoutrue", SixToNineRoom.Heard(mike));
        // Once 12:00 is set the buttons refuse taps.
        Assert.False(Engine.Tap(btns[0], "BtnDown1", m.gameObject));
        Assert.True(Engine.Tap(back, "BackPos"));
        Assert.Equal(new Vector3(-585, 454, -3), bigBg.transform.position);

        Assert.True(Engine.Tap(mike));
        Assert.Equal("ChaimuStart", SixToNineRoom.Heard(mike));
        // While the chime plays, a second tap on the microphone is refused.
        Assert.False(Engine.Tap(mike));
        // The door must still be locked at 4.4 s and open, with KeyOpen heard, by 4.6 s, which
        // pins the delay between those two times.
        Engine.Seconds(4.4f);
        Assert.False(chain.door.GetComponent<Door>().ClearFLG);
        Engine.Seconds(0.2f);
        Assert.Equal("KeyOpen", SixToNineRoom.Heard(mike));
        Assert.True(chain.Opens());
        Assert.Contains(chain.Clear(), new[] { "AdFuture", "10men" });
        Assert.Empty(Engine.errors);
    }
}
