/*
 * Leaves stage 5 in three ways, rebuilding the scene for each: MenuBtn's HomeBtnGo, MenuBtn's
 * SelectBtnGo, and a MouseDown on Btn_title. Each way string holds the message and the expected
 * level, split at the space. After the tap and one frame, the level must have changed and the
 * stage objects must be gone.
 */
using UnityEngine;
using Xunit;

public class LeaveStageTests
{
    [Fact]
    public void HomeSelectAndTitleButtonsLeaveTheStage()
    {
        Engine.Reset();
        foreach (var way in new[] { "HomeBtnGo Title", "SelectBtnGo StageSelect", "MouseDown Title" })
        {
            var p = way.Split(' ');
            GameObject menu = null, title = null;
            Engine.Scene("5men", () =>
            {
                var sm = Engine.Create("StageManager", Vector3.zero, typeof(StageManager));
                sm.GetComponent<StageManager>().StageNo = 5;
                menu = Engine.Create("MenuBtn", new Vector3(600, 900, -10), typeof(MenuBtn), typeof(BoxCollider));
                menu.GetComponent<MenuBtn>().StageManager = sm;
                title = Engine.Create("Btn_title", new Vector3(40, 900, -10), typeof(Btn_title), typeof(BoxCollider));
            });
            Engine.Frame();
            // The MouseDown way goes to Btn_title and the other two go to MenuBtn.
            Assert.True(Engine.Tap(p[0] == "MouseDown" ? title : menu, p[0]));
            Engine.Frame();
            Assert.Equal(p[1], Application.loadedLevelName);
            Assert.Null(GameObject.Find("MenuBtn"));
            // Only the MenuBtn ways are checked for removing StageManager.
            if (p[0] != "MouseDown") Assert.Null(GameObject.Find("StageManager"));
        }
        Assert.Empty(Engine.errors);
    }
}
