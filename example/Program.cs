// Plays the engine's part: builds the scene's GameObjects with their components and settings,
// sends Start to each, then sends each line of standard input, "Object Method [argument]", as a
// button or a plugin's message would; "frame" sends Update to every object.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
    /// <summary>
    /// Order in which Start and Update go out; each name must be built in BuildScene, since Find's
    /// result is used without a null check.
    /// </summary>
    public static readonly string[] Names = { "CallBacks", "Game", "WatchVideoPop", "Trains", "Levels", "Download" };

    public static void BuildScene() {
        GameObject callBacks = new GameObject("CallBacks");
        // Added before GirlGameConfigs, whose Awake subscribes this component's purchase handler
        // through GetComponent.
        callBacks.AddComponent<CallBAcksVideoInapps>();
        callBacks.AddComponent<GirlGameConfigs>();
        callBacks.AddComponent<GSConfig>();
        GameObject game = new GameObject("Game");
        game.AddComponent<GameManager>();
        game.AddComponent<GamePlayManager>();
        GameObject pop = new GameObject("WatchVideoPop");
        pop.AddComponent<WatchVideoPop>().descriptionTxt = pop.AddComponent<Text>();
        TrainSelectionHandler trains = new GameObject("Trains").AddComponent<TrainSelectionHandler>();
        // Train 1 needs videosToUnlock[1] = 2 videos; the five locks match the five default TRAINS
        // flags, which ResetData reads by lock index.
        trains.currentTrain = 1;
        trains.videosToUnlock = new int[] { 0, 2, 3, 4, 5 };
        trains.trainLocks = Locks(5);
        new GameObject("Levels").AddComponent<levelselectionNew>().levelLocks = Locks(10);
        GameObject download = new GameObject("Download");
        download.AddComponent<Button>();
        download.AddComponent<DownloadTest>().downloadtex = download.AddComponent<GUITexture>();
        // Start goes out only after every object exists, since Awake already ran in AddComponent
        // and Start reads what other Awakes set, such as GameManager.Instance.TRAINS.
        foreach (string name in Names)
            GameObject.Find(name).SendMessage("Start");
    }

    static GameObject[] Locks(int count) {
        GameObject[] locks = new GameObject[count];
        for (int i = 0; i < count; i++)
            locks[i] = new GameObject("Lock");
        return locks;
    }

    public static void Main() {
        BuildScene();
        string line;
        while ((line = Console.ReadLine()) != null) {
            // At most three parts, so an argument keeps its inner spaces.
            string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (line.Trim() == "frame")
                foreach (string name in Names)
                    GameObject.Find(name).SendMessage("Update");
            else if (words.Length > 1)
                GameObject.Find(words[0])?.SendMessage(words[1], words.Length > 2 ? words[2] : null);
            // Printed after every line, ignored ones too.
            Console.WriteLine("coins " + GameManager.Instance.totalCoins + ", trains " + string.Join("#", GameManager.Instance.TRAINS) + ", levels " + PlayerPrefs.GetInt("UnlockedL", 1));
        }
    }
}
