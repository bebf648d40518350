/*
 * Shows a button that opens a store page for another Android app and pays 1000 coins once that app
 * is found installed. The PlayerPrefs key "test" records that the reward was paid, and Start
 * clears it if the app has since been removed. After DownloadClicked, Update checks the package
 * manager every frame until the app appears, then hides this object.
 */
using UnityEngine;
using System;

public class DownloadTest : MonoBehaviour
{

    public GUITexture downloadtex;
    public bool Exist;
    public bool clicked;
    public int i;
    // Use this for initialization
    void Start()
    {
        i = PlayerPrefs.GetInt("test");
        clicked = false;
        Exist = IsAppInstalled("com.quaritix.impossibleindiantrucksimulator");
        // Already rewarded and still installed, so the texture is hidden.
        if (Exist == true && i == 1)
        {
            downloadtex.GetComponent<GUITexture>().enabled = false;
        }
        // The app was removed after being rewarded, so the flag is reset and a reinstall can earn
        // the coins again.
        if (Exist == false && PlayerPrefs.GetInt("test") == 1)
        {
            PlayerPrefs.SetInt("test", 0);
            i = PlayerPrefs.GetInt("test");
            Exist = IsAppInstalled("com.quaritix.impossibleindiantrucksimulator");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (clicked == true)
        {
            Exist = IsAppInstalled("com.quaritix.impossibleindiantrucksimulator");
            // The i == 0 check together with resetting clicked makes the grant happen once.
            if (Exist == true && i == 0)
            {
                clicked = false;
                GameManager.Instance.totalCoins = GameManager.Instance.totalCoins + 1000;
                PlayerPrefs.SetInt("totalCoins", GameManager.Instance.totalCoins);
                GirlGameConfigs.jarToast("Congratulations! " + 1000 + " coins added successfully");
                PlayerPrefs.SetInt("test", 1);
            }
        }
        // Exist can already be true from Start, so an installed app hides the button on the first
        // frame.
        if (Exist == true)
        {
            clicked = false;
            GetComponent<UnityEngine.UI.Button>().enabled = false;
            this.gameObject.SetActive(false);

        }


    }

    /// <summary>
    /// getLaunchIntentForPackage returns null for a package that is not installed or has no
    /// launcher activity, and a thrown exception also ends in false. It depends on the Android
    /// player classes.
    /// </summary>
    public bool IsAppInstalled(string bundleID)
    {
        using AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        using AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
        using AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");
        Debug.Log(" ********LaunchOtherApp ");
        AndroidJavaObject launchIntent = null;
        try
        {
            launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", bundleID);
        }
        catch (Exception ex)
        {
            Debug.Log("exception" + ex.Message);
        }
        // Dispose does not null the reference, so the check below still sees the intent.
        launchIntent?.Dispose();
        if (launchIntent == null)
            return false;
        else
            return true;
    }

    public void DownloadClicked()
    {
        Application.OpenURL("market://details?id=com.quaritix.impossibleindiantrucksimulator");
        clicked = true;
    }

}
