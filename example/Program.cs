/*
 * Sets up the Title scene by hand. It creates the ad views, the ad window, AdView, TitleManager
 * and the Start and Stage buttons, and hands the same objects to AdView and TitleManager as the
 * scene would. After one simulated second it prints the ad settings that ended up in PlayerPrefs
 * and whether each web view exists and is shown. It then asks the game server which score reports
 * it received. Last, it taps Start and prints the level that the tap loaded.
 */
using System;
using UnityEngine;

/// <summary>The program's start: does the host's part for the Title scene, runs its first second, taps Start.</summary>
public static class Program
{
    public static void Main()
    {
        Engine.echo = true;
        GameObject adView = null;
        Engine.Scene("Title", () =>
        {
            var loadXml = Engine.Create("LoadXml", Vector3.zero, typeof(LoadXml));
            var bottom = Engine.Create("AdWebViewBottom", new Vector3(320, 40, 0), typeof(AdWebViewBottom), typeof(Renderer));
            var header = Engine.Create("AdWebViewHeadBaner", new Vector3(320, 900, 0), typeof(AdWebViewHeader_baner), typeof(Renderer));
            var middle = Engine.Create("AdWebViewMiddle", new Vector3(320, 480, 0), typeof(AdWebViewMiddle), typeof(Renderer));
            var bg = Engine.Create("AdWindowBg", new Vector3(-658, 425, -12), typeof(tk2dSprite));
            adView = Engine.Create("AdView", new Vector3(320, 480, -13), typeof(AdView), typeof(Renderer), typeof(BoxCollider));
            adView.collider.enabled = false;
            var av = adView.GetComponent<AdView>();
            // AdView and TitleManager get references to the same bottom, header, middle and
            // background objects, so both act on one set of objects rather than on separate ones.
            av.AdWebViewBottom = bottom; av.AdWebViewHeadBaner = header; av.AdWebViewMiddle = middle; av.AdWindowBg = bg;
            var tm = new GameObject("TitleManager").AddComponent<TitleManager>();
            tm.LoadXml = loadXml; tm.AdWebViewBottom = bottom; tm.AdWebViewHeadBaner = header; tm.AdWebViewMiddle = middle;
            tm.AdView = adView; tm.AdWindowBg = bg;
            Engine.Create("StartBtn", new Vector3(320, 300, 0), typeof(StartBtn), typeof(BoxCollider));
            Engine.Create("StageBtn", new Vector3(320, 200, 0), typeof(StageBtn), typeof(BoxCollider));
        });
        // One simulated second gives the scene's scripts time to run before anything below is
        // read.
        Engine.Seconds(1);

        Console.WriteLine("-- settings: nendRate={0} imobileRate={1} actadRate={2} actadPackage={3} bigNendRate={4} adEnable={5} adEnableGameHeader={6} version={7}",
            PlayerPrefs.GetInt("nendRate"), PlayerPrefs.GetInt("imobileRate"), PlayerPrefs.GetInt("actadRate"), PlayerPrefs.GetString("actadPackage"),
            PlayerPrefs.GetInt("bigNendRate"), PlayerPrefs.GetInt("adEnable"), PlayerPrefs.GetInt("adEnableGameHeader"), PlayerPrefs.GetString("version"));
        foreach (var name in new[] { "CpcViewObject", "webViewObjectHeader_baner", "webViewObjectMiddle", "webViewObjectAdView" })
        {
            var go = GameObject.Find(name);
            var web = go == null ? null : go.GetComponent<WebViewObject>();
            // An object without a WebViewObject is read through its CpcViewObject component
            // instead, and the go != null test keeps a missing object from being dereferenced.
            bool shown = web != null ? web.visible : go != null && go.GetComponent<CpcViewObject>().visible;
            Console.WriteLine("-- {0}: {1}", name, go == null ? "not created" : shown ? "shown" : "hidden");
        }
        // If the server cannot be reached, only a note is printed, so the Start tap below still
        // runs.
        try
        {
            using (var client = new System.Net.WebClient())
                Console.Write("-- score reports the server received:\n" + client.DownloadString("http://game-server.example/received"));
        }
        catch (System.Net.WebException e) { Console.WriteLine("-- server not reached: " + e.Message); }

        var start = GameObject.Find("StartBtn");
        // Taps StartBtn with StartGame as the named method. The one frame after it lets a level
        // load take effect before the level name is printed.
        Engine.Tap(start, "StartGame");
        Engine.Frame();
        Console.WriteLine("-- level: " + Application.loadedLevelName);
    }
}
