/*
 * When PlayerPrefs "adEnable" is 1 and the scene is not Title, creates a CpcViewObject ad pinned
 * to the bottom of the screen; VisibilityOn, Disp and VisibilityOff then show or hide that same
 * view.
 */
using UnityEngine;


public class AdWebViewBottom : MonoBehaviour
{

    public string UrlBottom;

    WebViewObject webViewObjectBottom;
    CpcViewObject cpcview;

    public float timer;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("adEnable") == 1 && Application.loadedLevelName != "Title")
        {
            DispStart();
        }
    }

    void DispStart()
    {

        cpcview = new GameObject("CpcViewObject").AddComponent<CpcViewObject>();
        // Each rate falls back to 5 when its PlayerPrefs key is missing.
        cpcview.Init(PlayerPrefs.GetInt("nendRate", 5), PlayerPrefs.GetInt("imobileRate", 5));//広告は5:5で取る。
        cpcview.SetVisibility(true);
        // The top margin leaves a bottom band of 8.5% of the height on screens taller than 960
        // pixels and 10% otherwise; for 1280 pixels the top margin is (int)1171.2 = 1171.
        if (Screen.height > 960)
        {
            cpcview.SetMargins(0, (int)((Screen.height) - (Screen.height * 0.085)), 0, 0);
        }
        else
        {
            cpcview.SetMargins(0, (int)((Screen.height) - (Screen.height * 0.1)), 0, 0);
        }
    }

    //ヘッダー下部口座表示　オン-------------
    void VisibilityOn()
    {
        cpcview.SetVisibility(true);
    }

    // MoreBtn sends Disp to AdsImobile (this banner) when the menu hint closes.
    void Disp() { VisibilityOn(); }

    //ヘッダー下部口座表示　オフ-------------
    void VisibilityOff()
    {
        cpcview.SetVisibility(false);
    }

}
