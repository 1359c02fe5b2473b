using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state as in a game: the tests share it and run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    const string Activity = "com.unity3d.player.UnityPlayerActivity";
    const string Observer = "jp.tjkapp.adfurikunplugin.AdfurikunController.";
    const string Sdk = "jp.tjkapp.adfurikunsdk.unity.AdfurikunController.";

    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before each one: the next frame
    /// starts whatever an earlier test added and left unstarted, and clearing afterwards drops the
    /// calls that start made; density goes back to one after the test that sets two.
    /// </summary>
    public JobTests()
    {
        StandIn.density = 1.0f;
        StandIn.NextFrame();
        StandIn.calls.Clear();
    }

    static string[] Calls()
    {
        string[] calls = StandIn.calls.Select(call => call.ToString()).ToArray();
        StandIn.calls.Clear();
        return calls;
    }

    /// <summary>
    /// The calls recorded while the scene started, kept apart because Scene drains the record
    /// before returning.
    /// </summary>
    string[] started;

    // A new scene with the example's AdfurikunUtility, started by the engine's next frame; the scene before is destroyed.
    AdfurikunUtility Scene(string wallAppID = "wall")
    {
        if (AdfurikunUtility.instance != null) {
            Object.Destroy(AdfurikunUtility.instance.gameObject);
        }
        AdfurikunUtility utility = Game.Scene();
        // Set before the next frame, since the settings reach the SDK when Start runs.
        utility.wallAd.androidAppID = wallAppID;
        StandIn.NextFrame();
        started = Calls();
        return utility;
    }

    static Game NewGame()
    {
        return new GameObject("Game").AddComponent<Game>();
    }

    [Fact]
    public void StartAdfurikunMakesOneHiddenObserver()
    {
        AdfurikunObserver.Initialize();
        AdfurikunObserver.Initialize();
        // Two calls to Initialize still leave a single new component for the next frame to start.
        Component observer = Assert.Single(StandIn.NextFrame());
        Assert.Equal(HideFlags.HideAndDontSave, observer.gameObject.hideFlags);
        Assert.Equal(new[] { Observer + "startAdfurikun(" + Activity + ")" }, Calls());
    }

    [Fact]
    public void ShowAndHideTheAdfurikunAd()
    {
        AdfurikunObserver.Show();
        AdfurikunObserver.Hide();
        Assert.Equal(new[] { Observer + "showAdfurikun(" + Activity + ")", Observer + "hideAdfurikun(" + Activity + ")" }, Calls());
    }

    [Fact]
    public void Rankings()
    {
        AdfurikunObserver.ShowRanking("r");
        AdfurikunObserver.SendRanking("r", "42");
        Assert.Equal(new[] { Observer + "showRanking(" + Activity + ", \"r\")", Observer + "sendRanking(" + Activity + ", \"r\", \"42\")" }, Calls());
    }

    [Fact]
    public void AidAd()
    {
        AdfurikunObserver.StartAid("a");
        AdfurikunObserver.ShowAid();
        Assert.Equal(new[] { Observer + "startAid(" + Activity + ", \"a\")", Observer + "showAid(" + Activity + ")" }, Calls());
    }

    [Fact]
    public void SetUpFromTheScene()
    {
        AdfurikunUtility utility = Scene();
        Assert.Same(utility, AdfurikunUtility.instance);
        // Setup order: initialize, each banner in array order, the interstitial setting, the wall
        // setting, then the display query for the density; banner1's visible was never set, so it
        // shows as False, and getMetrics' argument prints as its class name.
        Assert.Equal(new[] {
            Sdk + "adfurikunInitialize(" + Activity + ", 0)",
            Sdk + "addBannerAd(" + Activity + ", \"banner0\", 0, 0, True)",
            Sdk + "addBannerAd(" + Activity + ", \"banner1\", 1, 3, False)",
            Sdk + "addIntersAdSetting(" + Activity + ", \"inters\", 2, 5, \"Details\", \"Close\", \"More\")",
            Sdk + "initializeWallAdSetting(" + Activity + ", \"wall\", 1)",
            Activity + ".getWindowManager()",
            "android.view.WindowManager.getDefaultDisplay()",
            "android.view.Display.getMetrics(android.util.DisplayMetrics)",
        }, started);
    }

    [Fact]
    public void PauseAndResume()
    {
        AdfurikunUtility utility = Scene();
        utility.OnApplicationPause(true);
        utility.OnApplicationPause(false);
        Assert.Equal(new[] { Sdk + "onPause(" + Activity + ", True)", Sdk + "onPause(" + Activity + ", False)" }, Calls());
    }

    [Fact]
    public void ShowAndHideABanner()
    {
        AdfurikunUtility utility = Scene();
        utility.showBannerAd(1);
        utility.hideBannerAd(0);
        Assert.Equal(new[] { Sdk + "showBannerAd(" + Activity + ", 1)", Sdk + "hideBannerAd(" + Activity + ", 0)" }, Calls());
    }

    [Fact]
    public void CustomSizeAds()
    {
        AdfurikunUtility utility = Scene();
        utility.addCustomSizeAd("c", 1, 2, 30, 40, AdfurikunBannerAd.AndroidTransition.RANDOM, false);
        utility.showCustomSizeAd(3);
        utility.hideCustomSizeAd(3);
        Assert.Equal(new[] {
            Sdk + "addCustomSizeAd(" + Activity + ", \"c\", 1, 2, 30, 40, 1, False)",
            Sdk + "showCustomSizeAd(" + Activity + ", 3)",
            Sdk + "hideCustomSizeAd(" + Activity + ", 3)",
        }, Calls());
    }

    [Fact]
    public void InterstitialAd()
    {
        AdfurikunUtility utility = Scene();
        Game game = NewGame();
        utility.showIntersAd(game.gameObject, 0);
        utility.gameObject.SendMessage("IntersAdClose", "0");
        // After the close answer, the next show is sent to the SDK again.
        utility.showIntersAd(game.gameObject, 0);
        // The cancel reaches the SDK but nothing reaches the game, so got holds only the close.
        utility.cancelIntersAd();
        Assert.Equal(new[] { "AdfurikunIntersAdClose 0" }, game.got);
        string show = Sdk + "showIntersAd(" + Activity + ", 0)";
        Assert.Equal(new[] { show, show, Sdk + "cancelIntersAd(" + Activity + ")" }, Calls());
    }

    [Fact]
    public void WallAd()
    {
        AdfurikunUtility utility = Scene();
        Game game = NewGame();
        utility.showWallAd(game.gameObject);
        utility.gameObject.SendMessage("WallAdClose");
        // The close answer frees the wall, so the second show is recorded too.
        utility.showWallAd(game.gameObject);
        Assert.Equal(new[] { "AdfurikunWallAdClose" }, game.got);
        Assert.Equal(new[] { Sdk + "showWallAd(" + Activity + ")", Sdk + "showWallAd(" + Activity + ")" }, Calls());
    }

    [Fact]
    public void GameFeatAd()
    {
        AppC.Initialize();
        Assert.Equal(new[] { "jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController.show(" + Activity + ")" }, Calls());
    }

    [Fact]
    public void GameFeatPopup()
    {
        AppC.PopupAd();
        Assert.Equal(new[] {
            "jp.basicinc.gamefeat.android.unity.GameFeatUnityPlugin.setPopupProbability(1)",
            "jp.basicinc.gamefeat.android.unity.GameFeatUnityPlugin.loadPopupAd(" + Activity + ")",
        }, Calls());
    }

    [Fact]
    public void OfferWall()
    {
        AstWallPlugin.ShowWall("m");
        Assert.Equal(new[] { "com.calnenia.astwallplugin.AstWallController.showWall(" + Activity + ", \"m\")" }, Calls());
    }

    // The rules that the jobs rest on.

    [Fact]
    public void LaterUtilityIsDestroyedAndTheFirstKept()
    {
        AdfurikunUtility first = Scene();
        AdfurikunUtility later = new GameObject("Adfurikun").AddComponent<AdfurikunUtility>();
        Assert.True(later == null);
        Assert.Same(first, AdfurikunUtility.instance);
        Assert.Empty(StandIn.NextFrame());
        Assert.Empty(Calls());
    }

    [Fact]
    public void NoWallSettingWithoutItsAppID()
    {
        // An empty wall app ID skips only the wall setting; the SDK is still initialized.
        Scene("");
        Assert.DoesNotContain(started, call => call.Contains("initializeWallAdSetting"));
        Assert.Contains(Sdk + "adfurikunInitialize(" + Activity + ", 0)", started);
    }

    [Fact]
    public void BannerIndexOutOfRangeCallsNothing()
    {
        AdfurikunUtility utility = Scene();
        // Index 2 is past the two banners, so neither call reaches Java.
        utility.showBannerAd(2);
        utility.hideBannerAd(2);
        Assert.Empty(Calls());
    }

    [Theory]
    [InlineData("IntersAdCustomClose", "AdfurikunIntersAdCustomClose")]
    [InlineData("IntersAdError", "AdfurikunIntersAdNotDisplayed")]
    [InlineData("IntersAdMaxEnd", "AdfurikunIntersAdNotDisplayed")]
    [InlineData("IntersAdSkip", "AdfurikunIntersAdNotDisplayed")]
    public void EachOtherInterstitialAnswerIsPassedOnAndFreesTheNext(string answer, string message)
    {
        AdfurikunUtility utility = Scene();
        Game game = NewGame();
        utility.showIntersAd(game.gameObject, 0);
        utility.showIntersAd(game.gameObject, 0);
        Assert.Single(Calls());
        utility.gameObject.SendMessage(answer, "0");
        Assert.Equal(new[] { message + " 0" }, game.got);
        utility.showIntersAd(game.gameObject, 0);
        Assert.Single(Calls());
    }

    [Fact]
    public void InterstitialAnswerWithoutANumberSendsNothingAndFreesTheNext()
    {
        AdfurikunUtility utility = Scene();
        Game game = NewGame();
        utility.showIntersAd(game.gameObject, 0);
        // The answer's value is not a number, so the game gets nothing, yet the pending ad is
        // freed and both shows make a call.
        utility.gameObject.SendMessage("IntersAdClose", "closed");
        Assert.Empty(game.got);
        utility.showIntersAd(game.gameObject, 0);
        Assert.Equal(2, Calls().Length);
    }

    [Fact]
    public void WallAdErrorIsNotDisplayedAndFreesTheNext()
    {
        AdfurikunUtility utility = Scene();
        Game game = NewGame();
        utility.showWallAd(game.gameObject);
        // The second show while the wall is out records nothing.
        utility.showWallAd(game.gameObject);
        Assert.Single(Calls());
        utility.gameObject.SendMessage("WallAdError");
        Assert.Equal(new[] { "AdfurikunWallAdNotDisplayed" }, game.got);
        utility.showWallAd(game.gameObject);
        Assert.Single(Calls());
    }

    [Fact]
    public void BannerAndIconSizesAtDensityTwo()
    {
        // Set before Scene because the display's density is read during the next frame that Scene
        // runs; the widths and heights expected below hold only for a density of two.
        StandIn.density = 2.0f;
        AdfurikunUtility utility = Scene();
        utility.addCustomSizeAd("b", 0, 0, AdfurikunUtility.AdSize.BANNER, AdfurikunBannerAd.AndroidTransition.NOTHING, true);
        utility.addCustomSizeAd("i", 0, 0, AdfurikunUtility.AdSize.ICON, AdfurikunBannerAd.AndroidTransition.NOTHING, true);
        Assert.Equal(new[] {
            Sdk + "addCustomSizeAd(" + Activity + ", \"b\", 0, 0, 640.5, 100.5, 0, True)",
            Sdk + "addCustomSizeAd(" + Activity + ", \"i\", 0, 0, 146.5, 150.5, 0, True)",
        }, Calls());
    }
}
