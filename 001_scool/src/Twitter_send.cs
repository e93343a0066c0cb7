/*
 * Passes text to Android's share mechanism: tweet builds an ACTION_SEND intent of type text/plain
 * carrying the text as EXTRA_TEXT and starts it from the Unity activity, which the static fields
 * fetch once when the class is first used.
 */
using UnityEngine;

public static class Twitter_send
{
    private static AndroidJavaObject unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    private static AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

    private static void tweet(string text)
    {
        AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", "android.intent.action.SEND");
        intent.Call<AndroidJavaObject>("putExtra", "android.intent.extra.TEXT", text);
        intent.Call<AndroidJavaObject>("setType", "text/plain");

        currentActivity.Call("startActivity", intent);
        intent.Dispose();
    }

    public static void Tweet(string text)
    {
        tweet(text);
    }
}
