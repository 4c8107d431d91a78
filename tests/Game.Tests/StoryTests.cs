/*
 * Tests story mode two ways: StoryTests drives the player with a command script (click, wait,
 * screen, quit) plus tab-separated prefs lines to seed, then checks screen dumps and log output,
 * while StoryRuleTests sets PlayerPrefs in-process and calls StoryModeManager and RaceConfig
 * directly. The screen asserts index the dumps in script order starting at 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Story mode: the chapter and level screens, the loading screen and the way into a race, driven through the player.
public class StoryTests
{
	const string Chapters = PlayerRun.ToChapters;
	/// <summary>
	/// Ch and Lv are click-command prefixes; each test appends an item index such as "[1]" and a
	/// newline to pick a grid item.
	/// </summary>
	const string Ch = "click ViewChapter(Clone)/ChapterPanel/Grid/ItemChapter(Clone)";
	const string Lv = "click ViewLevel(Clone)/LevelPanel/Grid/NewItemLevel(Clone)";


	[Fact]
	public void OnlyUnlockedChaptersOpenAndBackReturnsToTheGarage()
	{
		// Clicking chapter [8] opens no level view, since it shows a cost label instead. Back
		// leads to the garage, and relaunching then clicking [5] lists levels labelled chapter 6,
		// so grid indexes are zero-based and labels one-based.
		var run = PlayerRun.Run(Chapters + Ch + "[1]\nwait 1\n" + Ch + "[8]\nwait 1\nscreen\nclick ViewChapter(Clone)/TitleBarInfo/BtnBack\nwait 1\nscreen\n"
			+ "click ViewCar(Clone)/BtnLaunch\nwait 1\n" + Ch + "[5]\nwait 1\nscreen\nquit\n", "i\tLockStateSLS\t0");
		string[] s = PlayerRun.Screens(run);
		Assert.Contains("ItemChapter(Clone)[10]/LblIndex: 0", s[1]);
		Assert.Contains("ItemChapter(Clone)[8]/LblCost: " + string.Format(i18n.GetString(1052), "MCLAREN"), s[1]);
		Assert.DoesNotContain("ViewLevel", s[1]);
		Assert.Contains("button ViewCar(Clone)/BtnLaunch", s[2]);
		Assert.DoesNotContain("ViewChapter", s[2]);
		Assert.Contains("NewItemLevel(Clone)[0]/LblChapter: 6", s[3]);
	}

	[Fact]
	public void LevelsShowRankOrAwardOpenAfterThePassedOneAndBackReturnsToTheChapters()
	{
		// StoryModeUnlockLevel0 holds the index of the last passed level, so 0 leaves levels 0 and
		// 1 open. Clicking the locked level [2] must start no LoadingScene.
		var run = PlayerRun.Run(Chapters + Ch + "[0]\nwait 1\nscreen\n" + Lv + "[2]\nwait 1\nclick ViewLevel(Clone)/TitleBarInfo/BtnBack\nwait 1\nscreen\nquit\n",
			"i\tStoryModeUnlockLevel0\t0", "i\tUnlockNormalStarTagLevel0\t3");
		string[] s = PlayerRun.Screens(run);
		Assert.Contains("NewItemLevel(Clone)[8]/LblLevel: 9", s[1]);
		Assert.Contains("NewItemLevel(Clone)[0]/Best/LblBest: 1", s[1]);
		Assert.Contains("NewItemLevel(Clone)[2]/Award/LblAward: " + string.Format(i18n.GetString(1029), "AE86"), s[1]);
		Assert.DoesNotContain("LoadingScene", run.Output);
		Assert.Contains("ItemChapter(Clone)[0]/LblIndex: 1", s[2]);
		Assert.DoesNotContain("ViewLevel", s[2]);
	}

	[Fact]
	public void AnOpenLevelShowsTheLoadingScreenThenLoadsItsRaceScene()
	{
		// The short 0.02 waits between dumps catch the loading percentage while it is still
		// climbing.
		var run = PlayerRun.Run(Chapters + Ch + "[0]\nwait 1\n" + Lv + "[0]\nwait 0.5\nscreen\nwait 0.02\nscreen\nwait 0.02\nscreen\nwait 0.02\nscreen\nwait 0.02\nscreen\nwait 1\nquit\n");
		string s = run.Output;
		Assert.Contains("umeng: onEvent PlayLevel Via_Play_Normal_Level_Id_0\nscene: LoadingScene\n", run.Output);
		Assert.Contains("LblMapNum: " + i18n.GetString(1053) + "\n", s);
		Assert.Contains("LblMapName: " + i18n.GetString(1064) + "\n", s);
		// The tip shown is any one of the seven strings 1075 to 1081.
		Assert.Contains(Enumerable.Range(1075, 7).Select(i => "LblTip: " + i18n.GetString(i) + "\n"), t => s.Contains(t));
		Assert.Contains("button Loading/BtnPreference", s);
		// Requires 30% to appear before 60%, and both before scene S14 loads.
		Assert.Matches("LblPercent: 30%(.*\n)+.*LblPercent: 60%(.*\n)+scene: S14\n", s);
	}

	[Fact]
	public void ASavedPassOpensTheNextLevelAndAPassedChapterTheNextChapter()
	{
		var run = PlayerRun.Run(Chapters + Ch + "[1]\nwait 1\n" + Lv + "[1]\nwait 1\nquit\n",
			"i\tStoryModeUnlockLevel0\t8", "i\tStoryModeUnlockChapter\t1", "i\tStoryModeUnlockLevel1\t0");
		// Chapter [1] level [1] is level id 10 (1 * 9 + 1), opened because chapter 1's pref 0
		// marks its level 0 as passed.
		Assert.Contains("PlayLevel Via_Play_Normal_Level_Id_10\nscene: LoadingScene\nscene: S10\n", run.Output);
	}
}

// The story rules the screens rest on, in-process.
public class StoryRuleTests : GameTest
{
	/// <summary>
	/// Sets the prefs so that level is the open one: for level 44, chapter pref 4 and
	/// StoryModeUnlockLevel4 = 7, one below its index 8 within the chapter.
	/// </summary>
	static void Pass(int level, int unlockChapter)
	{
		PlayerPrefs.SetInt("StoryModeUnlockChapter", unlockChapter);
		PlayerPrefs.SetInt("StoryModeUnlockLevel" + level / 9, level % 9 - 1);
		StoryModeManager.Init();
		StoryModeManager.PlayLevel(level);
		Assert.True(StoryModeManager.UnlockNewLevelAndChapter());
	}

	[Fact]
	public void PassingAChaptersLastLevelOpensTheNextStoryChapterSkippingOneWhoseCarIsBought()
	{
		Pass(8, 0);
		Assert.Equal(8, PlayerPrefs.GetInt("StoryModeUnlockLevel0"));
		Assert.Equal(1, PlayerPrefs.GetInt("StoryModeUnlockChapter"));
		// Passing level 44, the last level of chapter 4, moves the chapter pref from 4 to 6,
		// skipping chapter 5.
		Pass(4 * 9 + 8, 4);
		Assert.Equal(6, PlayerPrefs.GetInt("StoryModeUnlockChapter"));
	}

	[Fact]
	public void ALevelsRaceHasTheBossFirstSevenRivalsWithoutTheHerosCarThreeLapsAndTheTablesDirection()
	{
		StoryModeManager.Init();
		StoryModeManager.PlayLevel(9);
		PainCarInfo hero = PainCarInfoManager.GetCurrentCarInfo();
		// Entry 9 is chapter 1's first level, the one just played.
		RaceConfig config = RaceConfig.GetLevelConfig(NewLevelInfoData.infoOfNewChapter[9], new VehicleInfo(true, "me", "head", hero, null));
		Assert.StartsWith("Z4_", config.vehicles[0].m_prefabName);
		Assert.Equal(7, config.vehicles.Length);
		Assert.DoesNotContain(config.vehicles, v => v.m_playerGarageInfo == hero);
		Assert.Equal(3, config.lapNumber);
		Assert.Equal("S14", config.sceneName);
		Assert.Equal(RaceConst.RoadDirection.Positive, config.roadDir);
		// Level 10 runs the road in reverse; any vehicle info serves as the hero here.
		Assert.Equal(RaceConst.RoadDirection.Reverse, RaceConfig.GetLevelConfig(NewLevelInfoData.infoOfNewChapter[10], config.vehicles[1]).roadDir);
	}
}
