/*
 * Shows a lock on each level whose index is at or past the UnlockedL count, which defaults to 1 so
 * that level 0 is open. unlockAllLevels stores the lock count and reruns Start to refresh the
 * locks.
 */
using UnityEngine;

public class levelselectionNew : MonoBehaviour {
    public static levelselectionNew mee;
    public GameObject[] levelLocks;

    void Awake() {
        mee = this;
    }

    void Start() {
        int unlockedLevels = PlayerPrefs.GetInt("UnlockedL", 1);
        for (int i = 0; i < levelLocks.Length; i++)
            levelLocks[i].SetActive(i >= unlockedLevels);
    }

    public void unlockAllLevels() {
        PlayerPrefs.SetInt("UnlockedL", levelLocks.Length);
        Start();
    }
}
