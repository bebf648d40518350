/*
 * Loads the coin total and the "#"-separated train flags ("1" unlocked, only train 0 by default)
 * from PlayerPrefs in Awake, shared through Instance.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    public static GameManager Instance;
    public int totalCoins;
    public string[] TRAINS;

    void Awake() {
        Instance = this;
        totalCoins = PlayerPrefs.GetInt("totalCoins");
        TRAINS = PlayerPrefs.GetString("TRAINS", "1#0#0#0#0").Split('#');
    }
}
