/*
 * Counts videos watched toward unlocking a train. watchSuccess adds one to a per-train pref for
 * currentTrain and returns how many are still needed. When none are left, it marks the train in
 * GameManager.TRAINS, saves the flags and refreshes the lock objects.
 */
using UnityEngine;

public class TrainSelectionHandler : MonoBehaviour {
    public static TrainSelectionHandler Instance;
    public static int selectedVideoType;
    public int currentTrain;
    public int[] videosToUnlock;
    public GameObject[] trainLocks;

    void Awake() {
        Instance = this;
    }

    void Start() {
        ResetData();
    }

    public string watchSuccess() {
        string watchedKey = "TrainVideos" + currentTrain;
        int watched = PlayerPrefs.GetInt(watchedKey) + 1;
        PlayerPrefs.SetInt(watchedKey, watched);
        // With videosToUnlock[1] = 2, the first watch returns "1" and the second gives 0 and
        // unlocks; later watches unlock again.
        int videosLeft = videosToUnlock[currentTrain] - watched;
        if (videosLeft > 0)
            return videosLeft.ToString();
        GameManager.Instance.TRAINS[currentTrain] = "1";
        PlayerPrefs.SetString("TRAINS", string.Join("#", GameManager.Instance.TRAINS));
        ResetData();
        return "0";
    }

    public void ResetData() {
        // TRAINS needs at least as many entries as there are locks.
        for (int i = 0; i < trainLocks.Length; i++)
            trainLocks[i].SetActive(GameManager.Instance.TRAINS[i] != "1");
    }
}
