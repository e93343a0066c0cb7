/*
 * Builds an icon ad web view over this object's renderer when AdcpcDisp runs, choosing one of two
 * pages by UrlChange. After loading, it injects JavaScript so a click anywhere in the page calls
 * Unity.call('clicked'), which reaches the Init callback and is only logged; on macOS and iPhone
 * it first defines window.Unity itself.
 */
using UnityEngine;

public class AdWebViewIcon : MonoBehaviour
{

    public string UrlIcon;
    public bool UrlChange;

    WebViewObject webViewObjectIcon;

    public float timer;

    void AdcpcDisp()
    {
        Debug.Log("dddddddddddddddddddddd");
        transform.position = new Vector3(transform.position.x, transform.position.y, -6);
        // False selects the first page and true the second, so every value of UrlChange sets a
        // URL.
        if (UrlChange == false)
        {
            UrlIcon = "http://ads.example/school/ad_cpc.php?bkcolor=32A56D&iconnum=1";
        }
        else if (UrlChange == true)
        {
            UrlIcon = "http://ads.example/school/ad_cpc.php?future=1&bkcolor=D7DCDF";
        }

        //ウェブビュー初期化
        webViewObjectIcon = (new GameObject("webViewObjectIcon")).AddComponent<WebViewObject>();
        webViewObjectIcon.Init((msg) =>
        {
            Debug.Log(string.Format("CallFromJS[{0}]", msg));
        });

        // Unlike the other ad views in these files, this one loads with LoadURL rather than
        // LoadURLWithData.
        webViewObjectIcon.LoadURL(UrlIcon);
        webViewObjectIcon.SetVisibility(true);

        webViewObjectIcon.SetMargins(
          (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.min.x, 0, 0)).x,
          Screen.height - (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.max.y, 0)).y,
          Screen.width - (int)Camera.main.WorldToScreenPoint(new Vector3(renderer.bounds.max.x, 0, 0)).x,
          (int)Camera.main.WorldToScreenPoint(new Vector3(0, renderer.bounds.min.y, 0)).y);

        // On the macOS editor, macOS player and iPhone, the page gets a window.Unity.call that
        // passes msg out by briefly adding an IFRAME whose src is 'unity:' plus msg, then removing
        // it.
        switch (Application.platform)
        {
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
            case RuntimePlatform.IPhonePlayer:
                webViewObjectIcon.EvaluateJS(
                    "window.addEventListener('load', function() {" +
                    "\twindow.Unity = {" +
                    "\t\tcall:function(msg) {" +
                    "\t\t\tvar iframe = document.createElement('IFRAME');" +
                    "\t\t\tiframe.setAttribute('src', 'unity:' + msg);" +
                    "\t\t\tdocument.documentElement.appendChild(iframe);" +
                    "\t\t\tiframe.parentNode.removeChild(iframe);" +
                    "\t\t\tiframe = null;" +
                    "\t\t}" +
                    "\t}" +
                    "}, false);");
                break;
        }

        // Both scripts run inside a 'load' listener, so they take effect once the page has loaded;
        // the click listener uses window.Unity only at click time.
        webViewObjectIcon.EvaluateJS(
            "window.addEventListener('load', function() {" +
            "\twindow.addEventListener('click', function() {" +
            "\t\tUnity.call('clicked');" +
            "\t}, false);" +
            "}, false);");
    }
}
