/*
 * Drives the example's scene the way Program does, through SendMessage with text arguments and
 * through direct calls to the purchase event. It then checks coins, saved prefs, which lock and
 * pop-up objects are active, and the toast lines captured from standard output.
 */
using System;
using System.IO;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each test builds the example's scene anew on cleared prefs; the scripts keep static state, so
// the tests run one after another in this one class.
public class GameTests {
    readonly StringWriter output = new StringWriter();
    readonly GameObject callBacks;

    /// <summary>
    /// Prefs are cleared before the build because each Awake reads them. The event is emptied
    /// because every GirlGameConfigs Awake adds another handler, which would otherwise still point
    /// at an earlier test's scene.
    /// </summary>
    public GameTests() {
        PlayerPrefs.DeleteAll();
        GoogleIABManager.purchaseSucceededEvent = null;
        // Captured before BuildScene, so every line the stubs print lands in output.
        Console.SetOut(output);
        Program.BuildScene();
        callBacks = GameObject.Find("CallBacks");
    }

    static int Coins => GameManager.Instance.totalCoins;

    [Fact]
    public void RewardedVideoAddsCoinsAndOpensThePopUpWhoseVideoDoublesAndClosesIt() {
        GameObject pop = GameObject.Find("WatchVideoPop");
        // The stub's Send parses "videoRewardCoins" into the GTARewardType parameter; the stub ad
        // always finishes, so the reward runs at once.
        callBacks.SendMessage("showAnyRewardedVideo", "videoRewardCoins");
        Assert.Equal(500, Coins);
        Assert.Equal(500, PlayerPrefs.GetInt("totalCoins"));
        Assert.True(pop.activeSelf);
        Assert.StartsWith("500 coins added", pop.GetComponent<Text>().text);

        // The test expects 1000 more, from 500 to 1500, and the pop-up closed.
        pop.SendMessage("WatchAndEarnDouble");
        Assert.Equal(1500, Coins);
        Assert.False(pop.activeSelf);
    }

    [Fact]
    public void VideoNotWatchedToTheEndAddsNothing() {
        GirlGameConfigs.currentRewardDetrails = GTARewardType.videoRewardCoins;
        // The reward kind is set directly because no video is shown; Send turns "false" into the
        // bool false.
        callBacks.SendMessage("VideoWatchedCallBacks", "false");
        Assert.Equal(0, Coins);
        Assert.False(GameObject.Find("WatchVideoPop").activeSelf);
    }

    [Fact]
    public void ContinueVideoResumesTheStoppedLevel() {
        // Starting from 0 shows that the video's callback itself brought the scale back to 1.
        Time.timeScale = 0;
        callBacks.SendMessage("showAnyRewardedVideo", "dontReward");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TrainScreenVideoAddsCoinsOrCountsDownAndUnlocksTheTrain() {
        TrainSelectionHandler.selectedVideoType = 1;
        // With type 1, the test expects coins, 1000 in all, and train 1 still locked.
        callBacks.SendMessage("showAnyRewardedVideo", "unlocktrain");
        Assert.Equal(1000, Coins);
        Assert.Equal("0", GameManager.Instance.TRAINS[1]);

        TrainSelectionHandler.selectedVideoType = 0;
        GameObject trainLock = TrainSelectionHandler.Instance.trainLocks[1];
        // Train 1 needs videosToUnlock[1] = 2 videos: the first leaves 1, and the second unlocks
        // it and saves the flags.
        callBacks.SendMessage("showAnyRewardedVideo", "unlocktrain");
        Assert.Contains("Toast: Watch 1 more video's", output.ToString());
        Assert.True(trainLock.activeSelf);
        callBacks.SendMessage("showAnyRewardedVideo", "unlocktrain");
        Assert.Equal("1#1#0#0#0", PlayerPrefs.GetString("TRAINS"));
        Assert.False(trainLock.activeSelf);
        Assert.Equal(1000, Coins);
    }

    [Fact]
    public void RaisedPurchaseGivesItsProduct() {
        GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "coins25000" });
        Assert.Equal(25000, Coins);

        GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "alltrains" });
        Assert.Equal("1#1#1#1#1", PlayerPrefs.GetString("TRAINS"));
        Assert.False(TrainSelectionHandler.Instance.trainLocks[4].activeSelf);

        GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "alllevels" });
        Assert.Equal(10, PlayerPrefs.GetInt("UnlockedL"));
        Assert.False(levelselectionNew.mee.levelLocks[9].activeSelf);

        GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = "noads" });
        // The flag is cleared and a new CallBacks object is made, so Awake must read the flag back
        // from the NoAdsDone pref; CallBAcksVideoInapps goes first because GirlGameConfigs.Awake
        // subscribes it.
        GirlGameConfigs.no4Popups = false;
        GameObject restarted = new GameObject("CallBacks");
        restarted.AddComponent<CallBAcksVideoInapps>();
        restarted.AddComponent<GirlGameConfigs>();
        Assert.True(GirlGameConfigs.no4Popups);
    }

    [Fact]
    public void PromoCodeWorksOnceThenSaysUsedAndAnUnknownOneIsRefused() {
        callBacks.SendMessage("onPromoCodeCallBack", "yes");
        callBacks.SendMessage("onPromoCodeCallBack", "yes");
        callBacks.SendMessage("onPromoCodeCallBack", "nope");
        Assert.Equal("Toast: Successfully Promo Code activated..!|Toast: Coins added... 0|Toast: Promo Code already used..!|Toast: Promo Code Invalid..!",
            string.Join("|", Array.FindAll(output.ToString().Split(Environment.NewLine), l => l.StartsWith("Toast"))));
    }

    [Fact]
    public void InstallingThePromotedAppPaysOnceAndHidesTheButton() {
        GameObject download = GameObject.Find("Download");
        download.SendMessage("Update");
        Assert.Equal(0, Coins);

        download.SendMessage("DownloadClicked");
        download.SendMessage("Update");
        // A second Update checks that the payment is not repeated; once the object is inactive,
        // the stub drops its messages.
        download.SendMessage("Update");
        Assert.Equal(1000, Coins);
        Assert.False(download.activeSelf);
        Assert.False(download.GetComponent<Button>().enabled);
    }
}
