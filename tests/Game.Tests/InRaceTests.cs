/*
 * Runs whole races in the player and reads numbers off printed screens, then checks the same rules
 * in-process through the game's classes. The player tests start either from a tilt race or from a
 * chosen level, seeding unlocked levels as preferences. They read screen dumps from index 1
 * onward. InRaceRuleTests drives RaceManager, RaceUI and the hero car directly with Step, Touch
 * and Click. Because the level and car tables are static, its Dispose restores them after every
 * test.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// In the race: nitro, buying nitro, pause, the tutorial and the result screen, driven through the player.
public class InRaceTests
{
	const string Hud = "RaceUI(Clone)/Hud/", Pause = "NewViewPause(Clone)/";

	static float Num(string screen, string name)
	{
		// Takes the digits and dots that follow the name and any colons or spaces, skipping a
		// leading "00:". For example, "LblLap1: 00:12.34" reads as 12.34. Parsing uses the current
		// culture, so the dot must be its decimal separator.
		return float.Parse(Regex.Match(screen, name + "[: ]+(?:00:)?([0-9.]+)").Groups[1].Value);
	}

	[Fact]
	public void NitroFillsWhileDrivingAndFiresOnceAUnitIsFull()
	{
		var run = PlayerRun.Run(PlayerRun.TiltRace + "wait 8\nscreen\nwait 2\nscreen\nclick " + Hud + "BtnNitro\nwait 1\nscreen\nquit\n", PlayerRun.Passed0);
		string[] s = PlayerRun.Screens(run);
		Assert.Contains("BtnNitro/Bar: 0.00\n", s[1]);
		// Two more seconds of driving bring the bar to 0.34 and raise BarFull. Pressing nitro then
		// empties the bar and lowers BarFull.
		Assert.Contains("BtnNitro/Bar: 0.34\n", s[2]);
		Assert.True(Num(s[2], "BarFull") > Num(s[1], "BarFull"));
		Assert.Contains("BtnNitro/Bar: 0.00\n", s[3]);
		Assert.True(Num(s[3], "BarFull") < Num(s[2], "BarFull"));
		// With Passed0 seeded, the tutorial never appears.
		Assert.DoesNotContain("_RaceTutorial", run.Output);
	}

	[Fact]
	public void AnEmptyGaugeOffersTheNitroPackWhichAnUnpaidAnswerDoesNotGrant()
	{
		var run = PlayerRun.Run(PlayerRun.ToLevel(1, 5) + "wait 6\nclick " + Hud + "BtnNitro\nwait 1\nscreen\nwait 1\nscreen\nclick RaceUI(Clone)/DialogAd(Clone)/Dialog/BtnBuy\nwait 1\nscreen\nquit\n",
			"i\tStoryModeUnlockLevel0\t8", "i\tStoryModeUnlockChapter\t1", "i\tStoryModeUnlockLevel1\t4");
		string[] s = PlayerRun.Screens(run);
		Assert.Contains("button RaceUI(Clone)/DialogAd(Clone)/Dialog/BtnBuy\n", s[1]);
		// Equal lap times on two screens a second apart show the race is suspended while the offer
		// is up. After the unpaid answer the dialog closes, time moves again and the gauge stays
		// empty.
		Assert.Equal(Num(s[1], "LblLap1"), Num(s[2], "LblLap1"));
		Assert.Matches("pay: payUnity .*fail#401\n", run.Output);
		Assert.DoesNotContain("DialogAd", s[3]);
		Assert.True(Num(s[3], "LblLap1") > Num(s[2], "LblLap1"));
		Assert.Contains("BtnNitro/Bar: 0.00\n", s[3]);
		// No UnlockThreeN2O preference is written on a failed payment.
		Assert.False(run.Prefs.ContainsKey("UnlockThreeN2O"));
	}

	[Fact]
	public void PauseStopsTimeResumesRestartsAndQuitsToTheGarage()
	{
		// The script pauses with back, turns music and sound off and continues. It then pauses
		// again and restarts, and finally pauses once more and opens the settings.
		var run = PlayerRun.Run(PlayerRun.ToLevel(0, 1) + "wait 7\nscreen\nback\nwait 2\nscreen\nclick " + Pause + "BtnMusicOn\nclick " + Pause + "BtnSoundOn\nclick " + Pause
			+ "BtnContinue\nwait 1\nscreen\nclick " + Hud + "BtnPause\nwait 0.5\nclick " + Pause + "BtnRestart\nwait 3\nscreen\nwait 4\nclick " + Hud + "BtnPause\nwait 0.5\nclick "
			+ Pause + "BtnSetting\nwait 1\nquit\n", PlayerRun.Passed0);
		string[] s = PlayerRun.Screens(run);
		Assert.Contains("button " + Pause + "BtnContinue\n", s[2]);
		Assert.DoesNotContain(Hud, s[2]);
		// Screens 1 and 3 differ by one second of play, since the paused seconds in between add
		// nothing. The lap time must therefore grow by between 0.9 and 1.2.
		Assert.InRange(Num(s[3], "LblLap1") - Num(s[1], "LblLap1"), 0.9f, 1.2f);
		Assert.DoesNotContain(Pause, s[3]);
		Assert.Contains("\nsound ", s[1]);
		// With sound switched off, no sound lines are printed after resuming.
		Assert.DoesNotContain("\nsound ", s[3]);
		// After the restart, the countdown step labels show and the HUD is hidden.
		Assert.Matches("label step\\d/", s[4]);
		Assert.DoesNotContain(Hud, s[4]);
		// The last loaded scene must be CommonScene once the pause screen's settings button has
		// been pressed.
		Assert.Equal("CommonScene", Regex.Matches(run.Output, "scene: (\\w+)").Last().Groups[1].Value);
		Assert.Equal("0", run.Prefs["music_switch"]);
		Assert.Equal("0", run.Prefs["sound_switch"]);
	}

	[Fact]
	public void TheFirstRaceStopsAtAStepHintUntilItIsDone()
	{
		string hand = "/EffectButtonSelected(Clone)/Hand\n";
		// Choosing touch control starts the first race. Twenty seconds later it halts at the drift
		// hint, and pressing right and brake on the highlighted buttons clears the hint.
		var run = PlayerRun.Run(PlayerRun.ToLevel(0, 0) + "wait 1.5\nclick RaceUI(Clone)/Content/_RaceTutorial(Clone)/ViewControlSelect/BtnTouch\nwait 20\nscreen\nwait 1\nscreen\npress "
			+ Hud + "BtnRight" + hand + "press " + Hud + "BtnBrake" + hand + "wait 1\nscreen\nquit\n");
		string[] s = PlayerRun.Screens(run);
		Assert.Contains("ViewTouchDrift/LblTip: ", s[1]);
		Assert.Contains("button " + Hud + "BtnBrake" + hand, s[1]);
		// Lap times equal across a second show the race is held at the hint.
		Assert.Equal(Num(s[1], "LblLap1"), Num(s[2], "LblLap1"));
		Assert.DoesNotContain("ViewTouchDrift", s[3]);
		Assert.True(Num(s[3], "LblLap1") > Num(s[2], "LblLap1"));
	}

	[Fact]
	public void AWinShowsRankAndCoinsUnlocksTheNextLevelAndNextStartsIt()
	{
		var run = PlayerRun.Run(PlayerRun.TiltRace + "wait 50\nscreen\nclick NewViewResult(Clone)/ButtonPanel/BtnNext\nwait 1\nquit\n", PlayerRun.Passed0, "s\tcount_coin\t100");
		string end = PlayerRun.Screens(run)[1];
		// The rank line is the localized completion format filled with 1.
		Assert.Contains("TitleSuccess/LblRank: " + string.Format(i18n.GetString((int)I18nConstant.STR_MISSION_COMPLETE_SECONDS), 1) + "\n", end);
		Assert.Contains("BenefitPanel/LblCoin: 900\n", end);
		Assert.Contains("button NewViewResult(Clone)/ButtonPanel/BtnHome\n", end);
		// Coins end at the seeded 100, plus the bonus read from the analytics line, plus the 900
		// reward on the result screen.
		Assert.Equal(100 + Num(run.Output, "bonus T_ITEM_COIN") + 900, float.Parse(run.Prefs["count_coin"]));
		Assert.Equal("1", run.Prefs["StoryModeUnlockLevel0"]);
		// Next loads the loading scene, then the next level's scene.
		Assert.EndsWith("---\nscene: LoadingScene\nscene: S09\nquit\n", run.Output);
	}
}

// The rules under the in-race jobs, in-process on the placeholder track.
public class InRaceRuleTests : GameTest, System.IDisposable
{
	// The game's tables are static: put back the levels and the car that these races win, so other tests see them unplayed.
	public void Dispose()
	{
		// Each StoryModeInfo lives at chapter level / 9 and index level % 9, so level 3 is [0][3],
		// level 8 is [0][8] and level 9 is [1][0]; their stars are reset to 0.
		Host.Reset();
		StoryModeManager.Init();
		const BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
		foreach (int level in new[] { 3, 8, 9 })
		{
			typeof(StoryModeInfo).GetField("star_level", own).SetValue(StoryModeInfoData.ms_StoryModeInfos[level / 9][level % 9], 0);
		}
		// Car 1 is the car that winning level 9 unlocks; it is locked again here.
		typeof(PainCarInfo).GetField("mLocked", own).SetValue(PainCarInfoData.Infos[1], true);
	}

	static void Click(string name)
	{
		// Sends OnClick to the first BoxCollider of that name anywhere in the scene, then steps
		// one frame so the handler's changes show.
		UnityEngine.Object.FindObjectsOfType<BoxCollider>().First(c => c.name == name).gameObject.SendMessage("OnClick");
		Step(1);
	}

	// Three runs alike but for what is pressed: nothing, steer and brake (a drift), nitro.
	[Fact]
	public void DriftingFillsTheGaugeFasterAndBurningNitroLiftsTheSpeed()
	{
		// Run 0 presses nothing, run 1 holds left and brake, and run 2 fills one nitro unit and
		// fires it. Each run resets the host and measures the nitro gained and the speed reached
		// over 30 steps.
		float[] fill = new float[3], speed = new float[3];
		for (int run = 0; run < 3; run++)
		{
			Host.Reset();
			RaceManager race = Race(1, 260);
			WMCar hero = race.m_heroCar;
			if (run == 1)
			{
				Touch(race.m_RaceUI.buttonLeft, true);
				Touch(race.m_RaceUI.buttonBrake, true);
			}
			else if (run == 2)
			{
				hero.FullNitro2Value(1f);
				race.m_RaceUI.NitroFire();
			}
			float start = hero.trueNitro;
			Step(30);
			fill[run] = hero.trueNitro - start;
			speed[run] = hero.carSpeedKM;
		}
		// Drifting must fill over 1.5 times as fast as plain driving, and plain driving must fill
		// at all. The nitro run must end more than 10 faster.
		Assert.True(fill[1] > 1.5f * fill[0] && fill[0] > 0f);
		Assert.True(speed[2] > speed[0] + 10f);
	}

	// The race's own way to the option window (RaceUI.ShowSettingWindow) over its pause screen; back returns to the pause screen.
	[Fact]
	public void OptionsOverThePauseScreenSaveTheSettingsAndBackReturnsToIt()
	{
		RaceManager race = Race(1, 260);
		race.Pause();
		Step(1);
		race.m_RaceUI.ShowSettingWindow();
		Step(1);
		int view = GameSettings.DriveView;
		Click("DriveView");
		// DriveView toggles between 0 and 1, so 1 - view is the other value. For example, 0 saves
		// as 1.
		Assert.Equal(1 - view, PlayerPrefs.GetInt("drive_view"));
		Click("BtnBack");
		Assert.Empty(Object.FindObjectsOfType<OptionController>());
		// Back removes every OptionController, and the pause view, found by its ViewPause tag, is
		// still there.
		Assert.NotNull(GameObject.FindGameObjectWithTag("ViewPause"));
	}

	[Fact]
	public void APaidNitroPackFillsTheGaugeToThreeUnitsAndTheRaceGoesOn()
	{
		RaceManager race = Race(14, 260);
		race.m_RaceUI.NitroFire();
		// Firing with an empty gauge suspends the race behind the buy dialog.
		Assert.True(race.IsSuspended());
		com.omp.common.PayManager.AnswerPaidOnce();
		Click("BtnBuy");
		// A paid answer sets trueNitro to exactly 3, closes the dialog and lets the race go on.
		Assert.Equal(3f, race.m_heroCar.trueNitro);
		Assert.Null(GameObject.FindGameObjectWithTag("DialogAd"));
		Assert.False(race.IsSuspended());
	}

	[Fact]
	public void ALossKeepsTheBestStarsUnlocksNothingAndRetryRestartsWhileAWinsHomeGoesToTheGarage()
	{
		RaceManager race = Race(3, 260);
		// The level already holds 3 stars. Rank is zero-based, so rank 1 is a loss and rank 0
		// below is a win.
		StoryModeManager.CurrentStoryModeInfo().Star_level = 3;
		race.m_heroCar.raceInfo.rank = 1;
		race.m_RaceUI.ShowSettlementWindow();
		Step(200);
		// The loss pays 0.9 of IsAccept, truncated, on top of 100. It keeps the 3 stars and leaves
		// level 3 not passed.
		Assert.Equal(100 + (int)(0.9 * StoryModeManager.CurrentStoryModeInfo().IsAccept), GameSettings.CountCoin);
		Assert.Equal(3, StoryModeManager.CurrentStoryModeInfo().Star_level);
		Assert.False(StoryModeManager.IsPassedLevel(3));
		Click("BtnRetry");
		// Retry restarts the same race at Ready.
		Assert.Equal(RaceStatus.Ready, race.CurrentStatus);
		Step(200);
		race.m_heroCar.raceInfo.rank = 0;
		race.m_RaceUI.ShowSettlementWindow();
		Step(200);
		Click("BtnHome");
		Assert.Equal("CommonScene", Application.loadedLevelName);
	}

	[Fact]
	public void AWinAtAChaptersEndOpensTheNextChapterAndOnAChaptersFirstLevelAwardsItsCar()
	{
		// With level 7 of chapter 0 unlocked, a win on level 8, the chapter's last, unlocks
		// chapter 1 and records 8.
		PlayerPrefs.SetInt("StoryModeUnlockLevel0", 7);
		Race(8, 260).m_RaceUI.ShowSettlementWindow();
		Assert.Equal(1, PlayerPrefs.GetInt("StoryModeUnlockChapter"));
		Assert.Equal(8, PlayerPrefs.GetInt("StoryModeUnlockLevel0"));
		Host.Reset();
		PlayerPrefs.SetInt("StoryModeUnlockChapter", 1);
		// Level 9 is chapter 1's first level. Winning it unlocks car 1, saves its LockState as 0,
		// and leaves one car active after the settlement.
		RaceManager race = Race(9, 260);
		race.m_RaceUI.ShowSettlementWindow();
		Step(300);
		Assert.False(PainCarInfoData.Infos[1].IsLocked);
		Assert.Equal(0, PlayerPrefs.GetInt("LockState" + PainCarInfoData.Infos[1].Name));
		Assert.Single(race.m_cars, c => c.gameObject.activeSelf);
	}
}
