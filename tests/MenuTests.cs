/*
 * Checks the menu side of the game: the daily bonus paid on the first MainMenu frame from dates
 * kept in PlayerPrefs, the main menu buttons, the sound and music toggles, the spin wheel and its
 * prizes, and the Escape exit prompt. Tests that need an earlier claim write the bonus keys with
 * Claimed before Boot. Tests that act out a second launch call Engine.Reset, adding
 * PlayerPrefs.DeleteAll when the stored state must go too. Coins are read from TotalScore, which a
 * fresh start's day-one bonus sets to 1000.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DailyBonusTests : GameTest
{
	// A claim made daysAgo days back, on streak day dayCount.
	static void Claimed(int daysAgo, int dayCount)
	{
		PlayerPrefs.SetInt("TempForMonth", 1);
		PlayerPrefs.SetInt("MonthNumber", DateTime.UtcNow.Month);
		// Only the day of the month is stored, so on the 10th Claimed(1, 2) writes 9. Changes of
		// month go through MonthNumber, as the month-end case below shows.
		PlayerPrefs.SetInt("TotalDays", DateTime.UtcNow.Day - daysAgo);
		PlayerPrefs.SetInt("Previousvalue", 1);
		PlayerPrefs.SetInt("CurrentDayCount", dayCount);
	}

	/// <summary>
	/// Boot alone pays day one. The bonus panel keeps MainMenu disabled until ClaimBtn, which also
	/// clears CallTheDailyBonus and stores Previousvalue 1.
	/// </summary>
	[Fact]
	public void FirstStartPaysDayOneAndClaimShowsMenu()
	{
		Boot();
		Assert.Equal(1000, Pref("TotalScore"));
		Assert.True(Active("DailyBonusObj"));
		Assert.False(Get<MainMenu>("MainMenu").enabled);
		ToMenu();
		Assert.True(Active("Right1"));
		Assert.False(Active("DailyBonusObj"));
		Assert.True(Active("MenuObj"));
		Assert.True(Get<MainMenu>("MainMenu").enabled);
		Assert.Equal(1, Pref("Previousvalue"));
		Assert.Equal(0, Pref("CallTheDailyBonus"));
	}

	[Fact]
	public void NextDayGoesOnAndSkippedDayStartsAgain()
	{
		// A claim one day back on day 2 moves the streak to day 3, which pays 3000. A claim three
		// days back resets the streak to day 1 and 1000.
		Claimed(1, 2);
		Boot();
		Assert.Equal(3, Pref("CurrentDayCount"));
		Assert.Equal(3000, Pref("TotalScore"));
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Claimed(3, 5);
		Boot();
		Assert.Equal(1, Pref("CurrentDayCount"));
		Assert.Equal(1000, Pref("TotalScore"));
		// The last claim was on the 31st of last month: the 1st goes on, a later day starts again.
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Claimed(0, 2);
		// In January the previous month is 12.
		PlayerPrefs.SetInt("MonthNumber", DateTime.UtcNow.Month == 1 ? 12 : DateTime.UtcNow.Month - 1);
		PlayerPrefs.SetInt("TotalDays", 31);
		Boot();
		Assert.True(Active("DailyBonusObj"));
		Assert.Equal(DateTime.UtcNow.Day == 1 ? 3 : 1, Pref("CurrentDayCount"));
	}

	[Fact]
	public void SecondVisitOnTheSameDayGoesStraightToTheMenu()
	{
		Boot();
		ToMenu();
		Engine.Reset();
		// Engine.Reset without DeleteAll keeps PlayerPrefs, as a relaunch would.
		Boot();
		Assert.Equal(1000, Pref("TotalScore"));
		Assert.False(Active("DailyBonusObj"));
		Assert.True(Get<MainMenu>("MainMenu").enabled);
		// Left before the claim, the bonus is not paid again.
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Boot();
		Engine.Reset();
		Boot();
		Assert.Equal(1000, Pref("TotalScore"));
		Assert.Equal(1, Pref("CurrentDayCount"));
		Assert.False(Active("DailyBonusObj"));
	}

	[Fact]
	public void DaySevenGivesAGunAndLaterDaysSevenThousand()
	{
		// Day 7 unlocks gun 3, since gun 2 is already unlocked, and pays no coins. The second Boot
		// keeps those prefs, moves from day 7 to day 8, pays 7000 and shows Day7Img1.
		Claimed(1, 6);
		PlayerPrefs.SetInt("Gun2UnLocked", 1);
		Boot();
		Assert.Equal(1, Pref("Gun3UnLocked"));
		Assert.Equal(0, Pref("TotalScore"));
		Assert.Equal("Day 7", Get<Text>("DayText").text);
		Engine.Reset();
		Claimed(1, 7);
		Boot();
		Assert.Equal(7000, Pref("TotalScore"));
		Assert.True(Active("Day7Img1"));
		Assert.Equal("Day 8", Get<Text>("DayText").text);
	}
}

public class MainMenuTests : GameTest
{
	/// <summary>
	/// Each button is pressed from a freshly loaded MainMenu. The Store stores WentToStore 1 for
	/// the menu, and Back uses it to return there.
	/// </summary>
	[Fact]
	public void ButtonsReachTheirScenesAndStoreComesBack()
	{
		Boot();
		ToMenu();
		Run("button MainMenu.ButtonActions Play");
		Assert.Equal("NewGunSelection", Scene);
		Run("load MainMenu", "button MainMenu.ButtonActions Spin");
		Assert.Equal("SpinWheel", Scene);
		Run("load MainMenu", "button MainMenu.ButtonActions Themes");
		Assert.Equal("ThemeSelection", Scene);
		Run("load MainMenu", "button MainMenu.ButtonActions Store");
		Assert.Equal("Store", Scene);
		Assert.Equal(1, Pref("WentToStore"));
		Run("button StoreScript.StoreButtonaction Back", "wait 1");
		Assert.Equal("MainMenu", Scene);
	}
}

public class SoundTests : GameTest
{
	[Fact]
	public void TogglesSwitchMusicAndSoundEffects()
	{
		Boot();
		Assert.True(Active("SoundOFFdummy"));
		// The OFF dummy shows first. Clicking it stores SoundBool 1, starts the background sound
		// and swaps in the ON dummy.
		Run("click SoundOFFdummy", "frames 1");
		Assert.Equal(1, Pref("SoundBool"));
		Assert.True(Logged("Sound: BgSound"));
		Assert.True(Active("SoundONdummy"));
		Run("click SoundONdummy");
		Assert.Equal(0, Pref("SoundBool"));
		Run("click MusicOFFdummy");
		Assert.Equal(1, Pref("MusicBool"));
		// MusicBool governs the click sound: at 1 the claim plays clickSound, and at 0 the Spin
		// press plays none. Log.Clear drops earlier entries so only the Spin press is checked.
		ToMenu();
		Assert.True(Logged("Sound: clickSound"));
		Log.Clear();
		Run("click MusicONdummy", "button MainMenu.ButtonActions Spin");
		Assert.Equal(0, Pref("MusicBool"));
		Assert.False(Logged("Sound: clickSound"));
	}

	[Fact]
	public void BottleSoundsAlternateBetweenTwoSources()
	{
		PlayerPrefs.SetInt("MusicBool", 1);
		Boot();
		// Two bottle shots in a row leave both audioSources playing, one per shot.
		SoundController.Static.Playbottleshoot();
		SoundController.Static.Playbottleshoot();
		Assert.True(SoundController.Static.audioSources[0].isPlaying);
		Assert.True(SoundController.Static.audioSources[1].isPlaying);
	}
}

public class SpinWheelTests : GameTest
{
	/// <summary>
	/// Coins paid per segment, indexed by segment number 1 to 12, with entry 0 only filling the
	/// first place. Segments 3, 9 and 12 pay other prizes, as EachKindOfPrizeIsPaid checks.
	/// </summary>
	static readonly int[] Coins = { 0, 500, 100, 0, 500, 100, 5000, 500, 100, 0, 500, 100, 0 };

	[Fact]
	public void WheelStopsOnASegmentThatIsPaidOnCollect()
	{
		Boot();
		PlayerPrefs.SetInt("CanSpin", 1);
		// Spin uses up CanSpin at once, and the 21 second wait covers the whole spin.
		Run("load SpinWheel", "frames 1", "click Spin");
		Assert.Equal(0, Pref("CanSpin"));
		Run("wait 21");
		// The spin is used up: a tap where Spin was turns the wheel no more.
		Quaternion stopped = Obj("SpinWheel").transform.rotation;
		// A mouse press at Spin's screen point must leave the stopped rotation unchanged.
		Engine.PressMouse(Commands.PointOf(Obj("Spin")));
		Run("wait 2");
		Assert.Equal(stopped, Obj("SpinWheel").transform.rotation);
		Assert.True(Logged("SpinStopped"));
		// The wheel stores the segment under the pointer as RewardCollected, and Collect pays that
		// segment's entry in Coins.
		int segment = Under();
		Assert.Equal(segment, Pref("RewardCollected"));
		int before = Pref("TotalScore");
		Run("button CheckWhichColl.ButtonActions Collect");
		Assert.Equal(before + Coins[segment], Pref("TotalScore"));
		// A second spin, from where the wheel rests, stops on the prize it draws.
		PlayerPrefs.SetInt("CanSpin", 1);
		Run("frames 1", "click Spin", "wait 21");
		// The second spin's logged prize must match the segment it stopped on.
		Assert.Equal("Prize: " + Coins[Under()], Log.Last(l => l.StartsWith("Prize: ")));
	}

	// The segment nearest the pointer.
	static int Under()
	{
		// Walks segments 1 to 12 and keeps the one nearest Pointer. The strict comparison keeps
		// the lower number on a tie.
		GameObject under = null;
		for (int i = 1; i <= 12; i++)
			if (under == null || Vector3.Distance(Obj(i.ToString()).transform.position, Obj("Pointer").transform.position) < Vector3.Distance(under.transform.position, Obj("Pointer").transform.position))
				under = Obj(i.ToString());
		return int.Parse(under.name);
	}

	void Collect(int segment)
	{
		// Sets the prize directly so each kind is paid without a spin. The 3 second wait lets the
		// collect finish.
		PlayerPrefs.SetInt("RewardCollected", segment);
		Run("button CheckWhichColl.ButtonActions Collect", "wait 3");
	}

	[Fact]
	public void EachKindOfPrizeIsPaid()
	{
		Boot();
		PlayerPrefs.SetInt("TotalScore", 0);
		Run("load SpinWheel", "frames 1");
		// Segment 6 pays 5000 and 3 grants a spin. Two 9s leave gun 3 unlocked, and 12 raises
		// UnlockTheme1 from 3 to 4, with coins staying at 5000.
		Collect(6);
		Assert.Equal(5000, Pref("TotalScore"));
		Collect(3);
		Assert.Equal(1, Pref("CanSpin"));
		Collect(9);
		Collect(9);
		Assert.Equal(1, Pref("Gun3UnLocked"));
		PlayerPrefs.SetInt("UnlockTheme1", 3);
		Collect(12);
		Assert.Equal(4, Pref("UnlockTheme1"));
		Assert.Equal(5000, Pref("TotalScore"));
	}

	[Fact]
	public void VideoAddsASpinTwiceADay()
	{
		Boot();
		// The first video of the day grants a spin and counts 1 in NoOfTimesSpin. Once the count
		// is 2, the video grants nothing and asks the player to come back tomorrow.
		Run("load SpinWheel", "frames 1", "button SpinWheel.ButtonActions VideoBtn");
		Assert.Equal(1, Pref("CanSpin"));
		Assert.Equal(1, Pref("NoOfTimesSpin"));
		PlayerPrefs.SetInt("CanSpin", 0);
		PlayerPrefs.SetInt("NoOfTimesSpin", 2);
		Run("button SpinWheel.ButtonActions VideoBtn");
		Assert.Equal(0, Pref("CanSpin"));
		Assert.True(Logged("Come back tomorrow to spin again."));
	}
}

public class ExitPromptTests : GameTest
{
	[Fact]
	public void EscapeShowsThePromptAndYesQuits()
	{
		// Escape does nothing while the daily bonus panel is up. After the claim it opens the
		// prompt, No closes it and Yes quits.
		Boot();
		Run("key Escape");
		Assert.False(Active("ExitPrompt"));
		ToMenu();
		Run("key Escape");
		Assert.True(Active("ExitPrompt"));
		Run("button WebViewExit.ButtonActions No");
		Assert.False(Active("ExitPrompt"));
		Run("key Escape", "button WebViewExit.ButtonActions Yes");
		Assert.True(Logged("Application.Quit"));
	}
}
