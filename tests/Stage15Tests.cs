/*
 * Plays stage 15 through in one test. The scene lambda wires each men15 script's fields to the
 * sprites and objects it drives, and one frame then starts the scene. Taps, a drag and timed waits
 * then walk the puzzle from the panel to the door. The locals the asserts use are filled inside
 * the lambda, so they stay null until Engine.Scene runs it. chain.Opens() is checked false after a
 * wrong code and true after the right one.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using M15 = scool.men15;

public class Stage15Tests
{
    [Fact]
    public void KanjiFileAndDigitsFourThreeFiveEightUnlockTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        M15.Panel_up up = null; M15.Panel_btn panelBtn = null; M15.Kanji_change kanji = null; M15.Btn btn = null;
        M15.Answer_no answer = null; M15.Block_up block = null; M15.Yasuri file = null; tk2dSprite door1 = null;
        Component[] num = null;
        Engine.Scene("15men", () =>
        {
            chain = new ClearChain(15);
            var man = Room.Make<M15.Manager>("Manager");
            door1 = Room.Make<tk2dSprite>("Door1");
            man.Door = chain.door; man.Door1Sprite = door1;
            var ret = Room.Make<M15.Panel_up_return>("Panel_up_return");
            up = Room.Make<M15.Panel_up>("Panel_up");
            up.Panel_up_returnSprite = ret.Sp();
            panelBtn = Room.Make<M15.Panel_btn>("Panel_btn");
            panelBtn.Panel_btnSprite = panelBtn.Sp(); panelBtn.Panel_up_return = ret.gameObject;
            kanji = Room.Make<M15.Kanji_change>("Kanji");
            kanji.KanjiSprite = kanji.Sp(); kanji.Panel_up_return = ret.gameObject; kanji.Panel_btn = panelBtn.gameObject;
            btn = Room.Make<M15.Btn>("Btn", false);
            btn.BtnSprite = btn.Sp(); btn.Manager = man.gameObject;
            answer = Room.Make<M15.Answer_no>("Answer_no", false);
            answer.Answer_noSprite = answer.Sp(); answer.renderer.enabled = false;
            // Each number button is made by type name and registered on the return panel as
            // NumberNSprite. It also gets its own sprite and the manager, so num[0] is Number_btn1
            // and num[3] is Number_btn4.
            num = Enumerable.Range(1, 4).Select(i =>
            {
                var n = Room.Make("men15.Number_btn" + i, false);
                ret.Set("Number" + i + "Sprite", n.Sp());
                return n.Set("BtnSprite", n.Sp()).Set("Manager", man.gameObject);
            }).ToArray();
            ret.Panel_upSprite = up.Sp(); ret.KanjiSprite = kanji.Sp(); ret.Answer_noSprite = answer.Sp();
            ret.Door1Sprite = door1; ret.BtnSprite = btn.Sp();
            foreach (var s in new[] { "Panel_no", "Clock", "Clock_up", "Hint_yasuri" }) ret.Set(s + "Sprite", Room.Make<tk2dSprite>(s));
            var blockRet = Room.Make<M15.Block_up_return>("Block_up_return");
            block = Room.Make<M15.Block_up>("Block_up");
            file = Room.Make<M15.Yasuri>("Yasuri");
            block.Block_up_returnSprite = blockRet.Sp(); block.YasuriSprite = blockRet.YasuriSprite = file.Sp();
            file.ItemFocus = Room.Make<tk2dSprite>("ItemFocus").gameObject;
            file.Block_up = block.gameObject; file.Block_up_return = blockRet.gameObject; file.Answer_no = answer.Sp();
        });
        Engine.Frame();
        Assert.True(up.Tap());
        // The kanji must accept all eight MouseDown taps before its sprite reads sukunai.
        for (int i = 0; i < 8; i++) Assert.True(kanji.Tap("MouseDown"));
        Assert.Equal("sukunai", kanji.Sp().spriteName);
        Assert.True(panelBtn.Tap());
        // Once the panel button has been tapped and 0.6 seconds have passed, the kanji refuses
        // further taps.
        Engine.Seconds(0.6f);
        Assert.False(kanji.Tap("MouseDown"));

        // The file, taken from the block and held, scratches the answer paper clean.
        Assert.True(block.Tap());
        Assert.True(file.Tap());
        Assert.True(file.Tap());
        Assert.True(Engine.Drag(answer.gameObject, new Vector3(400, 300, 0), 100));
        Assert.Equal("answer_05", answer.Sp().spriteName);

        // Wrong: 4 3 5 7 keeps the door shut; one more press on the last dial makes it 8.
        var digits = new[] { 4, 3, 5, 7 };
        // Dial d gets digits[d] presses: 4 on num[0], 3 on num[1], 5 on num[2] and 7 on num[3],
        // and every press must be accepted.
        for (int d = 0; d < 4; d++) for (int k = 0; k < digits[d]; k++) Assert.True(num[d].Tap("MouseDown"));
        Assert.True(btn.Tap("MouseDown"));
        Assert.False(chain.Opens());
        // The eighth press on num[3] gives the sprite named 8. Entering 4 3 5 8 then hides door1's
        // renderer and opens the door.
        Assert.True(num[3].Tap("MouseDown"));
        Assert.Equal("8", num[3].Sp().spriteName);
        Assert.True(btn.Tap("MouseDown"));
        Assert.False(door1.renderer.enabled);
        Assert.True(chain.Opens());
        Assert.Empty(Engine.errors);
    }
}
