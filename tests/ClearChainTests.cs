/*
 * Drives stage 1's door-then-clear chain, with Stage1 building the scene through ClearChain and
 * presetting the door's ClearFLG. The tests tap the door and the clear object while advancing
 * simulated time. When the door is unlocked, clearing saves MyScore, posts it to GameServer and
 * loads the next level. When it is locked, the door neither moves nor plays a sound.
 */
using UnityEngine;
using Xunit;

public class ClearChainTests
{
    static ClearChain Stage1(bool unlocked)
    {
        ClearChain chain = null;
        Engine.Scene("1men", () => { chain = new ClearChain(1); chain.door.GetComponent<Door>().ClearFLG = unlocked; });
        // One frame runs the scene's start so the built objects answer taps.
        Engine.Frame();
        return chain;
    }

    [Theory]
    [InlineData(0, "2men")]
    [InlineData(1, "AdFuture")]
    public void OpenDoorThenClearSavesTheBestScoreReportsItAndMovesOn(int seed, string level)
    {
        GameServer.Start();
        Engine.Reset();
        PlayerPrefs.SetInt("MyScore", 3);
        PlayerPrefs.SetInt("myHash", 222222220 + seed);
        var chain = Stage1(true);
        Assert.True(Engine.Tap(chain.door, "DoorMove"));
        Engine.Seconds(0.3f);
        // StageClear is refused 0.3 s after DoorMove and accepted 0.2 s later, once the door has
        // reached (320, 480, 2).
        Assert.False(Engine.Tap(chain.clearObj, "StageClear"));
        Engine.Seconds(0.2f);
        Assert.Equal(new Vector3(320, 480, 2), chain.door.transform.position);

        // The seed picks the next level, as the InlineData pairs show: seed 0 gives "2men" and
        // seed 1 gives "AdFuture".
        Random.seed = seed;
        Assert.True(Engine.Tap(chain.clearObj, "StageClear"));
        // The level is still "1men" at 0.9 s after the clear and has changed by 1.1 s.
        Engine.Seconds(0.9f);
        Assert.Equal("1men", Application.loadedLevelName);
        Engine.Seconds(0.2f);
        Assert.Equal(level, Application.loadedLevelName);
        Assert.Equal(3, PlayerPrefs.GetInt("MyScore"));
        Assert.Contains("/school/clear_update.php?myHash=" + (222222220 + seed) + "&MyScore=3", GameServer.Received());
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void LockedDoorIgnoresDoorMove()
    {
        Engine.Reset();
        var chain = Stage1(false);
        Assert.False(chain.Opens());
        Assert.Equal(new Vector3(420, 480, 0), chain.door.transform.position);
        Assert.Empty(chain.door.audio.played);
    }
}
