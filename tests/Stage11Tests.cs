/*
 * Plays stage 11, whose objects are wired to one another in one dense block. The calendar reveals
 * a key and the key opens the switch cover. The microphone's close-up holds a part that fits the
 * door switch, and two letter dials plus a pull then open the door. The taps must follow the
 * puzzle's order, since each step sets up the next.
 */
using UnityEngine;
using Xunit;

public class Stage11Tests
{
    /// <summary>
    /// Objects are fields so the scene callback can assign them and the test body can reach them.
    /// </summary>
    ClearChain chain;
    scool.men11.Carender cal;
    scool.men11.Key key;
    SwitchiCover cover;
    scool.men11.Mike mike;
    scool.me11.Btn2Get part;
    Switcth_Fit fit;
    DoorSwicth sw;
    Btn2Switch pull;
    scool.men11.SwitchiBtn1 d1;
    scool.men11.SwitchiBtn2 d2;
    [Fact]
    public void KeyCoverPartInSwitchThenNAndMAndPullUnlockTheDoor()
    {
        Engine.Reset();
        Engine.Scene("11men", () =>
        {
            chain = new ClearChain(11);
            // The focus marker starts at (-1000, -1000), as do the key, the part and the pull.
            var focus = MidRoom.Sprite("ItemFocus", -1000, -1000).gameObject;
            var hint = MidRoom.Add<scool.me11.Hint>("Hint", 100, 700);
            hint.HintBig = MidRoom.Sprite("HintBig", -1410, 563).gameObject;
            cal = MidRoom.Add<scool.men11.Carender>("Carender", 500, 700);
            cal.timetableImg = MidRoom.Sprite("timetable", 500, 700);
            var back = MidRoom.Add<scool.men11.HintBackBtn>("HintBackBtn", 600, 900);
            back.BackObject = hint.HintBig;
            key = MidRoom.Add<scool.men11.Key>("Key", -1000, -1000);
            cover = MidRoom.Add<SwitchiCover>("SwitchiCover", 560, 500);
            mike = MidRoom.Add<scool.men11.Mike>("Mike", 300, 800);
            var big = MidRoom.Add<scool.me11.BigBg>("BigBg", -549, 540);
            part = MidRoom.Add<scool.me11.Btn2Get>("Btn2", -1000, -1000);
            fit = MidRoom.Add<Switcth_Fit>("Switcth_Fit", 560, 500);
            sw = MidRoom.Add<DoorSwicth>("DoorSwicth", 560, 480);
            sw.SwitchBig = MidRoom.Sprite("SwitchBig", -2383, 563).gameObject;
            pull = MidRoom.Add<Btn2Switch>("Btn2Switch", -1000, -1000);
            d1 = MidRoom.Add<scool.men11.SwitchiBtn1>("SwitchiBtn1", 250, 650, typeof(tk2dSprite));
            d2 = MidRoom.Add<scool.men11.SwitchiBtn2>("SwitchiBtn2", 390, 650, typeof(tk2dSprite));
            // Chained assignments store each right-hand object in every field on the left.
            hint.Key = back.Key = cal.Key = key.gameObject;
            cal.HintBackBtn = key.HintBackBtn = back.gameObject;
            cal.Hint = key.Hint = hint.gameObject;
            back.Carender = key.Carender = cal.gameObject;
            key.ItemFocus = cover.Itemfocus = part.ItemFocus = fit.Itemfocus = focus;
            key.SwitchiCover = part.SwitchiCover = cover.gameObject;
            cover.Key = key.gameObject;
            mike.BigBg = part.BigBg = big.gameObject;
            mike.Btn2 = big.Btn2 = fit.Btn2 = part.gameObject;
            part.Mike = mike.gameObject;
            part.SwitchFit = fit.gameObject;
            fit.DoorSwitch = pull.DoorSwitchi = sw.gameObject;
            fit.Btn2Switch = sw.Btn2Switch = d1.Btn2Switch = d2.Btn2Switch = pull.gameObject;
            pull.Door = chain.door;
            pull.SwitchBtn1 = d1.gameObject; pull.SwitchBtn2 = d2.gameObject;
            d1.Speru1 = d1.GetComponent<tk2dSprite>(); d2.Speru2 = d2.GetComponent<tk2dSprite>();
        });
        Engine.Frame();

        // The calendar shows the key; taken, then focused, it opens the switch cover.
        MidRoom.Tap(cal);
        // Tapping the calendar brings the key to x 480.
        Assert.Equal(480, key.transform.position.x);
        MidRoom.Tap(key);
        // After the key is taken, the calendar refuses taps.
        Assert.False(MidRoom.Tap(cal));
        // Tapped before the key is focused, the cover stays at x 560.
        MidRoom.Tap(cover);
        Assert.Equal(560, cover.transform.position.x);
        MidRoom.Tap(key);
        MidRoom.Tap(cover);
        Engine.Frame();
        // With the key focused, the cover goes off screen and the key is destroyed, which Unity's
        // overloaded == reports as null.
        Assert.Equal(-1000, cover.transform.position.x);
        Assert.True(key == null);

        // The mic's close-up holds the part; taken, then focused, it fits the door switch.
        MidRoom.Tap(mike);
        // Half a second lets the close-up bring the part to its expected spot.
        Engine.Seconds(0.5f);
        Assert.Equal(new Vector3(258, 385, -9), part.transform.position);
        // Two taps on the part, one to take it and one to focus it, as with the key.
        MidRoom.Tap(part, 2);
        MidRoom.Tap(fit);
        Engine.Seconds(0.5f);
        Assert.True(part == null);
        // Once the part is fitted, the switch fit refuses taps.
        Assert.False(MidRoom.Tap(fit));
        MidRoom.Tap(sw);
        Assert.Equal(new Vector3(322, 568, -14), pull.transform.position);

        // N and K: the pull does nothing. N and M: it unlocks the door.
        MidRoom.Tap(d1, 5);
        MidRoom.Tap(d2, 3);
        Assert.Equal("N", d1.Speru1.spriteName);
        Assert.Equal("K", d2.Speru2.spriteName);
        Assert.True(Engine.Tap(pull.gameObject, "BtnPull"));
        Assert.False(chain.Opens());
        MidRoom.Tap(d2);
        Assert.Equal("M", d2.Speru2.spriteName);
        Assert.True(Engine.Tap(pull.gameObject, "BtnPull"));
        // After the door unlocks, the dials refuse taps.
        Assert.False(MidRoom.Tap(d1));
        Assert.True(chain.Opens());
        Assert.Empty(Engine.errors);
    }
}
