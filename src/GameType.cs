/*
 * Holds process-wide static settings: a numeric game category and its lowercase name, the license
 * key for in-app purchases, and the achievement and leaderboard IDs. Awake assigns every value.
 * Readers such as IAPManager, OnLineManager and RateUs see null strings until a GameType component
 * has woken.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GameType : MonoBehaviour {

	// Per GooglePlayServices
	public static int gametype;
	/// <summary>
	/// Lowercase text of the category name, for example "educational" when Awake picks Educational.
	/// </summary>
	public static string gametypestring;
	/// <summary>
	/// Category codes run from 1 to 18, so 0, the default of gametype before Awake runs, matches no
	/// member.
	/// </summary>
	public enum TypeGame {
		Action =1, 
		Adventure=2,
		Arcade=3,
		Board=4,
		Card=5,
		Casino=6,
		Casual=7, 
		Educational=8, 
		Family=9, 
		Music=10, 
		Puzzle=11,  
		Racing=12, 
		RolePlaying=13, 
		Simulation=14, 
		Sports=15, 
		Strategy=16, 
		Trivia=17, 
		Word=18
	}

	/// <summary>
	/// OnLineManager compares incoming achievement IDs against these by string equality and sets
	/// the matching DemoManager flag.
	/// </summary>
	public static string ACH_1_FRUIT; 
	public static string ACH_10_FRUITS;
	public static string ACH_50_FRUITS;
	public static string ACH_100_FRUITS;
	public static string ACH_250_FRUITS;
	public static string ACH_500_FRUITS;
	public static string ACH_750_FRUITS;
	public static string ACH_1000_FRUITS;
	public static string ACH_2000_FRUITS;
	public static string ACH_3000_FRUITS;
	public static string ACH_5000_FRUITS;
	public static string ACH_10000_FRUITS;
	public static string ACH_12000_FRUITS;
	public static string ACH_14000_FRUITS;
	public static string ACH_15000_FRUITS;
	public static string ACH_16000_FRUITS;
	public static string ACH_17000_FRUITS;
	public static string ACH_18000_FRUITS;
	public static string ACH_19000_FRUITS;
	public static string ACH_20000_FRUITS;
	public static string ACH_RATED;

	/// <summary>
	/// Leaderboard IDs for the partial and total fruit counts, assigned in Awake.
	/// </summary>
	public static string LEAD_PARTIAL_FRUITS;
	public static string LEAD_TOTAL_FRUITS;


	/// <summary>
	/// IAPManager's constructor reads this key for the Google Play configuration, so it must be set
	/// before that constructor runs.
	/// </summary>
	public static string MyIAPPublicKey;

	void Awake() {
		// The cast stores the enum's numeric value, which is 8 for Educational.
		gametype = (int)TypeGame.Educational;
		gametypestring = TypeGame.Educational.ToString().ToLower();

		MyIAPPublicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";

		//ID FOR ACHIEVEMENTS
		ACH_RATED = "YOUR_ACH_RATED_ID";

		ACH_1_FRUIT = "YOUR_ACH_1_FRUIT_ID";
		ACH_10_FRUITS = "YOUR_ACH_10_FRUITS_ID";
		ACH_50_FRUITS = "YOUR_ACH_50_FRUITS_ID";
		ACH_100_FRUITS = "YOUR_ACH_100_FRUITS_ID";
		ACH_250_FRUITS = "YOUR_ACH_250_FRUITS_ID";
		ACH_500_FRUITS = "YOUR_ACH_500_FRUITS_ID";
		ACH_750_FRUITS = "YOUR_ACH_750_FRUITS_ID";
		ACH_1000_FRUITS = "YOUR_ACH_1000_FRUITS_ID";
		ACH_2000_FRUITS = "YOUR_ACH_2000_FRUITS_ID";
		ACH_3000_FRUITS = "YOUR_ACH_3000_FRUITS_ID";
		ACH_5000_FRUITS = "YOUR_ACH_5000_FRUITS_ID";
		ACH_10000_FRUITS = "YOUR_ACH_10000_FRUITS_ID";
		ACH_12000_FRUITS = "YOUR_ACH_12000_FRUITS_ID";
		ACH_14000_FRUITS = "YOUR_ACH_14000_FRUITS_ID";
		ACH_15000_FRUITS = "YOUR_ACH_15000_FRUITS_ID";
		ACH_16000_FRUITS = "YOUR_ACH_16000_FRUITS_ID";
		ACH_17000_FRUITS = "YOUR_ACH_17000_FRUITS_ID";
		ACH_18000_FRUITS = "YOUR_ACH_18000_FRUITS_ID";
		ACH_19000_FRUITS = "YOUR_ACH_19000_FRUITS_ID";
		ACH_20000_FRUITS = "YOUR_ACH_20000_FRUITS_ID";


		LEAD_PARTIAL_FRUITS = "YOUR_LEAD_PARTIAL_FRUITS_ID";
		LEAD_TOTAL_FRUITS = "YOUR_LEAD_TOTAL_FRUITS_ID";



	}


}
