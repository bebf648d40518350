/*
 * Holds static Google Play Games settings: leaderboard and achievement id strings and integer
 * threshold tables. The score, achievement and saved-game methods have empty bodies, so calls to
 * them do nothing. Only the sign-in state is tracked, through isSignG, which the two
 * authentication handlers set.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {

	public static string LeaderBoardID = "LEADERBOARD_ID_PLACEHOLDER";


	public static string ACH_1 = "ACHIEVEMENT_ID_1_PLACEHOLDER";
	public static string ACH_2 = "ACHIEVEMENT_ID_2_PLACEHOLDER";
	public static string ACH_3 = "ACHIEVEMENT_ID_3_PLACEHOLDER";
	public static string ACH_4 = "ACHIEVEMENT_ID_4_PLACEHOLDER";
	public static string ACH_5 = "ACHIEVEMENT_ID_5_PLACEHOLDER";
	public static string ACH_6 = "ACHIEVEMENT_ID_6_PLACEHOLDER";
	public static string ACH_7 = "ACHIEVEMENT_ID_7_PLACEHOLDER";
	public static string ACH_8 = "ACHIEVEMENT_ID_8_PLACEHOLDER";
	public static string ACH_9 = "ACHIEVEMENT_ID_9_PLACEHOLDER";
	public static string ACH_10 = "ACHIEVEMENT_ID_10_PLACEHOLDER";

	public static string ACH_11 = "ACHIEVEMENT_ID_11_PLACEHOLDER";
	public static string ACH_12 = "ACHIEVEMENT_ID_12_PLACEHOLDER";
	public static string ACH_13 = "ACHIEVEMENT_ID_13_PLACEHOLDER";
	public static string ACH_14 = "ACHIEVEMENT_ID_14_PLACEHOLDER";
	public static string ACH_15 = "ACHIEVEMENT_ID_15_PLACEHOLDER";

	/// <summary>
	/// Empty array, so it lists none of the ACH_ ids above.
	/// </summary>
	public static string[] Ach_all = {
	};



	public static bool isSignG = false;
	/// <summary>
	/// Eighteen counters, all starting at zero.
	/// </summary>
	public static int[] objCollectList = new int[18];

	/// <summary>
	/// UnlockAchievementLevel holds ten values and the other two tables hold five each.
	/// </summary>
	public static int[] UnlockAchievementLevel = new int[] {5,10,20,40,50,75,90,101,125,150};
	public static int[] UnlockAchievementPowerups = new int[] {50,75,50,5,75};
	public static int[] UnlockAchievementUseBoosters = new int[] {1,3,4,1,4};

	/// <summary>
	/// Awake sets this to the most recently awakened instance, and nothing in this class reads it.
	/// </summary>
	private static GSConfig obj;

	void Awake()
	{
		obj = this;
	}


	public static void SubmitScore(int scorre)
	{
	
	}


	
	// Use this for initialization
	void Start ()
	{
		Debug.Log ("------- GSCOnfig start::"+objCollectList.Length);
		print ("------- GSCOnfig start 11::"+objCollectList.Length);
	}

	

	// Update is called once per frame
	void Update ()
	{
	
	}


	void OnDisable()
	{

		
	}
	
	/// <summary>
	/// Both handlers ignore their string argument. isSignG starts false and holds the latest
	/// sign-in outcome.
	/// </summary>
	void authenticationSucceededEvent(string param)
	{
		// authentication succeeded
		isSignG = true;
	}
	
	void HandleAuthenticationFailedEvent(string param)
	{

		// authentication failed
		Debug.Log ("Sign in failed GPG");
		isSignG = false;
	}




	public static void Ach_unlock(int indexx)
	{
	}


	public static void CheckAchievments()
	{

	}


	public static void  checkResqueAndBlockersAchievements()
	{

	}




	
	public static void ShowSavedGames()
	{

	}



	public static void SaveMyDataSavedGames()
	{

	}
	
}
