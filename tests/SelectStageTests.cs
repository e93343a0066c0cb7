/*
 * Builds the stage-select screen from a saved MyScore of 2 and checks three things in order.
 * First, which stage sprites show as cleared or hidden. Second, the four pager messages sliding
 * SelectView between x positions. Third, a stage button loading its level only when reachable.
 * Because the Stage buttons are children of SelectView, paging moves them all together.
 */
using UnityEngine;
using Xunit;

public class SelectStageTests
{
    [Fact]
    public void SavedScoreUnlocksStagesPagingSlidesAndAPickLoadsTheStage()
    {
        Engine.Reset();
        // With MyScore 2, stages 1 and 2 show "st1_clear" and "st2_clear" and sprite 3's renderer
        // is off while sprite 4's stays on. Stage 3 then loads but stage 4 does not.
        PlayerPrefs.SetInt("MyScore", 2);
        GameObject view = null, topbar = null, pager = null;
        var stage = new GameObject[5];
        var sprite = new tk2dSprite[5];
        Engine.Scene("StageSelect", () =>
        {
            view = Engine.Create("SelectView", new Vector3(0, 0, -1));
            topbar = Engine.Create("Topbar", Vector3.zero, typeof(tk2dSprite));
            Engine.Create("SelectViewBar", Vector3.zero, typeof(scool.SelectView.SelectViewBar)).GetComponent<scool.SelectView.SelectViewBar>().Topbar = topbar;
            pager = Engine.Create("NextBtn", new Vector3(600, 480, -5), typeof(SelectViewBtnMaster), typeof(BoxCollider));
            pager.GetComponent<SelectViewBtnMaster>().SelectView = view;
            for (int i = 0; i < 5; i++)
            {
                stage[i] = Engine.Create("Stage" + (i + 1), new Vector3(100 + 110 * i, 480, 0), typeof(SelectViewBtnMaster), typeof(BoxCollider));
                stage[i].transform.parent = view.transform;
                // Colliders start off and SelectViewMaster turns on those of reachable stages.
                // That is why stage 4 ignores the tap while stages 1 and 2 end up enabled.
                stage[i].collider.enabled = false;
                var b = stage[i].GetComponent<SelectViewBtnMaster>();
                b.SelectView = view; b.SelectStageNum = i + 1;
                sprite[i] = Engine.Create("StageSprite" + (i + 1), stage[i].transform.position, typeof(tk2dSprite)).GetComponent<tk2dSprite>();
            }
            var m = Engine.Create("SelectViewMaster", Vector3.zero, typeof(SelectViewMaster)).GetComponent<SelectViewMaster>();
            m.Stage = stage; m.StageSprite = sprite;
        });
        Engine.Frame();
        Assert.Equal(new Vector3(338, 960, -10), topbar.transform.position);
        Assert.Equal("st1_clear", sprite[0].spriteName);
        Assert.Equal("st2_clear", sprite[1].spriteName);
        Assert.False(sprite[2].renderer.enabled);
        Assert.True(sprite[3].renderer.enabled);

        // Each entry is a pager message and the x it slides to: -684, then -1284, back to -684,
        // and then 0. At 0.1 s the slide is still under way, and by 0.25 s it has settled exactly
        // on the target.
        foreach (var page in new[] { "NextView -684", "NextView2 -1284", "PrevView2 -684", "PrevView 0" })
        {
            var p = page.Split(' ');
            Assert.True(Engine.Tap(pager, p[0]));
            Engine.Seconds(0.1f);
            Assert.NotEqual(float.Parse(p[1]), view.transform.position.x);
            Engine.Seconds(0.15f);
            Assert.Equal(new Vector3(float.Parse(p[1]), 0, -1), view.transform.position);
        }

        Assert.False(Engine.Tap(stage[3], "SelectStageBtn"));
        Assert.Equal("StageSelect", Application.loadedLevelName);
        Assert.True(stage[0].collider.enabled && stage[1].collider.enabled);
        Assert.True(Engine.Tap(stage[2], "SelectStageBtn"));
        Engine.Frame();
        Assert.Equal("3men", Application.loadedLevelName);
        // Loading 3men removes the select scene's objects.
        Assert.Null(GameObject.Find("SelectViewMaster"));
    }
}
