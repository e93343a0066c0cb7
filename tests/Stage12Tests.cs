/*
 * Plays stage 12 with Door12 in place of the plain door. A bag drops and a wall slides in, six
 * backpacks are set, and the return board arrives; its button slides the wall back, after which
 * the door opens. Steps are timed through Engine.Seconds, and the assertions pin the bag's 0.3 s
 * bounce, the 5 s wall slide with its looping sound, the 2 s board arrival and the 5 s return.
 */
using UnityEngine;
using Xunit;

public class Stage12Tests
{
    ClearChain chain;
    scool.men12.Manager m;
    scool.men12.Fukuro_01 bag;
    scool.men12.Btn btn;
    Door12 door;
    [Fact]
    public void BagWallSixBackpacksAndButtonUnlockDoor12()
    {
        Engine.Reset();
        var packs = new GameObject[6];
        Engine.Scene("12men", () =>
        {
            // Door12 replaces the usual door component; DoorBatu gets a clip so the locked door
            // has a sound to play.
            chain = new ClearChain(12, typeof(Door12));
            door = chain.door.GetComponent<Door12>();
            door.DoorBatu = new AudioClip();
            m = MidRoom.Add<scool.men12.Manager>("Manager", 0, 0);
            m.Door = chain.door;
            m.Anime_flg = true;
            m.Wall = MidRoom.Sprite("Wall", 700, 480).gameObject;
            m.Wall1 = MidRoom.Sprite("Wall1", -1000, 587).gameObject;
            m.Bg = MidRoom.Sprite("Bg", 320, 480, true).gameObject;
            // The background collider starts off; setting all six backpacks is expected to switch
            // it on.
            m.Bg.collider.enabled = false;
            m.Return_boardSprite = MidRoom.Sprite("Return_board", 1000, 557);
            bag = MidRoom.Add<scool.men12.Fukuro_01>("Fukuro_01", 320, 456);
            bag.Manager = m.gameObject;
            btn = MidRoom.Add<scool.men12.Btn>("Btn", 579, 557, typeof(tk2dSprite));
            btn.collider.enabled = false;
            btn.Manager = m.gameObject;
            m.BtnSprite = btn.BtnSprite = btn.GetComponent<tk2dSprite>();
            for (int i = 0; i < 6; i++)
            {
                var sp = MidRoom.Sprite("Ransel" + i, 100 + 80 * i, 300, true);
                // Even indices get Ransel_man and odd ones Ransel_woman, both from scool.men13, so
                // packs 0 and 1 show man_ransel and woman_ransel.
                if (i % 2 == 0) { var r = sp.gameObject.AddComponent<scool.men13.Ransel_man>(); r.Ransel_flg = true; r.Manager = m.gameObject; r.RanselSprite = sp; }
                else { var r = sp.gameObject.AddComponent<scool.men13.Ransel_woman>(); r.Ransel_flg = true; r.Manager = m.gameObject; r.RanselSprite = sp; }
                packs[i] = sp.gameObject;
            }
        });
        Engine.Frame();

        // Locked, Door12 buzzes; the button takes no taps yet.
        Assert.False(chain.Opens());
        Assert.Same(door.DoorBatu, MidRoom.Last(chain.door));
        Assert.False(Engine.Tap(btn.gameObject, "MouseDown"));

        // The bag drops and bounces (0.3 s), then the wall slides in over 5 s.
        Assert.True(MidRoom.Tap(bag));
        // 0.35 s passes the drop and bounce, after which the bag refuses taps.
        Engine.Seconds(0.35f);
        Assert.False(MidRoom.Tap(bag));
        Assert.True(m.audio.loop && m.audio.isPlaying);
        Engine.Seconds(5);
        Assert.Equal(0, m.Wall.transform.position.x);
        Assert.False(m.audio.isPlaying);

        // Six backpacks set: the return board arrives in 2 s and its button takes taps.
        foreach (var p in packs) Assert.True(Engine.Tap(p, "MouseDown"));
        Assert.Equal("man_ransel", packs[0].GetComponent<tk2dSprite>().spriteName);
        Assert.Equal("woman_ransel", packs[1].GetComponent<tk2dSprite>().spriteName);
        Assert.True(m.Bg.collider.enabled);
        // The button refuses taps until the board has finished its 2 s arrival.
        Assert.False(Engine.Tap(btn.gameObject, "MouseDown"));
        Engine.Seconds(2.1f);

        // The button brings the wall back (5 s), then Door12 unlocks and opens.
        Assert.True(Engine.Tap(btn.gameObject, "MouseDown"));
        Assert.Equal("button_on", btn.BtnSprite.spriteName);
        // The door stays locked at 4.9 s and unlocks at 5 s, when the wall is back at x -770.
        Engine.Seconds(4.9f);
        Assert.False(door.ClearFLG);
        Engine.Seconds(0.1f);
        Assert.Equal(-770, m.Wall.transform.position.x);
        Assert.True(chain.Opens());
        Assert.Empty(Engine.errors);
    }
}
