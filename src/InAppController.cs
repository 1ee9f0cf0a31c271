/*
 * Handles in-app purchases through one scene instance reachable via instance. PurchaseProduct sets
 * purchaseUnderProcess and either schedules a simulated success after a delay or hands off to
 * OpenIABTest. The success callback credits coins or the unlock-all flag, refreshes the active
 * screen, records that a purchase happened and saves through Game.SaveGameSettings. Success and
 * failure both clear purchaseUnderProcess.
 */
using UnityEngine;

public class InAppController : MonoBehaviour
{

	private bool
		purchaseUnderProcess;

	internal static InAppController instance;

	public static string 
		coinPack1IAPIdentifier = "com.example.slotgame.coinpack1",
		coinPack2IAPIdentifier = "com.example.slotgame.coinpack2",
		coinPack3IAPIdentifier = "com.example.slotgame.coinpack3",
		coinPack4IAPIdentifier = "com.example.slotgame.coinpack4",
		coinPack5IAPIdentifier = "com.example.slotgame.coinpack5",
		specialPack1 = "com.example.slotgame.specialcoinpack1",
		unlockAllThemeIdentifier = "com.example.slotgame.unlockallthemes";

	public static int
		hasDoneIap = 0;

	internal bool
		isTesting = true;

	private float
		dummyTestingTime = 3f;

	private string
		currentDummyIdentifier = string.Empty;

	private void Awake ()
	{
		instance = this;

		// isTesting stays true only while Game.isReadyForAppStore is false, so store builds send
		// real purchases.
		if (!Game.isReadyForAppStore) {

			print ("Purchased Enable");
		} else {

			isTesting = false;

		}
	}

	private void Start ()
	{
		hasDoneIap = PlayerPrefs.GetInt ("Has Done IAP", hasDoneIap);
	}

	internal void OnPurchaseSuccessful (string productIdentifier, string receipt, int quantity)
	{

		// An identifier matching none of these branches, such as specialPack1, credits nothing but
		// still runs the save steps below.
		if (productIdentifier == unlockAllThemeIdentifier) {
			Game.isAllThemeUnlocked = 1;
		} else if (productIdentifier == coinPack1IAPIdentifier) {
			Game.noOfCoinsLeft += 10000;
		} else if (productIdentifier == coinPack2IAPIdentifier) {
			Game.noOfCoinsLeft += 30000;
		} else if (productIdentifier == coinPack3IAPIdentifier) {
			Game.noOfCoinsLeft += 80000;
		} else if (productIdentifier == coinPack4IAPIdentifier) {
			Game.noOfCoinsLeft += 250000;
		} else if (productIdentifier == coinPack5IAPIdentifier) {
			Game.noOfCoinsLeft += 550000;
		}

		UpdateGUI ();
		hasDoneIap = 1;
		PlayerPrefs.SetInt ("Has Done IAP", hasDoneIap);
		// Saving also re-checks theme thresholds: a balance of 30000 plus coinPack3 becomes
		// 110000, which unlocks theme 2.
		Game.SaveGameSettings ();


		purchaseUnderProcess = false;

		if (isTesting) {
			print ("Dummy Purchase : " + currentDummyIdentifier + " Successful");	
		}

		if (productIdentifier == unlockAllThemeIdentifier) {
			// Reloading the current scene makes the new unlock flag visible.
			Application.LoadLevel (Application.loadedLevel);
		}
	}

	internal void UpdateGUI ()
	{
		// The screen to refresh is chosen by scene name, so renaming that scene sends refreshes to
		// GUIManager.
		if (Application.loadedLevelName == "Main Menu") {
			Debug.Log ("hackyhack: call lobby");
			MainScreen.instance.UpdateGUI ();
		} else {
			GUIManager.instance.UpdateGUI ();
		}
	}

	internal void OnPurchaseFailed (string error)
	{
		Debug.Log ("purchase failed with error: " + error);
		purchaseUnderProcess = false;
	}

	private void DummyPurchase ()

	{
		// Simulated purchases pass an empty receipt and quantity 1.
		OnPurchaseSuccessful (currentDummyIdentifier, string.Empty, 1);
	}
			


	public void PurchaseProduct (string productIdentifier)
	{
		Debug.Log ("hackyhack: PurchaseProduct function");
		Debug.Log ("hackyhack: productid :" + productIdentifier);
		purchaseUnderProcess = true;

		if (isTesting) {
			currentDummyIdentifier = productIdentifier;
			// Invoke calls DummyPurchase by name after dummyTestingTime seconds; a second request
			// before then overwrites currentDummyIdentifier.
			Invoke ("DummyPurchase", dummyTestingTime);
		} else {
			OpenIABTest.instance.PurchaseProduct (productIdentifier);
		}
	}



	private void RemoveActivityView ()
	{
		

	}
}
