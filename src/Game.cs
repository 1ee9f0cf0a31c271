/*
 * Keeps the slot game's shared state in static fields (coin balance, current theme, game state,
 * unlock-all flag) and stores it in PlayerPrefs. SaveGameSettings writes the balance and flag,
 * then marks each theme whose coin threshold the balance reaches. LoadGameSettings reads both
 * values back, keeping the in-memory values as defaults when no key exists. Reset wipes every
 * stored pref, restores the starting balance and saves.
 */
using UnityEngine;

public enum Themes
{
	Theme_1,
	Theme_2,
	Theme_3,
	Theme_4,
	Theme_5,
	Theme_6,
	Theme_7,
	Theme_8,
}

public enum GameState
{
	none,
	playing,
	choosingbet,
	choosingBetAndPlaying,
	showPayout,
	showJackpot,
	gameWinScreen,
	gameLoseScreen,
}

public class Game : MonoBehaviour 
{
	public static bool
		isReadyForAppStore = true;
	public static int
		noOfCoinsLeft = 5000;
	public static Themes
		currentTheme = Themes.Theme_1;
	public static GameState
		currentGameState = GameState.none;
	public static int
		isAllThemeUnlocked = 0; 
	/// <summary>
	/// Index i is the threshold for theme i+1; index 0 is never read, since theme 1 is always
	/// unlocked.
	/// </summary>
	public static int[] 
	coinToUnlock = new int[] {4000, 100000, 500000, 1000000, 1000000, 5000000, 10000000, 50000000};

	internal static void Reset ()
	{

		// DeleteAll also erases keys written by other code, such as "Has Done IAP".
		PlayerPrefs.DeleteAll ();	

		noOfCoinsLeft = 5000;
		isAllThemeUnlocked = 0;
		SaveGameSettings ();
	}

	internal static void SaveGameSettings ()
	{

		PlayerPrefs.SetInt ("Coins Left", noOfCoinsLeft);
		PlayerPrefs.SetInt ("Is All Theme Unlocked", isAllThemeUnlocked);


		// Unlock keys are only ever set to 1 here, so a theme stays unlocked after the balance
		// drops, until Reset. Example: 600000 coins unlocks themes 2 and 3 but not 4.
		PlayerPrefs.SetInt ("Is Theme Unlocked 1", 1);

		if (noOfCoinsLeft >= coinToUnlock [1]) {
			PlayerPrefs.SetInt ("Is Theme Unlocked 2", 1);
		}
		if (noOfCoinsLeft >= coinToUnlock [2]) {
			PlayerPrefs.SetInt ("Is Theme Unlocked 3", 1);		
		}
		if (noOfCoinsLeft >= coinToUnlock [3]) {
			PlayerPrefs.SetInt ("Is Theme Unlocked 4", 1);	
		}
		if (noOfCoinsLeft >= coinToUnlock [4]) {
			PlayerPrefs.SetInt ("Is Theme Unlocked 5", 1);
		}
		if (noOfCoinsLeft >= coinToUnlock [5]) {
			PlayerPrefs.SetInt ("Is Theme Unlocked 6", 1);
		}
		if (noOfCoinsLeft >= coinToUnlock [6]) {
			PlayerPrefs.SetInt ("Is Theme Unlocked 7", 1);
		}
		if (noOfCoinsLeft >= coinToUnlock [7]) {
			PlayerPrefs.SetInt ("Is Theme Unlocked 8", 1);
		}

		print (isAllThemeUnlocked);

	}



	internal static void LoadGameSettings ()
	{
		// Loading does not recompute theme unlock keys; that only happens on save.
		noOfCoinsLeft = PlayerPrefs.GetInt ("Coins Left", noOfCoinsLeft);
		isAllThemeUnlocked = PlayerPrefs.GetInt ("Is All Theme Unlocked", isAllThemeUnlocked);

		PlayerPrefs.SetInt ("Is Theme Unlocked 1", 1);

		print (isAllThemeUnlocked);
	}
}
