/*
 * Checks the ad and hint views that a stage shows. One test builds a stage header and reads the
 * positions, URLs, margins and visibility of the icon, game header, CPC, Nend, middle and pickup
 * views; it then shows that an installed promoted app removes the game header and the CPC view.
 * Another test taps each of the fifteen hint buttons through open, close and reopen. The last
 * opens the menu hint, closes it with More, and then shows that further More taps reach the
 * offerwall through Android Java calls.
 */
using UnityEngine;
using Xunit;

public class AdTests
{
    /// <summary>
    /// Null when no active object has that name, which is how the tests see a page as closed.
    /// </summary>
    static WebViewObject View(string name) { var go = GameObject.Find(name); return go == null ? null : go.GetComponent<WebViewObject>(); }
    /// <summary>
    /// Joins the margins with commas so that a whole set compares as one string.
    /// </summary>
    static string Show(int[] m) { return string.Join(",", m); }
    /// <summary>
    /// The Java call expected in AndroidJavaObject.calls when the offerwall opens.
    /// </summary>
    const string GameFeat = "jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController.show(com.unity3d.player.UnityPlayer.currentActivity)";

    /// <summary>A stage's header: Bar with its bars and ad objects (and the bottom banner when asked).</summary>
    static GameObject[] Stage(bool more)
    {
        GameObject[] o = null;
        Engine.Scene("2men", () =>
        {
            o = new[] { Engine.Create("Toolbar", Vector3.zero), Engine.Create("Topbar", Vector3.zero),
                Engine.Create("AdWebViewIcon", new Vector3(580, 900, 0), typeof(AdWebViewIcon), typeof(Renderer)),
                Engine.Create("AdWebViewHeaderGame", new Vector3(270, 900, 0), typeof(AdWebViewHeaderGame), typeof(Renderer)),
                Engine.Create("AdWebViewBottom", new Vector3(320, 40, 0), typeof(AdWebViewBottom), typeof(Renderer)) };
            var bar = Engine.Create("Bar", Vector3.zero).AddComponent<Bar>();
            bar.Toolbar = o[0]; bar.Topbar = o[1]; bar.AdWebViewIcon = o[2]; bar.AdWebViewHeaderGame = o[3];
            // The big ad and MiniRoom are added only when asked. The first test asks, and it reads
            // the middle view's URL and margins.
            if (more) { Engine.Create("AdWebViewBig", Vector3.zero, typeof(AdWebViewBig)); Engine.Create("MiniRoom", Vector3.zero, typeof(WebViewMiniRoom1)); }
        });
        // One frame lets the scene's scripts run their setup before the caller reads any view.
        Engine.Frame();
        return o;
    }

    [Fact]
    public void StageHeaderShowsTheIconAdTheGameHeaderAndTheBanners()
    {
        Engine.Reset();
        // adEnable is on and the promoted package is not installed, the case in which the game
        // header and the CPC view appear.
        PlayerPrefs.SetInt("adEnable", 1);
        PlayerPrefs.SetString("actadPackage", "com.example.promoted");
        var o = Stage(true);
        // Toolbar and Topbar were created at the origin, so these positions and the icon's z of -6
        // come from the scene's scripts.
        Assert.Equal(new Vector3(320, 116, -10), o[0].transform.position);
        Assert.Equal(new Vector3(338, 960, -10), o[1].transform.position);
        Assert.Equal(-6, o[2].transform.position.z);
        var icon = View("webViewObjectIcon");
        Assert.Equal("http://ads.example/school/ad_cpc.php?bkcolor=32A56D&iconnum=1", icon.url);
        Assert.True(icon.visible);
        Assert.Equal("530,10,10,850", Show(icon.margins));
        Assert.Equal("http://ads.example/school/gameheader_a.php", View("webViewObjectHeaderGame").url);
        Assert.True(View("webViewObjectHeaderGame").visible);
        var cpc = GameObject.Find("CpcViewObject").GetComponent<CpcViewObject>();
        Assert.True(cpc.visible);
        Assert.Equal("0,864,0,0", Show(cpc.margins));
        var nend = GameObject.Find("NendViewObject").GetComponent<NendViewObject>();
        Assert.True(nend.visible);
        Assert.Equal("0,0,0,0", Show(nend.margins));
        Assert.Equal("http://game-server.example/miniroom2/header_android.php", View("webViewObjectMiddle").url);
        Assert.Equal("0,0,0,864", Show(View("webViewObjectMiddle").margins));
        // AdWebViewMiddle_baner opens when the scene sends it DisplayWebView.
        Engine.Create("AdWebViewMiddle_baner", Vector3.zero, typeof(AdWebViewMiddle_baner)).SendMessage("DisplayWebView");
        Assert.Equal("http://ads.example/miniroom2/pickup.php?os=Android", View("webViewObjectMiddle_baner").url);
        Assert.Equal("5,585,0,284", Show(View("webViewObjectMiddle_baner").margins));
        Assert.Empty(Engine.errors);

        // The promoted app installed: no game header.
        Engine.Reset();
        PlayerPrefs.SetString("actadPackage", "com.example.promoted");
        InstallCheckPlugin.installed.Add("com.example.promoted");
        Stage(false);
        Assert.NotNull(View("webViewObjectIcon"));
        Assert.Null(View("webViewObjectHeaderGame"));
        Assert.Null(GameObject.Find("CpcViewObject"));
    }

    [Fact]
    public void EachHintButtonOpensClosesAndReopensItsStagesPage()
    {
        // Each stage n has its own button class, AdWebViewHint1 to AdWebViewHint15, found by name
        // in the game's assembly. Only the first is given men_name.
        for (int n = 1; n <= 15; n++)
        {
            Engine.Reset();
            GameObject btn = null, hint = null;
            Engine.Scene(n + "men", () =>
            {
                hint = Engine.Create("hint", new Vector3(560, 60, 0), typeof(tk2dSprite), typeof(HintBtn));
                btn = Engine.Create("HintButton", new Vector3(560, 60, -1), typeof(Bar).Assembly.GetType("AdWebViewHint" + n), typeof(BoxCollider));
                if (n == 1) btn.GetComponent<AdWebViewHint1>().men_name = "1";
            });
            Engine.Frame();
            var name = "webViewObjectHint" + n;
            Assert.True(Engine.Tap(btn));
            Assert.Equal("hint_open", hint.GetComponent<tk2dSprite>().spriteName);
            var page = View(name);
            Assert.True(page.visible);
            // The ($|&) ending keeps stage=1 from matching a URL for stages 10 to 15.
            Assert.Matches("hint\\.php\\?os=Android&stage=" + n + "($|&)", page.url);
            // The activity indicator is on right after the page opens and off again 3.6 seconds
            // later.
            Assert.True(Handheld.activityIndicatorOn);
            Engine.Seconds(3.6f);
            Assert.False(Handheld.activityIndicatorOn);
            // A second tap closes the page and turns the hint sprite to hint_batu; a third tap
            // opens the page again.
            Engine.Tap(btn);
            Engine.Frame();
            Assert.Equal("hint_batu", hint.GetComponent<tk2dSprite>().spriteName);
            Assert.Null(View(name));
            Engine.Tap(btn);
            Assert.NotNull(View(name));
            Assert.Empty(Engine.errors);
        }
    }

    [Fact]
    public void MenuHintOpensThenMoreClosesItAndOpensTheOfferwall()
    {
        Engine.Reset();
        PlayerPrefs.SetInt("adEnable", 1);
        GameObject menu = null, more = null, title = null;
        Engine.Scene("3men", () =>
        {
            var ads = Engine.Create("AdWebViewBottom", new Vector3(320, 40, 0), typeof(AdWebViewBottom), typeof(Renderer));
            more = Engine.Create("MoreBtn", new Vector3(580, 60, 0), typeof(tk2dSprite), typeof(MoreBtn), typeof(BoxCollider));
            more.GetComponent<MoreBtn>().AdsImobile = ads;
            menu = Engine.Create("HintMenu", new Vector3(480, 60, 0), typeof(AdWebViewMenu), typeof(BoxCollider));
            menu.GetComponent<AdWebViewMenu>().MoreBtn = more;
            menu.GetComponent<AdWebViewMenu>().men_name = "3";
            title = Engine.Create("MoreBtnTitle", Vector3.zero, typeof(MoreBtnTitle), typeof(BoxCollider));
        });
        Engine.Frame();
        var cpc = GameObject.Find("CpcViewObject").GetComponent<CpcViewObject>();
        GameObject.Find("AdWebViewBottom").SendMessage("VisibilityOff"); // hidden, as Title hides it
        Assert.True(Engine.Tap(menu, "HintView"));
        Assert.Equal("close_btn", more.GetComponent<tk2dSprite>().spriteName);
        var page = View("webViewObjectMenu");
        Assert.Equal("http://hints.example/school/hint_android.php?aid=10042&stage=3", page.url);
        Assert.True(page.visible);
        // A 1000 by 1500 box centred at (310, 405) spans x from -190 to 810 and y from -345 to
        // 1155. It therefore covers the whole 640 by 960 screen while the page is open.
        var block = (BoxCollider)page.collider;
        Assert.Equal(new Vector3(1000, 1500, 1), block.size);
        Assert.Equal(new Vector3(310, 405, -10), block.transform.position);

        // The first More tap only closes the hint page. The button's sprite goes back to
        // more_btn_02, the CPC view is shown, and no Java call has been made yet.
        Engine.Tap(more, "MoreView");
        Engine.Frame();
        Assert.Equal("more_btn_02", more.GetComponent<tk2dSprite>().spriteName);
        Assert.Null(View("webViewObjectMenu"));
        Assert.True(cpc.visible);
        Assert.Empty(AndroidJavaObject.calls);
        Assert.Empty(Engine.errors);

        // With the hint page gone, More now opens the offerwall: the current activity is fetched
        // first, then GameFeat's show is called with it.
        Engine.Tap(more, "MoreView");
        Assert.Equal(new[] { "com.unity3d.player.UnityPlayer.currentActivity()", GameFeat }, AndroidJavaObject.calls);
        // calls[3] holds the GameFeat call from the title's More button, after one more call at
        // index 2.
        Engine.Tap(title, "MoreBtnTitleOnMouseDown");
        Assert.Equal(GameFeat, AndroidJavaObject.calls[3]);
    }
}
