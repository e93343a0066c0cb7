/*
 * Builds one scene holding many small effect scripts and checks each one as simulated time passes.
 * The label takes its colour on start, a log line is written, btn answers once, and the jukebox
 * maps messages to clips. MoveManager starts the Move scrollers once, Clearnext fades in,
 * StageSprite moves back and fades out, the clouds drift and Gradiant turns. Every object is
 * created inside the Engine.Scene callback so all of them exist before the first frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests
{
    /// <summary>
    /// Fade checks compare alpha against ranges, because each step advances time in frames and
    /// lands near the target, not on it.
    /// </summary>
    static float Alpha(GameObject go) { return go.GetComponent<tk2dSprite>().color.a; }

    [Fact]
    public void SceneEffectsFadeDriftTurnPlayAndScroll()
    {
        Engine.Reset();
        GameObject button = null, next = null, stage = null, juke = null, font = null, grad = null, moveBtn = null;
        GameObject[] clouds = null, moves = null;
        var clips = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
        Engine.Scene("1men", () =>
        {
            next = Engine.Create("Clearnext", new Vector3(320, 480, -5), typeof(tk2dSprite), typeof(Clearnext));
            button = Engine.Create("btn", new Vector3(320, 300, -5), typeof(btn), typeof(BoxCollider));
            button.GetComponent<btn>().StageNo = 4;
            stage = Engine.Create("StageSprite", new Vector3(320, 480, -4), typeof(tk2dSprite), typeof(StageSprite));
            clouds = Enumerable.Range(1, 6).Select(i => Engine.Create("Cloud" + i, new Vector3(433, 309, -1), typeof(tk2dSprite))).ToArray();
            var c = Engine.Create("Clouds", Vector3.zero).AddComponent<Clouds>();
            c.Cloud1 = clouds[0].GetComponent<tk2dSprite>(); c.Cloud2 = clouds[1].GetComponent<tk2dSprite>(); c.Cloud3 = clouds[2].GetComponent<tk2dSprite>();
            c.Cloud4 = clouds[3].GetComponent<tk2dSprite>(); c.Cloud5 = clouds[4].GetComponent<tk2dSprite>(); c.Cloud6 = clouds[5].GetComponent<tk2dSprite>();
            c.Cloud1_flg = true;
            grad = Engine.Create("Gradiant", Vector3.zero, typeof(Gradiant));
            font = Engine.Create("Label", Vector3.zero, typeof(Renderer), typeof(ChangeFontColor));
            font.GetComponent<ChangeFontColor>().color = Color.red;
            juke = Engine.Create("Juke_box", Vector3.zero, typeof(AudioSource), typeof(Juke_box));
            var j = juke.GetComponent<Juke_box>();
            j.Maru_se = clips[0]; j.Failed_se = clips[1]; j.Succesed_se = clips[2];
            Engine.Create("AddLog", Vector3.zero, typeof(AddLog));
            // Move4 alone starts at x = -397, which is why after two frames Move2 is at -6 while
            // Move4 is at 1917.
            moves = Enumerable.Range(2, 3).Select(i => Engine.Create("Move" + i, new Vector3(i == 4 ? -397 : 0, 300, 1), typeof(scool.men6.Move))).ToArray();
            for (int i = 0; i < 3; i++) moves[i].GetComponent<scool.men6.Move>().MoveNum = i + 2;
            moveBtn = Engine.Create("MoveBtn", new Vector3(100, 100, 0), typeof(MoveManager), typeof(AudioSource), typeof(BoxCollider));
            var m = moveBtn.GetComponent<MoveManager>();
            m.Move2 = moves[0]; m.Move3 = moves[1]; m.Move4 = moves[2]; m.Btn = moveBtn;
        });
        Engine.Frame();
        Assert.Equal(Color.red, font.renderer.material.color);
        // The regex accepts any number from 0 to 15, so the logged value may vary between runs.
        Assert.Matches("^Log: ([0-9]|1[0-5])$", Engine.log[0]);

        Assert.True(Engine.Tap(button, "btn_down"));
        // The false result on the second tap shows btn_down reacts only once.
        Assert.False(Engine.Tap(button, "btn_down"));
        // The messages Maru, Batu and Clear must play Maru_se, Failed_se and Succesed_se in that
        // order to equal clips.
        foreach (var clip in new[] { "Maru", "Batu", "Clear" }) juke.SendMessage(clip);
        Assert.Equal(clips, juke.audio.played);
        Assert.True(Engine.Tap(moveBtn, "moveflgChange"));
        // MoveManager is one-shot too, and the first tap starts its AudioSource.
        Assert.False(Engine.Tap(moveBtn, "moveflgChange"));
        Assert.True(moveBtn.audio.isPlaying);
        Engine.Frames(2);
        Assert.Equal(-6, moves[0].transform.position.x);
        Assert.Equal(1917, moves[2].transform.position.x);

        // At 1 s Clearnext is about half opaque, and the "start4" line from StageNo 4 is not yet
        // logged.
        Engine.Seconds(1);
        Assert.InRange(Alpha(next), 0.45f, 0.55f);
        Assert.DoesNotContain("Log: start4", Engine.log);
        Engine.Seconds(1.1f);
        // By 2.1 s the fade has finished and "start4" has been logged.
        Assert.InRange(Alpha(next), 0.99f, 1.01f);
        Assert.Contains("Log: start4", Engine.log);
        // StageSprite is still at z -4 here, and by 3.2 s it has moved to z 10 and is fully
        // transparent.
        Assert.Equal(-4, stage.transform.position.z);
        Engine.Seconds(1.1f);
        Assert.Equal(10, stage.transform.position.z);
        Assert.InRange(Alpha(stage), -0.01f, 0.01f);
        // At 5.25 s cloud 1 went round (flag on) and drifts again; cloud 5 wrapped and stays (flag off).
        Engine.Seconds(2);
        Assert.InRange(clouds[0].transform.localPosition.x, 300, 432);
        Assert.Equal(433, clouds[4].transform.localPosition.x);
        Assert.InRange(clouds[1].transform.localPosition.x, 200, 260);
        // By about 5.2 s Gradiant has turned to between 150 and 160 degrees.
        Assert.InRange(grad.transform.rotation.eulerAngles.z, 150, 160);
        Assert.Empty(Engine.errors);
    }
}
