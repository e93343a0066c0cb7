using UnityEngine;
using Xunit;

public class Stage11Tests
{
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
            var focus = Room.Sprite("ItemFocus", -1000, -1000).gameObject;
            var hint = Room.Add<scool.me11.Hint>("Hint", 100, 700);
            hint.HintBig = Room.Sprite("HintBig", -1410, 563).gameObject;
            cal = Room.Add<scool.men11.Carender>("Carender", 500, 700);
            cal.timetableImg = Room.Sprite("timetable", 500, 700);
            var back = Room.Add<scool.men11.HintBackBtn>("HintBackBtn", 600, 900);
            back.BackObject = hint.HintBig;
            key = Room.Add<scool.men11.Key>("Key", -1000, -1000);
            cover = Room.Add<SwitchiCover>("SwitchiCover", 560, 500);
            mike = Room.Add<scool.men11.Mike>("Mike", 300, 800);
            var big = Room.Add<scool.me11.BigBg>("BigBg", -549, 540);
            part = Room.Add<scool.me11.Btn2Get>("Btn2", -1000, -1000);
            fit = Room.Add<Switcth_Fit>("Switcth_Fit", 560, 500);
            sw = Room.Add<DoorSwicth>("DoorSwicth", 560, 480);
            sw.SwitchBig = Room.Sprite("SwitchBig", -2383, 563).gameObject;
            pull = Room.Add<Btn2Switch>("Btn2Switch", -1000, -1000);
            d1 = Room.Add<scool.men11.SwitchiBtn1>("SwitchiBtn1", 250, 650, typeof(tk2dSprite));
            d2 = Room.Add<scool.men11.SwitchiBtn2>("SwitchiBtn2", 390, 650, typeof(tk2dSprite));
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
        Room.Tap(cal);
        Assert.Equal(480, key.transform.position.x);
        Room.Tap(key);
        Assert.False(Room.Tap(cal));
        Room.Tap(cover);
        Assert.Equal(560, cover.transform.position.x);
        Room.Tap(key);
        Room.Tap(cover);
        Engine.Frame();
        Assert.Equal(-1000, cover.transform.position.x);
        Assert.True(key == null);

        // The mic's close-up holds the part; taken, then focused, it fits the door switch.
        Room.Tap(mike);
        Engine.Seconds(0.5f);
        Assert.Equal(new Vector3(258, 385, -9), part.transform.position);
        Room.Tap(part, 2);
        Room.Tap(fit);
        Engine.Seconds(0.5f);
        Assert.True(part == null);
        Assert.False(Room.Tap(fit));
        Room.Tap(sw);
        Assert.Equal(new Vector3(322, 568, -14), pull.transform.position);

        // N and K: the pull does nothing. N and M: it unlocks the door.
        Room.Tap(d1, 5);
        Room.Tap(d2, 3);
        Assert.Equal("N", d1.Speru1.spriteName);
        Assert.Equal("K", d2.Speru2.spriteName);
        Assert.True(Engine.Tap(pull.gameObject, "BtnPull"));
        Assert.False(chain.Opens());
        Room.Tap(d2);
        Assert.Equal("M", d2.Speru2.spriteName);
        Assert.True(Engine.Tap(pull.gameObject, "BtnPull"));
        Assert.False(Room.Tap(d1));
        Assert.True(chain.Opens());
        Assert.Empty(Engine.errors);
    }
}
