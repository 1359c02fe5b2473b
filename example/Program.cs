// The start: plays the engine, a game and the ad SDKs on the stand-in (stubs/UnityEngine) and runs each job once,
// printing every Java call that the stand-in records.
using System;
using System.Collections.Generic;
using UnityEngine;

StandIn.density = 2;
// Only adds the observer and runs its Awake; its startAdfurikun call is recorded when the first
// job runs the next frame, together with the utility's setup.
AdfurikunObserver.Initialize();
AdfurikunUtility utility = Game.Scene();
// Receives what the utility passes on from the interstitial and wall answers; it has no Start, so
// the next frame runs nothing for it.
Game game = new GameObject("Game").AddComponent<Game>();
Job("Start Adfurikun and set up from the scene's settings, at the engine's next frame", () => StandIn.NextFrame());
Job("Show and hide the Adfurikun ad", () => { AdfurikunObserver.Show(); AdfurikunObserver.Hide(); });
Job("Rankings", () => { AdfurikunObserver.ShowRanking("ranking"); AdfurikunObserver.SendRanking("ranking", "100"); });
Job("Aid ad", () => { AdfurikunObserver.StartAid("aid"); AdfurikunObserver.ShowAid(); });
Job("Pause and resume", () => { utility.OnApplicationPause(true); utility.OnApplicationPause(false); });
Job("Show and hide a banner", () => { utility.showBannerAd(1); utility.hideBannerAd(1); });
Job("Custom-size ads", () => {
    utility.addCustomSizeAd("custom", 0, 100, AdfurikunUtility.AdSize.BANNER, AdfurikunBannerAd.AndroidTransition.NOTHING, true);
    utility.showCustomSizeAd(0);
    utility.hideCustomSizeAd(0);
});
Job("Interstitial ad", () => utility.showIntersAd(game.gameObject, 0));
// Plays the SDK's answer to the interstitial shown in the job above; the leading spaces mark it as
// that job's follow-up, and the game's line is printed while the job runs, before any recorded
// call.
Job("   the SDK answers IntersAdClose \"0\"", () => utility.gameObject.SendMessage("IntersAdClose", "0"));
Job("   cancelled", () => utility.cancelIntersAd());
Job("Wall ad", () => utility.showWallAd(game.gameObject));
Job("   the SDK answers WallAdClose", () => utility.gameObject.SendMessage("WallAdClose"));
Job("GameFeat ad", () => AppC.Initialize());
Job("GameFeat popup", () => AppC.PopupAd());
Job("Offer wall", () => AstWallPlugin.ShowWall("media"));

// Prints the job's name, runs it, then lists the Java calls it recorded; clearing the record
// afterwards keeps each job's list to its own calls.
void Job(string name, Action job)
{
    Console.WriteLine(name);
    job();
    foreach (JavaCall call in StandIn.calls) {
        Console.WriteLine("  " + call);
    }
    StandIn.calls.Clear();
}

// The game's own object: receives what AdfurikunUtility passes on, and prints it.
public class Game : MonoBehaviour
{
    /// <summary>
    /// Kept so the tests can check which messages arrived and in what order.
    /// </summary>
    public readonly List<string> got = new List<string>();

    // An AdfurikunUtility set up as a scene would: two banners, one interstitial setting, a wall setting, test mode TEST.
    public static AdfurikunUtility Scene()
    {
        AdfurikunUtility utility = new GameObject("Adfurikun").AddComponent<AdfurikunUtility>();
        utility.testMode = AdfurikunUtility.TestMode.TEST;
        utility.bannerAd = new AdfurikunBannerAd[] {
            new AdfurikunBannerAd { androidAppID = "banner0", position = AdfurikunBannerAd.Position.TOP, visible = true },
            new AdfurikunBannerAd { androidAppID = "banner1", position = AdfurikunBannerAd.Position.BOTTOM, transition = AdfurikunBannerAd.AndroidTransition.SLIDE_FROM_LEFT },
        };
        utility.intersAd = new AdfurikunIntersAd[] {
            new AdfurikunIntersAd { androidAppID = "inters", frequency = 2, max = 5, intersadButtonName = "Details", cancelButtonName = "Close", customButtonName = "More" },
        };
        utility.wallAd = new AdfurikunWallAd { androidAppID = "wall", theme = AdfurikunWallAd.WallAdTheme.DARK };
        return utility;
    }

    void Got(string message)
    {
        got.Add(message);
        Console.WriteLine("  the game got " + message);
    }

    void AdfurikunIntersAdClose(int index) { Got("AdfurikunIntersAdClose " + index); }
    void AdfurikunIntersAdCustomClose(int index) { Got("AdfurikunIntersAdCustomClose " + index); }
    void AdfurikunIntersAdNotDisplayed(int index) { Got("AdfurikunIntersAdNotDisplayed " + index); }
    void AdfurikunWallAdClose() { Got("AdfurikunWallAdClose"); }
    void AdfurikunWallAdNotDisplayed() { Got("AdfurikunWallAdNotDisplayed"); }
}
