/*
 * Sends the player's stored score to a server and opens a tweet intent that carries the returned
 * text.
 */
using UnityEngine;
using System.Collections;

public class Twitter : MonoBehaviour {

	void start () 
	{
	
	}

	// ツイート画面を表示させたいタイミングで呼び出す処理
	void Display () 
	{
		// ユーザーの正解率を返してくれて、ツイートする
		StartCoroutine (sendTwitter());
	}

	public IEnumerator sendTwitter()
	{
		string getMessageUrl = "http://quiz-app.example/school/twitter/str.php";

		WWWForm form = new WWWForm();
		form.AddField("com",0);
		form.AddField("point",PlayerPrefs.GetInt("MyScore"));
		
		WWW www = new WWW(getMessageUrl,form);

		yield return www;

		Debug.Log(www.text);

		string format = "https://twitter.com/intent/tweet?&text={0}";

		// The server reply is URL-escaped so spaces and symbols survive intact as the text query
		// parameter.
		string url = string.Format(format, WWW.EscapeURL(www.text));

		Application.OpenURL(url);
	}
}
