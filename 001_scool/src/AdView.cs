/*
 * Shows a web-view ad over this object's renderer bounds and lets a click close it. AdViewDisp
 * builds the view and starts a two-second wait that ends by enabling the collider, so OnMouseDown
 * can close the ad only after that. Closing hides the view, sends VisibilityOn to the three banner
 * objects and moves AdWindowBg to a fixed position.
 */
using UnityEngine;
using System.Collections;

public class AdView : MonoBehaviour
{

    public string UrlAdview;

    WebViewObject webViewObjectAdView;

    public GameObject AdWebViewBottom;
    public GameObject AdWebViewHeadBaner;
    public GameObject AdWebViewMiddle;
    public GameObject AdWindowBg;
    public bool alreadyDisplayed;

    InstallCheckPlugin ic;
    string url;

    void AdViewDisp()
    {
        StartCoroutine(AdWindowColider());
        // The string stored in PlayerPrefs under "version" is appended as the last query
        // parameter.
        UrlAdview = "http://ads.example/school/adview.php?os=android&version=" + PlayerPrefs.GetString("version");
        //ウェブビュー初期化 バナー
        webViewObjectAdView = (new GameObject("webViewObjectAdView")).AddComponent<WebViewObject>();
        webViewObjectAdView.Init((msg) =>
        {
            Debug.Log(string.Format("CallFromJS[{0}]", msg));
        });

        webViewObjectAdView.LoadURLWithData(UrlAdview);
        webViewObjectAdView.SetVisibility(true);

        // Margins are left, top, right and bottom in screen pixels, and screen y grows upward, so
        // top is Screen.height minus the bounds' top. For a 640x960 screen and bounds spanning x
        // 20..620 and y 100..200 on screen, the margins are 20, 760, 20, 100.
        webViewObjectAdView.SetMargins(
        (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.min.x, 0, 0)).x,
        Screen.height - (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.max.y, 0)).y,
        Screen.width - (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.max.x, 0, 0)).x,
        (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.min.y, 0)).y);
    }

    void OnMouseDown()
    {
        webViewObjectAdView.SetVisibility(false);
        AdWebViewBottom.SendMessage("VisibilityOn");
        AdWebViewHeadBaner.SendMessage("VisibilityOn");
        AdWebViewMiddle.SendMessage("VisibilityOn");
        AdWindowBg.transform.position = new Vector3(-658, 425, -12);
    }

    public IEnumerator AdWindowColider()
    {
        yield return new WaitForSeconds(2.0f);
        collider.enabled = true;
    }
}
