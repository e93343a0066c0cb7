/*
 * Checks the two share buttons against GameServer and the recorded Android calls. Twitter posts
 * the score, then opens a tweet URL with the score in its text. TwitterBtn posts to a different
 * path, then builds a send intent. Twitter_send.Tweet builds the same intent from any text.
 */
using UnityEngine;
using Xunit;

public class ShareTests
{
    /// <summary>
    /// Every share through an intent ends with this recorded startActivity call.
    /// </summary>
    const string Send = "com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent(android.intent.action.SEND))";

    [Fact]
    public void SharingPostsTheScoreThenOpensTheTweetOrTheSendIntent()
    {
        GameServer.Start();
        Engine.Reset();
        PlayerPrefs.SetInt("MyScore", 5);
        GameObject twitter = null, twitterBtn = null;
        Engine.Scene("Title", () =>
        {
            twitter = Engine.Create("Twitter", Vector3.zero, typeof(Twitter), typeof(BoxCollider));
            twitterBtn = Engine.Create("TwitterBtn", Vector3.zero, typeof(TwitterBtn), typeof(BoxCollider));
        });
        Engine.Frame();
        Engine.Tap(twitter, "Display");
        // Two frames let the score request finish before the URL is opened.
        Engine.Frames(2);
        Assert.Contains("/school/twitter/str.php?com=0&point=5", GameServer.Received());
        Assert.Equal(new[] { "https://twitter.com/intent/tweet?&text=I%20escaped%205%20rooms%20of%20the%20school%21%20%23escape" }, Application.openedURLs);

        Engine.Tap(twitterBtn, "sendtweet");
        Engine.Frames(2);
        Assert.Contains("/obake/twitter/str.php?com=5", GameServer.Received());
        var calls = AndroidJavaObject.calls;
        // The intent is built in a fixed order: the extra text, then the type, then startActivity.
        Assert.Equal("android.content.Intent.putExtra(android.intent.extra.TEXT, I escaped 5 rooms! #escape)", calls[1]);
        Assert.Equal("android.content.Intent.setType(text/plain)", calls[2]);
        Assert.Equal(Send, calls[3]);

        Twitter_send.Tweet("Room 5 done");
        Assert.Contains("android.content.Intent.putExtra(android.intent.extra.TEXT, Room 5 done)", calls);
        // Tweet also ends with startActivity, so the last recorded call is Send.
        Assert.Equal(Send, calls[calls.Count - 1]);
        Assert.Empty(Engine.errors);
    }
}
