/*
 * In stage 1, seven taps on CntBtn step CntBar to "bar_07" and unlock the door, and an eighth tap
 * is refused. Clearing the stage then records MyScore 1 and loads one of the two possible next
 * levels.
 */
using UnityEngine;
using Xunit;

public class StageOneTests
{
    [Fact]
    public void SevenTapsOnTheCounterUnlockTheDoor()
    {
        Engine.Reset();
        ClearChain chain = null;
        GameObject cnt = null;
        Engine.Scene("1men", () =>
        {
            chain = new ClearChain(1);
            var bar = Engine.Create("CntBar", new Vector3(100, 100, 0), typeof(tk2dSprite));
            cnt = Engine.Create("CntBtn", new Vector3(300, 300, 0), typeof(CntBtn), typeof(BoxCollider), typeof(AudioSource));
            var c = cnt.GetComponent<CntBtn>();
            c.CntBarsprite = bar.GetComponent<tk2dSprite>();
            c.Door = chain.door;
        });
        Engine.Frame();
        Assert.False(chain.Opens());
        // A frame after each tap lets the counter update before the next tap.
        for (int i = 0; i < 7; i++) { Assert.True(Engine.Tap(cnt)); Engine.Frame(); }
        Assert.False(Engine.Tap(cnt));
        Assert.True(chain.Opens());
        Assert.Equal("bar_07", GameObject.Find("CntBar").GetComponent<tk2dSprite>().spriteName);
        Assert.Contains(chain.Clear(), new[] { "AdFuture", "2men" });
        Assert.Equal(1, PlayerPrefs.GetInt("MyScore"));
    }
}
