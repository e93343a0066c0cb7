/*
 * DisplayWebView loads a fixed pickup page into a web view placed by fractions of the screen
 * height rather than by this object's renderer.
 */
using UnityEngine;

public class AdWebViewMiddle_baner : MonoBehaviour {

    public string UrlMiddle;
	
	WebViewObject webViewObjectMiddle_baner;

    void DisplayWebView()
    {
        UrlMiddle = "http://ads.example/miniroom2/pickup.php?os=Android";
        //ウェブビュー初期化 バナー
        webViewObjectMiddle_baner = (new GameObject("webViewObjectMiddle_baner")).AddComponent<WebViewObject>();
        webViewObjectMiddle_baner.Init((msg) =>
        {
            Debug.Log(string.Format("CallFromJS[{0}]", msg));
        });

        webViewObjectMiddle_baner.LoadURLWithData(UrlMiddle);
        webViewObjectMiddle_baner.SetVisibility(true);

        
        // With a top margin of 61% and a bottom margin of 29.6%, the view is a band about 9.4%
        // tall; on a 960-pixel screen the margins are 585 and 284, leaving 91 pixels.
        webViewObjectMiddle_baner.SetMargins(5, (int)(Screen.height * 0.61), 0, (int)(Screen.height * 0.296));

    }
}
