/*
 * Builds the Title scene with its settings loader, ad views and two buttons, then runs it against
 * a fake game server. The tests check what the server's settings do: which values are stored in
 * PlayerPrefs and which ad views appear. They also check the score report, the rule that settings
 * are fetched again only after a minute or on pause, and the scene loads from the Start and Stage
 * buttons. Every test starts the server and resets the engine before it builds the scene, so each
 * one begins from fresh prefs and fresh objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests
{
    /// <summary>
    /// Reassigned by each BuildTitle call, so the fields always point at the current scene's
    /// objects.
    /// </summary>
    GameObject title, loadXml, bottom, header, middle, adView, adWindowBg, startBtn, stageBtn;

    /// <summary>The Title scene as it holds its objects.</summary>
    void BuildTitle()
    {
        Engine.Scene("Title", () =>
        {
            // LoadXml fetches the server settings that the later checks read back from
            // PlayerPrefs.
            loadXml = Engine.Create("LoadXml", Vector3.zero, typeof(LoadXml));
            bottom = Engine.Create("AdWebViewBottom", new Vector3(320, 40, 0), typeof(AdWebViewBottom), typeof(Renderer));
            header = Engine.Create("AdWebViewHeadBaner", new Vector3(320, 900, 0), typeof(AdWebViewHeader_baner), typeof(Renderer));
            middle = Engine.Create("AdWebViewMiddle", new Vector3(320, 480, 0), typeof(AdWebViewMiddle), typeof(Renderer));
            adView = Engine.Create("AdView", new Vector3(320, 480, -13), typeof(AdView), typeof(Renderer), typeof(BoxCollider));
            // The promotion window starts with its collider off, and the scene enables it later.
            adView.collider.enabled = false;
            adWindowBg = Engine.Create("AdWindowBg", new Vector3(-658, 425, -12), typeof(tk2dSprite));
            var av = adView.GetComponent<AdView>();
            av.AdWebViewBottom = bottom; av.AdWebViewHeadBaner = header; av.AdWebViewMiddle = middle; av.AdWindowBg = adWindowBg;
            title = Engine.Create("TitleManager", Vector3.zero);
            var tm = title.AddComponent<TitleManager>();
            tm.LoadXml = loadXml; tm.AdWebViewBottom = bottom; tm.AdWebViewHeadBaner = header; tm.AdWebViewMiddle = middle;
            tm.AdView = adView; tm.AdWindowBg = adWindowBg;
            startBtn = Engine.Create("StartBtn", new Vector3(320, 300, 0), typeof(StartBtn), typeof(BoxCollider));
            stageBtn = Engine.Create("StageBtn", new Vector3(320, 200, 0), typeof(StageBtn), typeof(BoxCollider));
        });
    }

    /// <summary>
    /// Returns null when no object has that name, so a missing view fails the visibility check
    /// rather than throwing.
    /// </summary>
    static T Found<T>(string name) where T : Component { var go = GameObject.Find(name); return go == null ? null : go.GetComponent<T>(); }

    [Fact]
    public void TitleFetchesSettingsShowsAdsAndReportsTheScore()
    {
        GameServer.Start();
        Engine.Reset();
        BuildTitle();
        Engine.Seconds(1);

        Assert.Equal(5, PlayerPrefs.GetInt("nendRate"));
        Assert.Equal(1, PlayerPrefs.GetInt("actadRate"));
        Assert.Equal("com.example.promoted", PlayerPrefs.GetString("actadPackage"));
        Assert.Equal(1, PlayerPrefs.GetInt("adEnable"));
        Assert.Equal("105", PlayerPrefs.GetString("version"));
        Assert.True(PlayerPrefs.HasKey("getSettingXmlTime"));
        // The promoted package is missing, so the promotion window opens and the banners hide.
        Assert.True(Found<WebViewObject>("webViewObjectAdView").visible);
        Assert.False(Found<CpcViewObject>("CpcViewObject").visible);
        // The promotion window cannot be closed at first; a tap succeeds only after two more
        // seconds.
        Assert.False(Engine.Tap(adView));
        Engine.Seconds(2);
        Assert.True(Engine.Tap(adView));
        // Closing the window swaps the visible views: the ad web view hides and the Cpc view
        // shows.
        Assert.False(Found<WebViewObject>("webViewObjectAdView").visible);
        Assert.True(Found<CpcViewObject>("CpcViewObject").visible);

        int hash = PlayerPrefs.GetInt("myHash");
        // The stored hash is a nine-digit number.
        Assert.InRange(hash, 111111111, 999999999);
        Assert.Equal(0, PlayerPrefs.GetInt("MyScore"));
        // The score report carries both the hash and the score 0.
        Assert.Contains("/school/clear_update.php?myHash=" + hash + "&MyScore=0", GameServer.Received());
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void SettingsAreNotFetchedAgainWithinAMinuteAndPauseFetchesTheSameUrl()
    {
        GameServer.Start();
        Engine.Reset();
        BuildTitle();
        Engine.Frame();
        loadXml.SendMessage("LoadingXml");
        // A second load within the minute is skipped and logged.
        Assert.Contains("Log:  LoadXml:dont update", Engine.log);

        // An old timestamp makes the next load due.
        PlayerPrefs.SetString("getSettingXmlTime", "01/01/2000 00:00:00");
        GameServer.Set("inieunda.xml", "nendorate", "7");
        // Pausing the title fetches again, and the new nendorate value of 7 is stored.
        title.SendMessage("OnApplicationPause", true);
        Assert.Equal(7, PlayerPrefs.GetInt("nendRate"));
        var urls = Engine.log.Where(l => l.StartsWith("Log: LoadXml:http")).ToList();
        // All three logged fetches use the same URL, with the stored version 105 as its query.
        Assert.Equal(3, urls.Count);
        Assert.All(urls, u => Assert.Equal("Log: LoadXml:http://game-server.example/school/inieunda.php?version=105", u));
    }

    [Fact]
    public void BannersStayOffWhenTheServerTurnsThemOff()
    {
        GameServer.Start();
        // With ads disabled and the actad rate at 0, neither view object is ever created.
        GameServer.Set("inixml_a.xml", "adenable", "0");
        GameServer.Set("inieunda.xml", "actadrate", "0");
        Engine.Reset();
        BuildTitle();
        Engine.Seconds(1);
        Assert.Null(GameObject.Find("CpcViewObject"));
        Assert.Null(GameObject.Find("webViewObjectAdView"));
        Assert.Empty(Engine.errors);
    }

    [Fact]
    public void StartAndStageSelectButtonsLoadTheirScenes()
    {
        GameServer.Start();
        Engine.Reset();
        BuildTitle();
        Engine.Frame();
        Assert.True(Engine.Tap(stageBtn, "Stageselect"));
        // The stage-select load takes effect at once, while the start load needs a frame before
        // the scene changes to 1men.
        Assert.Equal("StageSelect", Application.loadedLevelName);
        Assert.True(Engine.Tap(startBtn, "StartGame"));
        Engine.Frame();
        Assert.Equal("1men", Application.loadedLevelName);
        // Loading 1men replaces the Title scene, so its manager no longer exists.
        Assert.Null(GameObject.Find("TitleManager"));
    }
}
