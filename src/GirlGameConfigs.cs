/*
 * Sets up ads and billing for the object it sits on. Awake publishes it as mee and reads from the
 * NoAdsDone pref whether ads were removed. It then routes successful purchases to the
 * CallBAcksVideoInapps component on the same object, which must be added first or GetComponent
 * gives null. showAnyRewardedVideo stores the reward kind in a static before showing the video, so
 * the kind is in place when the result callback reports whether the video finished. jarToast shows
 * an Android toast through the Java bridge.
 */
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;

public class GirlGameConfigs : MonoBehaviour {
    public static GirlGameConfigs mee;
    public static GTARewardType currentRewardDetrails;
    public static string currentPageType = string.Empty;
    public static string discountID = "discount";
    public static string NoAdsDone = "NoAdsDone";
    public static bool no4Popups;
    public int videoRewardCoinsToAdd = 500;
    // no ads, coin packs of 10000, 25000, 50000, 125000 and 250000, all trains, all levels
    public string[] skus = { "noads", "coins10000", "coins25000", "coins50000", "coins125000", "coins250000", "alltrains", "alllevels" };

    void Awake() {
        mee = this;
        no4Popups = PlayerPrefs.GetString(NoAdsDone) == "true";
        // Every Awake adds one more handler to this static event, so each new object built with
        // this component adds another.
        GoogleIABManager.purchaseSucceededEvent += GetComponent<CallBAcksVideoInapps>().InappSuccessCallBacks;
    }

    public static void jarToast(string msg) {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        // Duration 0 is Toast.LENGTH_SHORT.
        new AndroidJavaClass("android.widget.Toast").CallStatic<AndroidJavaObject>("makeText", activity, msg, 0).Call("show");
    }

    public void showAnyRewardedVideo(GTARewardType type) {
        currentRewardDetrails = type;
        ShowOptions options = new ShowOptions();
        options.resultCallback = result => GetComponent<CallBAcksVideoInapps>().VideoWatchedCallBacks(result == ShowResult.Finished);
        Advertisement.Show("rewardedVideo", options);
    }
}
