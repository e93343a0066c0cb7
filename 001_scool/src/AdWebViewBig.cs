/*
 * Start creates a NendViewObject, initialises it with 0 and a key string, shows it and sets all
 * four margins to zero.
 */
using UnityEngine;


public class AdWebViewBig : MonoBehaviour
{

    public string UrlBottom;

    WebViewObject webViewObjectBottom;

    public float timer;

    // Use this for initialization
    void Start()
    {
        NendViewObject nend = (new GameObject("NendViewObject")).AddComponent<NendViewObject>();
        nend.InitWithInfo(0, "YOUR_NEND_API_KEY");
        nend.SetVisibility(true);
        nend.SetMargins(0, 0, 0, 0);
        
    }
}
