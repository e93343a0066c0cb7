/*
 * Opens a hint web page when this object is tapped and closes it when the object is tapped again.
 * Opening asks the "hint" object to show its hint display, places the page between margins and
 * starts the device activity spinner. Closing stops the spinner, sends Display_Batu and destroys
 * the view. State passes between OnMouseDown and Update only through flg and timer.
 */
using UnityEngine;
			 using System;

public class AdWebViewHint6 : MonoBehaviour {

	public string UrlHint;
	private WebViewObject webViewObjectHint6;
	public Texture2D   btnTex;
	public  GUIStyle   myStyle;
	public GameObject obj;
	public float timer;
	public int flg;
	// Use this for initialization
	void Start ()
	{
		flg = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (flg == 1)
		{
			timer += Time.deltaTime;
		// Zeroing timer keeps the cycle going, so the spinner is stopped again every 3.5 seconds
		// while the page is shown.
		if(timer > 3.5f)
		{
			{
			Handheld.StopActivityIndicator();
			timer = 0;    	
			}
		}
		}
	}

	void OnMouseDown()
	{
		// flg stays 0 while closed and becomes 1 on opening. The next tap makes it 2, which
		// selects the close branch, and that branch sets it to 0.
		flg++;
		if(flg == 1)
		{
			GameObject.Find("hint").SendMessage( "Display_Hint");
			UrlHint = "http://hints.example/escape/hint.php?os=Android&stage=6" +"&aid=10026";
			// The close branch destroys whatever GameObject.Find returns for this same name, so
			// the names must match.
			webViewObjectHint6 = (new GameObject("webViewObjectHint6")).AddComponent<WebViewObject>();
			webViewObjectHint6.Init(
				(msg) =>  
				{	
					UnityEngine.Debug.Log(string.Format("CallFromJS[{0}]", msg));
					
				});
			webViewObjectHint6.LoadURL(UrlHint);
			webViewObjectHint6.SetVisibility(true);
			// The margins are 8% and 9% of the screen height with the fractional part dropped. A
			// 1920-pixel-tall screen gives 153 at the top and 172 at the bottom.
			webViewObjectHint6.SetMargins(0, (int)(Screen.height*0.08), 0, (int)(Screen.height*0.09));
			switch (Application.platform)
			{
			case RuntimePlatform.Android:
			case RuntimePlatform.IPhonePlayer:
			case RuntimePlatform.WP8Player:
				// NOTE: depending on the situation, you might prefer
				// the 'iframe' approach.
				// cf. https://github.com/gree/unity-webview/issues/189
				webViewObjectHint6.EvaluateJS(
					"window.addEventListener('load', function() {" +
					
					"\twindow.Unity = {" +
					
					"\t\tcall:function(msg) {" +
					
					"\t\t\tvar iframe = document.createElement('IFRAME');" +
					
					"\t\t\tiframe.setAttribute('src', 'unity:' + msg);" +
					
					"\t\t\tdocument.documentElement.appendChild(iframe);" +
					
					"\t\t\tiframe.parentNode.removeChild(iframe);" +
					
					"\t\t\tiframe = null;" +
					
					"\t\t}" +
					
					"\t}}" +
					
					", false);");
				break;
			}
			Handheld.StartActivityIndicator();
			webViewObjectHint6.EvaluateJS(
				"window.addEventListener('load', function() {" +
				
				"\twindow.addEventListener('click', function() {" +
				
				"\t\tUnity.call('clicked');" +
				
				"\t}, false);" +
				
				"}, false);");
		}
		else
		{
			Handheld.StopActivityIndicator();
			GameObject.Find("hint").SendMessage( "Display_Batu");
			UnityEngine.Object.Destroy(GameObject.Find("webViewObjectHint6")); 
			flg = 0;
			timer = 0;
		}
	}
}
