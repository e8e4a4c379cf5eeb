/*
 * Drives the store, in-app purchases, ads, push notifications and the Facebook example through
 * switches the tests set on the services, such as GoogleIAB.SetTestPays for paid purchases and
 * Advertisement.Answer for the video result. Results are read from PlayerPrefs, the loaded scene
 * and the log, which gathers what the services report.
 */
using System;
using System.Linq;
using Facebook.Unity;
using Facebook.Unity.Example;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : GameTest
{
	[Fact]
	public void PagesAndBackToEachOrigin()
	{
		Boot();
		// StoreScript.Count 1 opens the first page, where only NextBtn shows. Back goes by
		// WentToStore: 2 returns to NewGunSelection, while 0 leaves the Store loaded.
		StoreScript.Count = 1;
		Run("load Store", "frames 1");
		Assert.True(Active("NextBtn"));
		Assert.False(Active("PrevBtn"));
		Assert.Equal("BUY", Get<StoreScript>("StoreScript").BuyPrices[0].text);
		Run("button StoreScript.StoreButtonaction NextBtn");
		Assert.True(Active("PrevBtn"));
		PlayerPrefs.SetInt("WentToStore", 2);
		Run("button StoreScript.StoreButtonaction Back", "wait 1");
		Assert.Equal("NewGunSelection", Scene);
		PlayerPrefs.SetInt("WentToStore", 0);
		Run("load Store", "button StoreScript.StoreButtonaction Back", "wait 1");
		Assert.Equal("Store", Scene);
	}
}

public class PurchaseTests : GameTest
{
	[Fact]
	public void UnpaidPurchaseChangesNothing()
	{
		Boot();
		// Without SetTestPays the purchases fail, so coins stay at the day-one 1000 and the stored
		// prices keep their first values.
		Run("load Store", "frames 1", "button StoreScript.StoreButtonaction Buy2", "button StoreScript.StoreButtonaction Buy7");
		Assert.True(Logged("Renlatia billingSupportedEvent"));
		Assert.True(Logged("purchaseFailedEvent"));
		Assert.Equal(1000, Pref("TotalScore"));
		Assert.Equal(new[] { "1", "2", "3" }, PlayerPrefsX.GetStringArray(InAppPurchaseManager.pricesArrayKey));
	}

	[Fact]
	public void PaidCoinPacksAddTheirCoins()
	{
		Boot();
		GoogleIAB.SetTestPays(true);
		Run("load Store", "frames 1", "button StoreScript.StoreButtonaction Buy2");
		// Starting from 1000, Buy2 and Buy7 add 20000 each and Buy11 adds 600000.
		Assert.Equal(21000, Pref("TotalScore"));
		Run("button StoreScript.StoreButtonaction Buy7");
		Assert.Equal(41000, Pref("TotalScore"));
		Run("button StoreScript.StoreButtonaction Buy11");
		Assert.Equal(641000, Pref("TotalScore"));
	}

	[Fact]
	public void PaidUnlocksOpenLevelsAndGuns()
	{
		Boot();
		GoogleIAB.SetTestPays(true);
		Run("load LevelSelection1", "frames 1", "button SelectLevel.StoreOfferFunction Buy3");
		// Buy3 on the level screen opens levels up to 15, UnlockAllGuns opens guns 2 to 10, and
		// sku 6 marks gun 8 as owned in the gun list.
		Assert.Equal(15, Pref("UnlockTheme1"));
		Run("load NewGunSelection", "frames 1", "button GunSelection.ButtonActions UnlockAllGuns");
		for (int i = 2; i <= 10; i++)
			Assert.Equal(1, Pref("Gun" + i + "UnLocked"));
		Run("load GunSelection", "frames 1");
		GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[6]);
		Assert.Equal(1, Pref("GunStatus8"));
		Assert.Equal("AVAILABLE", Get<SelectGun>("Gun8").PriceText.text);
	}

	[Fact]
	public void NoAdsStopsTheInterstitial()
	{
		Boot();
		// The in-game page shows at least one interstitial. After Buy1 stores NoAdsDone as true,
		// the level-fail page adds none.
		gameConfigs.mee.runActions(gameConfigs.INGAME_page, 2);
		int shown = Log.Count(l => l.Contains("interstitial shown"));
		Assert.True(shown > 0);
		GoogleIAB.SetTestPays(true);
		Run("load Store", "frames 1", "button StoreScript.StoreButtonaction Buy1");
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page, 2);
		Assert.Equal(shown, Log.Count(l => l.Contains("interstitial shown")));
	}
}

public class AdsTests : GameTest
{
	[Fact]
	public void LevelScreensShowInterstitialsAndToastsHide()
	{
		Boot();
		Run("load LevelFailedd", "wait 2.1");
		// Within 2.1 seconds LevelFailedd runs the level-fail page's actions. A toast then shows
		// its text and hides about two seconds later.
		Assert.True(Logged("runActions " + gameConfigs.LEVELFAIL_page));
		gameConfigs.mee.jarToast("Hello");
		Assert.Equal("Hello", Get<Text>("ToastText").text);
		Assert.True(Active("ToastText"));
		Run("wait 2.1");
		Assert.False(Active("ToastText"));
	}

	[Fact]
	public void SkippedVideoGivesNothing()
	{
		Boot();
		UnityEngine.Advertisements.Advertisement.Answer = UnityEngine.Advertisements.ShowResult.Skipped;
		Run("load LevelComplete", "frames 1");
		int coins = Pref("TotalScore");
		Run("button levelComplete.CoinsVideo");
		// A skipped video pays no coins.
		Assert.Equal(coins, Pref("TotalScore"));
	}
}

public class PushTests : GameTest
{
	[Fact]
	public void NotificationsGiveCoinsAndTrainsAndTagTheTester()
	{
		Boot();
		// Boot sets the tester tag. A coins push pays only when it arrives in the background.
		// After train=3 the trains string has 1 at indexes 0 and 3.
		Assert.Equal("1", OneSignal.tags["testertimuz"]);
		Run("push Hello coins=500 background");
		Assert.Equal(1500, Pref("TotalScore"));
		Assert.True(Logged("500 Coins added successfully.."));
		Run("push Hello coins=500");
		Assert.Equal(1500, Pref("TotalScore"));
		Run("push Hi train=3 background");
		Assert.Equal("1001000000", PlayerPrefs.GetString(GlobalVariables.sTrainsUnlockedString));
	}
}

public class FacebookExampleTests : GameTest
{
	[Fact]
	public void MenusShowTheDevicesAnswers()
	{
		Boot();
		// Each gui command presses a button in the example's menus: refreshing the token reports
		// an error, logging an event records fb_mobile_achievement_unlocked and writes the app id
		// to LogView, and the deferred app link succeeds.
		Run("load FacebookExample", "frames 1", "gui Refresh Access Token");
		Assert.Contains("Error", Get<AccessTokenMenu>("AccessTokenMenu").Status);
		Run("gui Log FB App Event");
		Assert.Equal("Logged FB.AppEvent", Get<AppEvents>("AppEvents").Status);
		Assert.Contains("fb_mobile_achievement_unlocked", FB.LoggedEvents);
		Assert.Contains(LogView.Lines, l => l.Contains(FB.AppId));
		Run("gui Fetch Deferred App Link");
		Assert.StartsWith("Success", Get<AppLinks>("AppLinks").Status);
	}
}

/// <summary>
/// Not a GameTest, so nothing boots and no engine exceptions are checked. It only checks that the
/// event args carry Message to a handler.
/// </summary>
public class AdFailedToLoadTests
{
	[Fact]
	public void FailureEventCarriesItsMessage()
	{
		string seen = null;
		EventHandler<AdFailedToLoadEventArgs> failed = (sender, args) => seen = args.Message;
		failed(null, new AdFailedToLoadEventArgs { Message = "No fill" });
		Assert.Equal("No fill", seen);
	}
}
