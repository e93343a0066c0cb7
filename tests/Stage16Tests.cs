/*
 * Plays stage 16 through in one test. The floor, the puller and the nails free two boards, and the
 * blackboard button makes the hole tappable after a fixed frame count. The switch cover then opens
 * a nine-button panel whose colour switches act on the door. The lamp colour is rolled at random,
 * so each colour press is chosen from the lamp's sprite name at that moment. A wrong colour sends
 * the panel away and leaves the door shut. The right colour opens the door and sets Clear_flg on
 * the Switch_up the door carries.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using M16 = scool.men16;

public class Stage16Tests
{
    [Fact]
    public void NailsBoardsBlackboardAndSwitchesWithTheLampColourUnlockTheDoor()
    {
        Engine.Reset();
        // Fixing Unity's random seed makes the lamp rolls repeat from run to run, but the asserts
        // still read the lamp sprite instead of assuming a colour.
        Random.seed = 16;
        ClearChain chain = null;
        M16.Yukashita_fake floor = null; M16.Kuginuki puller = null; M16.Cross_board_up cross = null;
        M16.Itasita_L lower = null; M16.Itaue_L upper = null; Btn_blackboard bbBtn = null; M16.Hole_up hole = null;
        M16.Switch_up cover = null; M16.Switch_up_return panel = null; tk2dSprite lamp = null;
        Component green = null, red = null;
        Component[] kugi = null, btn = null;
        Engine.Scene("16men", () =>
        {
            chain = new ClearChain(16);
            // The door gets a Switch_up of its own so that the last assert can read its Clear_flg.
            chain.door.AddComponent<M16.Switch_up>();
            var man = Room.Make<M16.Manager>("Manager");
            floor = Room.Make<M16.Yukashita_fake>("Yukashita_fake");
            puller = Room.Make<M16.Kuginuki>("Kuginuki");
            floor.Yukaita_fakeSprite = floor.Sp(); floor.Kuginuki = puller.gameObject;
            floor.Yukashita_openSprite = Room.Make<tk2dSprite>("Yukashita_open");
            puller.renderer.enabled = false; puller.ItemFocus = Room.Make<tk2dSprite>("ItemFocus").gameObject;
            kugi = Enumerable.Range(1, 4).Select(i =>
            {
                var k = Room.Make("men16.Kugi" + i, false);
                puller.Set("Kugi" + i + "Sprite", k.Sp());
                return k.Set("KugiSprite", k.Sp()).Set("Manager", man.gameObject);
            }).ToArray();
            cross = Room.Make<M16.Cross_board_up>("Cross_board");
            cross.Ita_returnSprite = Room.Make<M16.Ita_return_btn>("Ita_return").Sp();
            lower = Room.Make<M16.Itasita_L>("Itasita_L", false);
            upper = Room.Make<M16.Itaue_L>("Itaue_L", false);
            // Each board: its own sprite, its two nails and the nail holes they leave.
            for (int i = 1; i <= 4; i++)
            {
                // For i of 1 and 2 the loop works on lower, and for 3 and 4 on upper. The
                // board-level Sets therefore run twice per board with the same values, and
                // Kugi1/Kugi2 with Kugiana1/Kugiana2 go to lower.
                var b = i <= 2 ? (Component)lower : upper;
                b.Set(b.name + "Sprite", b.Sp()).Set("Manager", man.gameObject).Set("Kugi" + i + "Sprite", kugi[i - 1].Sp());
                b.Set("Kugiana" + i + "Sprite", Room.Make<tk2dSprite>("Kugiana" + i));
            }
            man.Itasita_LSprite = lower.Sp(); man.Itaue_LSprite = upper.Sp(); man.Cross_board = cross.gameObject;
            man.ItasitaSprite = Room.Make<tk2dSprite>("Itasita"); man.ItaueSprite = Room.Make<tk2dSprite>("Itaue");
            hole = Room.Make<M16.Hole_up>("Hole_up", false);
            hole.Hole_upSprite = Room.Make<M16.Hole_up_return>("Hole_up_return").Sp();
            var board = Room.Make<M16.Blackboard>("Blackboard");
            board.transform.position = new Vector3(66.18196f, 478.3126f, 0);
            board.Hole_upSprite = hole.gameObject;
            bbBtn = Room.Make<Btn_blackboard>("Btn_blackboard");
            bbBtn.Black_board = board.gameObject; bbBtn.BtnSprite = bbBtn.Sp(); bbBtn.Btn_flg = true;

            panel = Room.Make<M16.Switch_up_return>("Switch_up_return");
            cover = Room.Make<M16.Switch_up>("Switch_up");
            cover.Switch_upSprite = panel.Sp(); cover.Switch_upSpriteCollider = panel.Switch_upSpriteCollider = cover.Sp();
            panel.Switch_up_flg = true;
            btn = Enumerable.Range(1, 9).Select(i =>
            {
                var b = Room.Make("men16.Btn" + i);
                return b.Set("Btn" + i + "Sprite", b.Sp()).Set("Manager", man.gameObject).Set("Btn_flg", true);
            }).ToArray();
            var colour = new[] { "green", "red", "yellow" }.Select(c =>
            {
                var b = Room.Make("men16.Btn_" + c);
                man.Set("Btn_" + c, b.gameObject);
                return b.Set("Manager", man.gameObject).Set("Switch_up_return", panel.gameObject).Set("Door", chain.door);
            }).ToArray();
            green = colour[0]; red = colour[1];
            man.LightSprite = lamp = Room.Make<tk2dSprite>("Light");
        });
        Engine.Frame();
        // The floor takes two taps and refuses a third, and by then the puller's renderer is on.
        Assert.True(floor.Tap());
        Assert.True(floor.Tap());
        Assert.False(floor.Tap());
        Assert.True(puller.renderer.enabled);
        Assert.True(puller.Tap());
        Assert.True(cross.Tap());
        Assert.True(kugi[0].Tap());
        // The puller put down and taken up again: the pulled nail stays out.
        Assert.True(puller.Tap() && puller.Tap());
        Assert.False(kugi[0].Tap());
        // The other three nails come out. After that both boards take a tap and the cross board
        // refuses one.
        foreach (var k in kugi.Skip(1)) Assert.True(k.Tap());
        Assert.True(lower.Tap());
        Assert.True(upper.Tap());
        Assert.False(cross.Tap());

        Assert.True(bbBtn.Tap("MouseDown"));
        // The hole refuses a tap 47 frames after the blackboard button and accepts one after the
        // 48th frame.
        Engine.Frames(47);
        Assert.False(hole.Tap());
        Engine.Frame();
        Assert.True(hole.Tap());

        Assert.True(cover.Tap());
        Engine.Seconds(0.5f);
        // The button numbers are 1-based, so 1 6 2 2 taps btn[0], btn[5], btn[1] and btn[1].
        foreach (var i in new[] { 1, 6, 2, 2 }) Assert.True(btn[i - 1].Tap("MouseDown"));
        // Wrong: the colour the lamp does not show re-rolls the lamp and sends the panel away.
        Assert.True((lamp.spriteName == "light1" ? red : green).Tap("MouseDown"));
        // After the wrong colour the panel sits at x -1625.648. The cover tap and 0.5 seconds
        // bring it back to x 320.
        Assert.Equal(-1625.648f, panel.transform.position.x);
        Assert.False(chain.Opens());
        // The switch cover opens the panel again.
        Assert.True(cover.Tap());
        Engine.Seconds(0.5f);
        Assert.Equal(320, panel.transform.position.x);
        // This press picks the other colour of the pair: green when the lamp reads light1, and red
        // otherwise.
        Assert.True((lamp.spriteName == "light1" ? green : red).Tap("MouseDown"));
        Assert.True(chain.Opens());
        Assert.True(chain.door.GetComponent<M16.Switch_up>().Clear_flg);
        Assert.Empty(Engine.errors);
    }
}
