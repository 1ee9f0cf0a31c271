/*
 * Checks saved progress and in-app purchases against the stubbed engine. The Game fields, the
 * PlayerPrefs store and the instance fields are static and shared, so each test starts with
 * Game.Reset. Purchase tests call Example.Wake first so that Awake sets each instance before use,
 * and the testing-build cases sleep until the delayed purchase completes.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void SavingUnlocksReachedThemesAndLoadingBringsProgressBack ()
	{
		Game.Reset ();
		Game.noOfCoinsLeft = Game.coinToUnlock [2];
		Game.isAllThemeUnlocked = 1;
		Game.SaveGameSettings ();
		// Coins equal to the third unlock cost mark theme 3 unlocked but not theme 4.
		Assert.Equal (1, PlayerPrefs.GetInt ("Is Theme Unlocked 3", 0));
		Assert.Equal (0, PlayerPrefs.GetInt ("Is Theme Unlocked 4", 0));

		Game.noOfCoinsLeft = 0;
		Game.isAllThemeUnlocked = 0;
		// Loading must restore both values that were zeroed in memory.
		Game.LoadGameSettings ();
		Assert.Equal (Game.coinToUnlock [2], Game.noOfCoinsLeft);
		Assert.Equal (1, Game.isAllThemeUnlocked);
	}

	[Fact]
	public void ResetWipesSavedProgress ()
	{
		Game.noOfCoinsLeft = Game.coinToUnlock [1];
		Game.SaveGameSettings ();
		PlayerPrefs.SetInt ("Has Done IAP", 1);
		Game.Reset ();
		Assert.Equal (5000, PlayerPrefs.GetInt ("Coins Left", 0));
		Assert.Equal (0, PlayerPrefs.GetInt ("Is Theme Unlocked 2", 0));
		Assert.Equal (0, PlayerPrefs.GetInt ("Has Done IAP", 0));
	}

	[Fact]
	public void StorePurchaseAnswersUnpaid ()
	{
		Game.Reset ();
		Game.isReadyForAppStore = true;
		Application.loadedLevelName = "Main Menu";
		Example.Wake (new MainScreen (), new OpenIABTest (), new InAppController ());
		StringWriter console = new StringWriter ();
		Console.SetOut (console);
		InAppController.instance.PurchaseProduct (InAppController.coinPack1IAPIdentifier);
		// The stub store answers every purchase with OnPurchaseFailed, so no coins are credited
		// and no purchase is recorded.
		Assert.Contains ("purchase failed", console.ToString ());
		Assert.Equal (5000, Game.noOfCoinsLeft);
		Assert.Equal (0, PlayerPrefs.GetInt ("Has Done IAP", 0));
	}

	[Fact]
	public void TestingBuildCreditsCoinPackAfterDelay ()
	{
		Game.Reset ();
		Game.isReadyForAppStore = false;
		Application.loadedLevelName = "Main Menu";
		Example.Wake (new MainScreen (), new InAppController ());
		InAppController.instance.PurchaseProduct (InAppController.coinPack1IAPIdentifier);
		Assert.Equal (5000, Game.noOfCoinsLeft);
		// The credit comes from a delayed call, so coins are unchanged at first; 5000 plus the
		// pack gives 15000.
		Thread.Sleep (4000);
		Assert.Equal (15000, PlayerPrefs.GetInt ("Coins Left", 0));
		Assert.Equal (1, PlayerPrefs.GetInt ("Has Done IAP", 0));
	}

	[Fact]
	public void TestingBuildUnlocksAllThemesInLevel ()
	{
		Game.Reset ();
		Game.isReadyForAppStore = false;
		Application.loadedLevelName = "Level";
		Example.Wake (new GUIManager (), new InAppController ());
		InAppController.instance.PurchaseProduct (InAppController.unlockAllThemeIdentifier);
		Thread.Sleep (4000);
		Assert.Equal (1, PlayerPrefs.GetInt ("Is All Theme Unlocked", 0));
		Assert.Equal (5000, Game.noOfCoinsLeft);
	}
}
