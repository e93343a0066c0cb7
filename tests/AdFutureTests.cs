/*
 * Plays two stage clears in a row and checks that each goes through the AdFuture scene. In each
 * round, the Nend ad and the icon view with the future URL appear, the ad's frame refuses a tap
 * until about three seconds have passed, and a tap after that loads the next stage with
 * StageManager gone. Over both rounds MyScore must reach 2, and no error may be logged.
 */
using UnityEngine;
using Xunit;

public class AdFutureTests
{
    [Fact]
    public void TwoClearsInARowThroughAdFutureEachContinueToTheNextStage()
    {
        Engine.Reset();
        for (int n = 1; n <= 2; n++)
        {
            ClearChain chain = null;
            Engine.Scene(n + "men", () => { chain = new ClearChain(n); chain.door.GetComponent<Door>().ClearFLG = true; });
            Engine.Frame();
            Assert.True(chain.Opens());
            // Reseeding right before Clear makes any Random draw during Clear repeat on every run,
            // so the AdFuture route can be asserted.
            Random.seed = 1;
            Assert.Equal("AdFuture", chain.Clear());

            GameObject waku = null, icon = null;
            Engine.Scene("AdFuture", () =>
            {
                icon = Engine.Create("AdWebViewIcon", new Vector3(560, 900, 0), typeof(AdWebViewIcon), typeof(Renderer));
                icon.GetComponent<AdWebViewIcon>().UrlChange = true;
                waku = Engine.Create("NendViewWaku", new Vector3(322, 562, -11), typeof(NendViewWaku), typeof(BoxCollider));
                waku.collider.enabled = false;
                waku.GetComponent<NendViewWaku>().AdWebViewIcon = icon;
                Engine.Create("NendView", Vector3.zero, typeof(NendView), typeof(Renderer)).GetComponent<NendView>().NendViewWaku = waku;
            });
            Engine.Frame();
            Assert.True(GameObject.Find("NendViewObject").GetComponent<NendViewObject>().visible);
            Assert.Equal("http://ads.example/school/ad_cpc.php?future=1&bkcolor=D7DCDF", GameObject.Find("webViewObjectIcon").GetComponent<WebViewObject>().url);
            // At 2.9 seconds the tap is refused and at 3.1 seconds it is taken, so the frame
            // becomes tappable somewhere between them.
            Engine.Seconds(2.9f);
            Assert.False(Engine.Tap(waku));
            Engine.Seconds(0.2f);
            Assert.True(Engine.Tap(waku));
            Engine.Frame();
            Assert.Equal(n + 1 + "men", Application.loadedLevelName);
            Assert.Null(GameObject.Find("StageManager"));
        }
        // One point per clear: two rounds give 2.
        Assert.Equal(2, PlayerPrefs.GetInt("MyScore"));
        Assert.Empty(Engine.errors);
    }
}
