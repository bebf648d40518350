/*
 * Popup that hides itself as soon as it loads, rewrites its message with the configured video coin
 * reward each time it is shown, and on request starts a rewarded video of the double-coins type
 * before hiding again.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Advertisements;

public class WatchVideoPop : MonoBehaviour {
    public Text descriptionTxt;
    public static WatchVideoPop Instance;
	// Use this for initialization
	void Awake () {
        // Instance is set before the popup hides, so other code can still reach and reopen it
        // while it is inactive.
        Instance = this;
        CloseMe();
    }

    void OnEnable()
    {
        if(descriptionTxt)
        {
            descriptionTxt.text = GirlGameConfigs.mee.videoRewardCoinsToAdd + " coins added successfully..\n" + "watch one more video to get " + GirlGameConfigs.mee.videoRewardCoinsToAdd+ " coins";
        }
    }
    public void CloseMe()
    {
        gameObject.SetActive(false);
    }



    public void WatchAndEarnDouble()
    {
        GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoinsDouble);
        Debug.Log("Watch video And Earn Double Coins :: InGame ");
        CloseMe();
    }
}
