/*
 * On Start, when PlayerPrefs "adEnable" is 1 and the scene is not Title, loads a fixed middle ad
 * page into a web view sized to this object's renderer on screen. The view stays in a field so the
 * VisibilityOn and VisibilityOff messages, such as the VisibilityOn that AdView sends after
 * closing its ad, can toggle it.
 */
using UnityEngine;


public class AdWebViewMiddle : MonoBehaviour
{

    public string UrlMiddle;

    WebViewObject webViewObjectMiddle;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("adEnable") == 1 && Application.loadedLevelName != "Title")
        {
            MiddleDisp();
        }
    }

    void MiddleDisp()
    {
        UrlMiddle = "http://ads.example/api/access_check_only_a.php?aid=10042&bkcolor=edc0de";
        //ウェブビュー初期化 バナー
        webViewObjectMiddle = (new GameObject("webViewObjectMiddle")).AddComponent<WebViewObject>();
        webViewObjectMiddle.Init((msg) =>
        {
            Debug.Log(string.Format("CallFromJS[{0}]", msg));
        });

        webViewObjectMiddle.LoadURLWithData(UrlMiddle);
        webViewObjectMiddle.SetVisibility(true);


        // Bounds are projected through Camera.main once, when MiddleDisp runs; later moves of this
        // object do not move the ad.
        webViewObjectMiddle.SetMargins(
                (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.min.x, 0, 0)).x,
                Screen.height - (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.max.y, 0)).y,
                Screen.width - (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.max.x, 0, 0)).x,
                (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.min.y, 0)).y);
    }

    //真ん中広告表示　オン-------------
    void VisibilityOn()
    {
        webViewObjectMiddle.SetVisibility(true);
    }

    //真ん中表示　オフ-------------
    void VisibilityOff()
    {
        webViewObjectMiddle.SetVisibility(false);
    }
}
