/*
 * Walks the selection screens: the gun carousel and the gun list with their prices and purchases,
 * the paged level selection, the first-game tiles, the theme sets, a load of every scene and the
 * loading bar. Coins and the chosen gun are written to PlayerPrefs after Boot, because Boot's
 * day-one bonus would otherwise leave TotalScore at 1000. Buying without enough coins leads to the
 * Store with WentToStore 2, which the Store's Back uses to return to NewGunSelection.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GunCarouselTests : GameTest
{
	/// <summary>
	/// Boot runs first so the coins asked for replace its day-one bonus.
	/// </summary>
	void Carousel(int coins)
	{
		Boot();
		PlayerPrefs.SetInt("TotalScore", coins);
		Run("load NewGunSelection", "frames 1");
	}

	[Fact]
	public void NextThenBuyUnlocksGunTwoAndContinueGoesOn()
	{
		Carousel(30000);
		// The 2 second wait lets the carousel move to gun 2. Gun 2 costs 10000, so 30000 leaves
		// 20000, which TotalCoinsText shows at once.
		Run("button GunSelection.ButtonActions Next", "wait 2", "button GunSelection.ButtonActions Buy", "frames 1");
		Assert.Equal(1, Pref("Gun2UnLocked"));
		Assert.Equal(20000, Pref("TotalScore"));
		Assert.Equal("20000", Get<Text>("TotalCoinsText").text);
		Assert.True(Active("ContinueBtn"));
		Run("button GunSelection.ButtonActions Continue");
		Assert.Equal(2, Pref("SelectedGunNumber"));
		Assert.Equal("NewLevelSelection", Scene);
	}

	[Fact]
	public void BuyWithoutCoinsOpensTheStore()
	{
		// 5000 is short of gun 2's 10000, so Buy opens the Store, stores WentToStore 2 and sets
		// StoreScript.Count to 2, leaving the gun locked.
		Carousel(5000);
		Run("button GunSelection.ButtonActions Next", "wait 2", "button GunSelection.ButtonActions Buy");
		Assert.Equal("Store", Scene);
		Assert.Equal(2, Pref("WentToStore"));
		Assert.Equal(2, StoreScript.Count);
		Assert.Equal(0, Pref("Gun2UnLocked"));
	}

	[Fact]
	public void PrevAndNextHideAtTheEnds()
	{
		// With no coins the carousel opens on gun 1 with PrevBtn hidden. Nine Next presses reach
		// gun 10, the last, where NextBtn hides and BuyBtn shows.
		Carousel(0);
		Assert.False(Active("PrevBtn"));
		Assert.True(Active("NextBtn"));
		for (int i = 0; i < 9; i++)
			Run("button GunSelection.ButtonActions Next", "wait 1.3");
		Assert.Equal(10, Get<GunSelection>("GunSelection").CurrentCount);
		Assert.False(Active("NextBtn"));
		Assert.True(Active("PrevBtn"));
		Assert.True(Active("BuyBtn"));
		// Back to 9, gun 9 settles where the reverse step puts it.
		Run("move MiddleMovePosBack 0 0 -1", "button GunSelection.ButtonActions Prev", "wait 5");
		Assert.True(Vector3.Distance(Obj("MiddleMovePosBack").transform.position, Obj("Gun9Obj").transform.position) < 0.01f);
	}

	[Fact]
	public void VideoAddsCoinsAndSavedGunIsRestored()
	{
		Boot();
		PlayerPrefs.SetInt("SelectedGunNumber", 3);
		PlayerPrefs.SetInt("TotalScore", 0);
		// SelectedGunNumber 3 is read on load, so the carousel opens on gun 3. TriggerAd's video
		// adds 100 coins and shows VideoBtn2.
		Run("load NewGunSelection", "frames 2", "button GunSelection.ButtonActions TriggerAd");
		Assert.Equal(100, Pref("TotalScore"));
		Assert.Equal(3, Get<GunSelection>("GunSelection").CurrentCount);
		Assert.True(Active("VideoBtn2"));
	}
}

public class GunListTests : GameTest
{
	[Fact]
	public void ListShowsPricesLocksAndTheSelectedGun()
	{
		Boot();
		// GunStatus2 1 marks gun 2 as owned, so it reads AVAILABLE and, being chosen, SELECTED.
		// Gun 3 stays locked at 25000.
		PlayerPrefs.SetInt("GunStatus2", 1);
		PlayerPrefs.SetInt("SelectedGunNumber", 2);
		Run("load GunSelection", "frames 1");
		Assert.Equal("SELECTED", Get<SelectGun>("Gun2").StatusText.text);
		Assert.Equal("AVAILABLE", Get<SelectGun>("Gun2").PriceText.text);
		Assert.Equal("BUY", Get<SelectGun>("Gun3").StatusText.text);
		Assert.Equal("25000", Get<SelectGun>("Gun3").PriceText.text);
		Assert.True(Get<SelectGun>("Gun3").Lock.activeSelf);
	}

	[Fact]
	public void BuyingSpendsCoinsOrGoesToTheStore()
	{
		Boot();
		PlayerPrefs.SetInt("GunStatus2", 1);
		PlayerPrefs.SetInt("SelectedGunNumber", 2);
		PlayerPrefs.SetInt("TotalScore", 30000);
		// Gun 3 costs 25000, so 30000 leaves 5000. Gun 3 becomes owned and chosen, and gun 2 falls
		// back to SELECT. The 5000 left cannot buy gun 4, so its Buy goes to the Store.
		Run("load GunSelection", "frames 1", "button Gun3.BuyAction");
		Assert.Equal(5000, Pref("TotalScore"));
		Assert.Equal(1, Pref("GunStatus3"));
		Assert.Equal(3, Pref("SelectedGunNumber"));
		Assert.Equal("SELECTED", Get<SelectGun>("Gun3").StatusText.text);
		Assert.Equal("SELECT", Get<SelectGun>("Gun2").StatusText.text);
		Assert.False(Get<SelectGun>("Gun3").Lock.activeSelf);
		Run("button Gun4.BuyAction");
		Assert.Equal("Store", Scene);
		Assert.Equal(2, Pref("WentToStore"));
	}
}

public class SelectLevelTests : GameTest
{
	[Fact]
	public void OpensOnTheLastPageAndATileStartsItsLevel()
	{
		Boot();
		PlayerPrefs.SetInt("SelectedGunNumber", 1);
		// On load this screen stores UnlockTheme1 45 and slides to its last page, set5, at x 0,
		// where rightarrow hides.
		Run("load LevelSelection1", "wait 0.5");
		Assert.Equal(45, Pref("UnlockTheme1"));
		Assert.Equal(0f, Obj("set5").transform.localPosition.x, 2);
		Assert.False(Active("rightarrow"));
		// A tile only records ClickedLevel and shows ContinueBtn. Continue hands Level42 to
		// LoadingScene through Loading.LevelToLoad.
		Run("click T1Level42");
		Assert.Equal(42, Pref("ClickedLevel"));
		Assert.True(Active("ContinueBtn"));
		Run("button SelectLevel.StoreOfferFunction ContinueBtn", "wait 1");
		Assert.Equal("LoadingScene", Scene);
		Assert.Equal("Level42", Loading.LevelToLoad);
	}

	[Fact]
	public void ArrowsSlideBetweenPages()
	{
		Boot();
		// One left arrow moves each page 10 to the right: set4 lands at 0, set5 at 10, and
		// rightarrow returns.
		Run("load LevelSelection1", "wait 0.5", "click leftarrow", "wait 0.5");
		Assert.Equal(0f, Obj("set4").transform.localPosition.x, 2);
		Assert.Equal(10f, Obj("set5").transform.localPosition.x, 2);
		Assert.True(Active("rightarrow"));
		Run("click T1Level35");
		Assert.Equal(35, Pref("ClickedLevel"));
	}
}

public class LevelTileTests : GameTest
{
	[Fact]
	public void FirstGameOpensLevelOneOnly()
	{
		Boot();
		// On a first game only level 1 is open. Tile2's first child is active and clicking it
		// changes nothing, while Tile1 sets SelectedLevel 1 and loads Level1 through LoadingScene.
		Run("load NewLevelSelection", "frames 1");
		Assert.Equal(1, Pref("UnlockTheme1"));
		Assert.False(Obj("Tile1").transform.GetChild(0).gameObject.activeSelf);
		Assert.True(Obj("Tile2").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal("Level 2", Obj("Tile2").transform.GetChild(1).GetComponent<Text>().text);
		Run("click Tile2");
		Assert.Equal("NewLevelSelection", Scene);
		Run("click Tile1");
		Assert.Equal("LoadingScene", Scene);
		Assert.Equal(1, NewLevelSelection.SelectedLevel);
		Assert.Equal("Level1", Loading.LevelToLoad);
	}
}

public class ThemeTests : GameTest
{
	[Fact]
	public void ThemesLeadToTheSecondAndThirdSets()
	{
		Boot();
		ToMenu();
		Run("button MainMenu.ButtonActions Themes", "frames 1");
		// Sized once for the screen, the background at the page's full size fills it.
		Assert.Equal(new Rect(0f, 0f, 1280f, 800f), Get<GUITexture>("BG").pixelInset);
		// Coming from the menu, LevelSelection.level is 1 and UnlockedLevels 1.
		Assert.Equal(1, LevelSelection.level);
		Assert.Equal(1, Pref("UnlockedLevels"));
		// A first start plays the third set's first level with the free gun.
		Run("click Theme3", "frames 1", "click T1Level1", "wait 6");
		// Tile 1 of the third set is Level17.
		Assert.Equal("Level17", Scene);
		Run("click close", "touch shoot-button");
		Assert.Equal("10", Get<GUIText>("ScoreText").text);
		Run("load ThemeSelection", "frames 1", "click Theme2", "frames 1");
		Assert.Equal("LevelSelection2", Scene);
		// The second set opens with 8 levels unlocked, and its eighth tile, T1Levels[7], loads
		// Level16.
		Assert.Equal(8, Pref("UnlockTheme2"));
		Run("click " + Get<SelectLevel1>("SelectLevel1").T1Levels[7].name, "wait 1");
		Assert.Equal("Level16", Scene);
		Run("load ThemeSelection", "frames 1", "click Back");
		Assert.Equal("MainMenu", Scene);
	}
}

public class SceneTests : GameTest
{
	[Fact]
	public void EverySceneLoadsAndRuns()
	{
		Boot();
		PlayerPrefs.SetInt("SelectedGunNumber", 1);
		// Fourteen named scenes, then Level1 to Level45, are each run for 30 frames. Any exception
		// logged along the way fails the test in Dispose.
		string[] scenes = { "MainMenu", "NewGunSelection", "GunSelection", "NewLevelSelection", "LevelSelection1", "LevelSelection2", "LevelSelection3",
			"ThemeSelection", "LoadingScene", "LevelComplete", "LevelFailedd", "Store", "SpinWheel", "FacebookExample" };
		foreach (string scene in scenes.Concat(Enumerable.Range(1, 45).Select(i => "Level" + i)))
		{
			Run("load " + scene, "frames 30");
			Assert.Equal(scene, Scene);
		}
	}
}

public class LoadingTests : GameTest
{
	[Fact]
	public void LoadsTheLevelOnceTheBarIsFull()
	{
		Boot();
		PlayerPrefs.SetInt("SelectedGunNumber", 1);
		// LevelToLoad is set before loading. At 4.5 seconds RandomNumForLoad is between 85 and 95
		// and the level is not loaded yet. One more second loads Level2.
		Loading.LevelToLoad = "Level2";
		Run("load LoadingScene", "wait 4.5");
		Assert.Equal("LoadingScene", Scene);
		Assert.InRange(Get<Loading>("Loading").RandomNumForLoad, 85, 95);
		Run("wait 1");
		Assert.Equal("Level2", Scene);
	}
}
