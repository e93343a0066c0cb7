/*
 * GameheadebanerDisp loads a fixed header page into a new web view and sizes the view to cover
 * this object's renderer on screen; nothing in the class calls it.
 */
using UnityEngine;

public class AdWebViewHeaderGame : MonoBehaviour
{

    public string UrlHeader;

    WebViewObject webViewObjectHeaderGame;

    //Game画面用ヘッダー
    void GameheadebanerDisp()
    {
        Debug.Log("headerbana load");
        UrlHeader = "http://ads.example/school/gameheader_a.php";
        //ウェブビュー初期化
        webViewObjectHeaderGame = (new GameObject("webViewObjectHeaderGame")).AddComponent<WebViewObject>();
        webViewObjectHeaderGame.Init((msg) =>
        {
            Debug.Log(string.Format("CallFromJS[{0}]", msg));
        });

        webViewObjectHeaderGame.LoadURLWithData(UrlHeader);
        webViewObjectHeaderGame.SetVisibility(true);

        // Each margin is the distance from a screen edge to the matching edge of the renderer
        // bounds, with top taken from Screen.height because screen y grows upward.
        webViewObjectHeaderGame.SetMargins(
        (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.min.x, 0, 0)).x,
        Screen.height - (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.max.y, 0)).y,
        Screen.width - (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.max.x, 0, 0)).x,
        (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.min.y, 0)).y);
    }
}
