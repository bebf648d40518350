/*
 * Publishes itself as Instance; VWatchedContinue resumes play by setting Time.timeScale back to 1.
 */
using UnityEngine;

public class GamePlayManager : MonoBehaviour {
    public static GamePlayManager Instance;

    void Awake() {
        Instance = this;
    }

    public void VWatchedContinue() {
        Time.timeScale = 1;
    }
}
