/*
 * Builds the same renderer-aligned web-view banner as the game header, but on Start and only when
 * PlayerPrefs "adEnable" is 1 and the scene is not Title. The web view is kept in a field so
 * VisibilityOn and VisibilityOff, messages such as the one AdView sends after closing its ad, can
 * show or hide it later.
 */
using UnityEngine;


public class AdWebViewHeader_baner : MonoBehaviour
{

    public string UrlHeader;

    WebViewObject webViewObjectHeader_baner;

    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 for a missing key, so the banner stays off until "adEnable" has been
        // saved as 1.
        if (PlayerPrefs.GetInt("adEnable") == 1 && Application.loadedLevelName != "Title")
        {
            headebanerDisp();
        }
    }

    void headebanerDisp()
    {
        UrlHeader = "http://ads.example/ap_bana/index_a1.php?aid=10042";
        //ウェブビュー初期化
        webViewObjectHeader_baner = (new GameObject("webViewObjectHeader_baner")).AddComponent<WebViewObject>();
        webViewObjectHeader_baner.Init((msg) =>
        {
            Debug.Log(string.Format("CallFromJS[{0}]", msg));
        });

        webViewObjectHeader_baner.LoadURLWithData(UrlHeader);
        webViewObjectHeader_baner.SetVisibility(true);

        webViewObjectHeader_baner.SetMargins(
        (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.min.x, 0, 0)).x,
        Screen.height - (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.max.y, 0)).y,
        Screen.width - (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.max.x, 0, 0)).x,
        (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.min.y, 0)).y);
    }

    //ヘッダー下部口座表示　オン-------------
    void VisibilityOn()
    {
        webViewObjectHeader_baner.SetVisibility(true);
    }

    //ヘッダー下部口座表示　オフ-------------
    void VisibilityOff()
    {
        webViewObjectHeader_baner.SetVisibility(false);
    }
}
