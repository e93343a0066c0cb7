/*
 * Shows a stage hint page in a web view laid over the game, opening on one click of this object
 * and closing on the next. OnMouseDown counts clicks in flg. The first click tells the "hint"
 * object to Display_Hint, builds a URL from men_name and creates a WebViewObject. The second click
 * tells "hint" to Display_Batu and destroys that view. Update stops the activity indicator 3.5
 * seconds after it starts.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class AdWebViewHint1 : MonoBehaviour
{
	string UrlHint;
	private WebViewObject webViewObjectHint1;
	private Texture2D btnTex;
	private GUIStyle myStyle;
	private GameObject obj;
	private float timer;
	/// <summary>
	/// Click count: 0 means closed and 1 means open. A second click makes it 2, which takes the
	/// close branch, and that branch sets it back to 0.
	/// </summary>
	private int flg;

	public string men_name;

	// Use this for initialization
	void Start ()
	{
		flg = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (flg == 1) {
			timer += Time.deltaTime;
			// This only runs while open. It stops the indicator after 3.5 s, which is about 210
			// frames at 60 fps, then resets the timer so the stop repeats every 3.5 s.
			if (timer > 3.5f) {
				Handheld.StopActivityIndicator ();
				timer = 0f;
			}
		}
	}
	
	void OnMouseDown ()
	{
		flg++;
		if (flg == 1) {
			
			GameObject.Find ("hint").SendMessage ("Display_Hint");
			
			UrlHint = "http://hints.example/miniroom2/hint.php?os=Android&stage=" + men_name;
			
			webViewObjectHint1 = new GameObject ("webViewObjectHint1").AddComponent<WebViewObject> ();
			
			webViewObjectHint1.Init ((msg) => {
				Debug.Log (string.Format ("CallFromJS[{0}]", msg));
			});

			webViewObjectHint1.LoadURL (UrlHint);
			webViewObjectHint1.SetVisibility (true);
			
			webViewObjectHint1.SetMargins (0, (int)(Screen.height * 0.08), 0, (int)(Screen.height * 0.09));
			
			
			switch (Application.platform) {
			case RuntimePlatform.OSXEditor:
			case RuntimePlatform.OSXPlayer:
			case RuntimePlatform.IPhonePlayer:
				{
					//細かい動作用のjs呼び出し
					webViewObjectHint1.EvaluateJS ("window.addEventListener('load', function() {" +
						"\twindow.Unity = {" +
						"\t\tcall:function(msg) {" +
						"\t\t\tvar iframe = document.createElement('IFRAME');" +
						"\t\t\tiframe.setAttribute('src', 'unity:' + msg);" +
						"\t\t\tdocument.documentElement.appendChild(iframe);" +
						"\t\t\tiframe.parentNode.removeChild(iframe);" +
						"\t\t\tiframe = null;" +
						"\t\t}" +
						"\t}}, false);");
					break;
				}
			}
			Handheld.StartActivityIndicator ();
			webViewObjectHint1.EvaluateJS ("window.addEventListener('load', function() {" +
				"\twindow.addEventListener('click', function() {" +
				"\t\tUnity.call('clicked');" +
				"\t}, false);}, false);");
			
		} else {
			Handheld.StopActivityIndicator ();
			
			GameObject.Find ("hint").SendMessage ("Display_Batu");
			// The view is found by the name it was given at creation, so both names must stay the
			// same.
			Destroy (GameObject.Find ("webViewObjectHint1"));
			
			flg = 0;
			timer = 0f;
		}
	}
}
