/*
 * Shares text through Android's send intent. sendtweet starts Display, which posts MyScore to a
 * server, waits for the reply and passes the response text to Tweet. Tweet forwards it to tweet,
 * which builds an ACTION_SEND intent of type text/plain and starts it from the current Unity
 * activity.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using tk2dUI;

public class TwitterBtn : MonoBehaviour
{

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void tweet(string text)
    {

        AndroidJavaObject unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

            AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent", "android.intent.action.SEND");

            intent.Call <AndroidJavaObject>("putExtra", "android.intent.extra.TEXT", text);


            //send text
            intent.Call <AndroidJavaObject>("setType", "text/plain");
            activity.Call("startActivity", intent);
            // Only the intent is disposed here; the player and activity references are left to the
            // garbage collector.
            intent.Dispose();

    }

    void Tweet(string text)
    {
        tweet(text);
    }

    void sendtweet()
    {
        StartCoroutine(Display());
    }

    IEnumerator Display()
    {

        var getMessageUrl = "http://game-server.example/obake/twitter/str.php";
        WWWForm form = new WWWForm();
        form.AddField("com", PlayerPrefs.GetInt("MyScore"));

        WWW www = new WWW(getMessageUrl, form);


        yield return www;

        Debug.Log(www.text);
        Tweet(www.text);
    }




  



   
}
