/*
 * Turns finished rewarded videos and Google Play purchases into game rewards. Every coin reward
 * ends in purchasedAmount, which raises GameManager's in-memory total, saves it to PlayerPrefs and
 * adds the same amount to a separate running tally. The video reward granted depends on
 * GirlGameConfigs.currentRewardDetrails, so that value has to be set before the video is shown.
 * Purchases are matched by product id against GirlGameConfigs.mee.skus. The train purchase
 * rebuilds the '#'-joined TRAINS preference from GameManager.Instance.TRAINS.
 */
using Prime31;
using UnityEngine;

public class CallBAcksVideoInapps : MonoBehaviour {
    /// <summary>
    /// Scratch buffer that RequestToUnlockAllTrains clears and rebuilds on each call.
    /// </summary>
    string allTrainIDs = string.Empty;

    public CallBAcksVideoInapps() {
    }

    /// <summary>
    /// The default is true, so a caller that passes nothing counts as a full watch. An incomplete
    /// watch only shows a toast and returns before the reward type is read.
    /// </summary>
    public void VideoWatchedCallBacks(bool watchedFully = true) {
        Debug.LogError("VideoWatchedCallBacks=" + watchedFully);
        if (!watchedFully)
        {
            GirlGameConfigs.jarToast("Not rewarded..!");
            return;
        }
        if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoins)
        {
            AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd);
            if(WatchVideoPop.Instance)
                WatchVideoPop.Instance.gameObject.SetActive(true);
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoinsDouble)
        {

            // The double reward is twice the configured amount, for example 50 becomes 100. The
            // popup is then closed, while the single reward shows it again instead.
            AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd*2);
            if (WatchVideoPop.Instance)
                WatchVideoPop.Instance.CloseMe();
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.dontReward)
        {
            // The dontReward type resumes play and grants no coins.
            GamePlayManager.Instance.VWatchedContinue();
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockmissions)
        {
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlocktrain)
        {
            // Video type 1 writes a flat 1000 coins directly instead of calling purchasedAmount,
            // so totalCoinsLDB is left unchanged.
            if (TrainSelectionHandler.selectedVideoType == 1)
            {
                GameManager.Instance.totalCoins = GameManager.Instance.totalCoins + 1000;
                PlayerPrefs.SetInt("totalCoins", GameManager.Instance.totalCoins);
                GirlGameConfigs.jarToast("Congratulations! " + 1000 + " coins added successfully");
            }
            else
            {
                if (TrainSelectionHandler.Instance != null)
                {
                    // A returned "0" gives the unlocked toast. Any other string is shown as the
                    // number of videos still to watch.
                    string watchsucc = TrainSelectionHandler.Instance.watchSuccess();
                    if (watchsucc == "0")
                        GirlGameConfigs.jarToast("Congratulations! train unlocked. Play with more trains..!");
                    else
                        GirlGameConfigs.jarToast("Watch " + watchsucc + " more video's to Unlock the train");
                }
            }
        }
    }

    /// <summary>
    /// Product ids are compared in order with skus[0] to skus[7] and then discountID, and an id
    /// matching none of them does nothing. For an id to reach a later comparison, skus must hold
    /// enough entries or the indexing throws.
    /// </summary>
    public void InappSuccessCallBacks(GooglePurchase purchase) {
        Debug.LogError("InappSuccessCallBacks");
        if (purchase.productId == GirlGameConfigs.mee.skus[0])
        {
            Debug.Log("Removed Ads.done.");
            // The PlayerPrefs string keeps the no-ads state across restarts, while no4Popups
            // applies it to the running session.
            PlayerPrefs.SetString(GirlGameConfigs.NoAdsDone, "true");
            GirlGameConfigs.no4Popups = true;
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[1])
        {
            purchasedAmount(10000);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[2])
        {
            purchasedAmount(25000);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[3])
        {
            purchasedAmount(50000);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[4])
        {
            purchasedAmount(125000);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[5])
        {
            purchasedAmount(250000);
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[6])
        {
            RequestToUnlockAllTrains();
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[7])
        {
            // When no level-selection instance exists, this purchase changes no levels.
            if (levelselectionNew.mee)
                levelselectionNew.mee.unlockAllLevels();
            Debug.Log("Unlock your product here");
        }
        else if (purchase.productId == GirlGameConfigs.discountID)
        {
            Debug.Log("Unlock Pro.done............Discount Rewards hear");
        }
    }

    public void showRotationAds_Start() {
        Debug.Log("showRotationAds_Start=" + GirlGameConfigs.currentPageType);
    }

    public void showRotationAds_End() {
        Debug.Log("showRotationAds_End = " + GirlGameConfigs.currentPageType);
    }

    public void AddCoinsCallBack(int addedcoins) {
        GirlGameConfigs.jarToast("Coins added... " + addedcoins);
        purchasedAmount(addedcoins);
    }

    public void onPromoCodeCallBack(string dataa) {
        // Only "yes" activates, and only once per device, through the IsPromocodeUsed key. The
        // AddCoinsCallBack(0) call adds no coins. Any other string shows the invalid toast.
        if (dataa == "yes")
        {
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("IsPromocodeUsed", string.Empty)))
            {
                PlayerPrefs.SetString("IsPromocodeUsed", "Used");
                GirlGameConfigs.jarToast("Successfully Promo Code activated..!");
                AddCoinsCallBack(0);
            }
            else
                GirlGameConfigs.jarToast("Promo Code already used..!");
        }
        else
            GirlGameConfigs.jarToast("Promo Code Invalid..!");
        // This check is independent of the one above and runs after the toast it already showed.
        if (dataa == "bribevia393")
        {
            PlayerPrefs.SetInt("UnlockedL", 550);
            GirlGameConfigs.jarToast("All Level Unlocked...Go to menu and come back..");
        }
    }

    /// <summary>
    /// Sets the first five entries to "1", so TRAINS must hold at least five entries. Every entry
    /// is then joined with '#', for example five entries give "1#1#1#1#1#" and TrimEnd turns it
    /// into "1#1#1#1#1".
    /// </summary>
    void RequestToUnlockAllTrains() {
        for (int i = 0; i < 5; i++)
        {
            GameManager.Instance.TRAINS[i] = "1";
        }

        allTrainIDs = string.Empty;
        foreach (string trainid in GameManager.Instance.TRAINS)
        {
            allTrainIDs = allTrainIDs + trainid + "#";
        }
        allTrainIDs = allTrainIDs.TrimEnd('#');
        PlayerPrefs.SetString("TRAINS", allTrainIDs);
        // Refreshes the train screen only when one is present.
        if (TrainSelectionHandler.Instance)
        {
            TrainSelectionHandler.Instance.ResetData();
        }
    }

    void purchasedAmount(int _amount) {
        GameManager.Instance.totalCoins = GameManager.Instance.totalCoins + _amount;
        PlayerPrefs.SetInt("totalCoins", GameManager.Instance.totalCoins);
        Debug.Log(GameManager.Instance.totalCoins);
        // GetInt returns 0 when the key is absent, so the first grant of 500 stores 500.
        PlayerPrefs.SetInt("totalCoinsLDB", PlayerPrefs.GetInt("totalCoinsLDB") + _amount);

    }
}
