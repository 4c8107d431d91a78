/*
 * Runs the game's boot and main menu as a player would, and checks the result. The first class
 * feeds PlayerRun.Run a script of commands: wait advances time, screen dumps the current scene
 * under a "--- " header, and click and back press things, and quit ends the run. Each test then
 * checks the text output and the saved prefs. A run can be seeded with prefs lines, for example
 * those of an earlier run's prefs file, which is how settings are shown to survive a restart. The
 * second class loads single scenes through Host and steps them, to reach rules that the player's
 * inputs cannot trigger.
 */
using System.IO;
using System.Text.RegularExpressions;
using com.omp.common;
using UnityEngine;
using Xunit;

// The start and the main menu, driven through the player as a person types it.
public class BootTests
{
	/// <summary>
	/// Leading wait that lets the boot chain pass through Welcome, AnimationScene and PreloadScene,
	/// so the next command acts on the main menu.
	/// </summary>
	const string Menu = "wait 2\n";

	[Fact]
	public void BootShowsTheLoadAndReachesTheMenuWhoseBeginLoadsTheGarage()
	{
		// The two screen dumps fall at 1.25 s, while the loading percentage shows, and at 2.25 s,
		// once the menu is up. BtnBegin is then clicked.
		var run = PlayerRun.Run("wait 1.25\nscreen\nwait 1\nscreen\nclick UIRoot/Panel/BtnBegin\nwait 0.2\nquit\n");
		// The scenes must be announced in this order: Welcome, then AnimationScene, then
		// PreloadScene, with any other output allowed between the first two.
		Assert.Matches("scene: Welcome\n(.*\n)*scene: AnimationScene\nscene: PreloadScene\n", run.Output);
		Assert.Contains("label UIRoot/LblPercent: 60%", run.Output);
		Assert.Contains("scene: MainScene\n", run.Output);
		Assert.Contains("button UIRoot/Panel/BtnSettings\n", run.Output);
		Assert.Contains("sound SoundBackground(Clone): playing", run.Output);
		Assert.DoesNotContain("BtnMoreGames", run.Output);
		Assert.Contains("scene: CommonScene\n", run.Output);
		// A finished first launch leaves is_first_launch stored as -1.
		Assert.Equal("-1", run.Prefs["is_first_launch"]);
	}

	[Fact]
	public void AboutShowsVersionAndContactOpensTheSiteAndCloses()
	{
		var run = PlayerRun.Run(Menu + "click UIRoot/Panel/BtnAbout\nwait 0.1\nscreen\nclick NewViewAbout(Clone)/BtnWebsite\nback\nwait 0.1\nscreen\nquit\n");
		Assert.Contains("LblVersion: " + i18n.GetString(404) + Constant.VERSION_CODE, run.Output);
		Assert.Contains("LblEmail: " + i18n.GetString(410), run.Output);
		Assert.Contains("url: http://" + Constant.CONTACT_US_URL + "\n", run.Output);
		// The text after the last "--- " header is the final screen dump, so this checks only the
		// closing state of the run.
		Assert.DoesNotContain("NewViewAbout", run.Output.Substring(run.Output.LastIndexOf("--- ")));
		Assert.DoesNotContain("DialogCommon", run.Output);
	}

	[Fact]
	public void HelpOpensAndCloses()
	{
		var run = PlayerRun.Run(Menu + "click UIRoot/Panel/BtnHelp\nwait 0.1\nscreen\nclick NewViewHelp(Clone)/BtnBack\nwait 0.1\nscreen\nquit\n");
		Assert.Contains("label NewViewHelp(Clone)/Title: " + i18n.GetString(432), run.Output);
		Assert.Contains("button NewViewHelp(Clone)/Picture", run.Output);
		Assert.DoesNotContain("NewViewHelp", run.Output.Substring(run.Output.LastIndexOf("--- ")));
	}

	[Fact]
	public void SettingsSwitchMusicAndSoundAndTheNextStartKeepsThem()
	{
		const string open = Menu + "click UIRoot/Panel/BtnSettings\nwait 0.1\n";
		var run = PlayerRun.Run(open + "click NewViewSetting(Clone)/BtnMusicOn\nclick NewViewSetting(Clone)/BtnSoundOn\nwait 0.1\nscreen\nquit\n");
		Assert.Contains("button NewViewSetting(Clone)/BtnMusicOff\nbutton NewViewSetting(Clone)/BtnSoundOff\n", run.Output);
		Assert.DoesNotContain("sound SoundBackground", run.Output.Substring(run.Output.LastIndexOf("--- ")));
		Assert.Equal("0", run.Prefs["music_switch"]);
		Assert.Equal("0", run.Prefs["sound_switch"]);

		// The second run starts from the first run's saved prefs, so music and sound begin
		// switched off. Splitting on the MainScene header gives the pre-menu output in [0], the
		// screen before the toggle in [1] and the screen after it in [2].
		run = PlayerRun.Run(open + "screen\nclick NewViewSetting(Clone)/BtnMusicOff\nwait 0.1\nscreen\nquit\n", File.ReadAllLines(run.PrefsFile));
		string[] screens = run.Output.Split("--- MainScene");
		Assert.Contains("BtnMusicOff\n", screens[1]);
		Assert.DoesNotContain("sound SoundBackground", screens[1]);
		Assert.Contains("sound SoundBackground(Clone): playing", screens[2]);
		Assert.Equal("1", run.Prefs["music_switch"]);
		Assert.Equal("0", run.Prefs["sound_switch"]);
	}

	[Fact]
	public void MenuMusicOutlivesTheGarageStopsForTheRaceAndPlaysInTheGarageAfter()
	{
		var run = PlayerRun.Run(PlayerRun.ToLevel(0, 1) + "wait 7\nscreen\nback\nwait 2\nclick NewViewPause(Clone)/BtnSetting\nwait 1\nscreen\nclick ViewCar(Clone)/TitleBar/BtnBack\nwait 1\nscreen\nquit\n", PlayerRun.Passed0);
		string[] s = PlayerRun.Screens(run);
		Assert.DoesNotContain("SoundBackground", s[1]);
		Assert.Contains("sound SoundBackground(Clone): playing", s[2]);
		// Exactly one SoundBackground entry means that coming back to the garage does not start a
		// second copy of the music.
		Assert.Single(Regex.Matches(s[3], "SoundBackground"));
		Assert.Contains("sound SoundBackground(Clone): playing", s[3]);

		// Seeds music_switch as 0, in the same tab-separated prefs-line form as the prefs file
		// read in the previous test, so the menu music must stay silent through the garage and
		// back.
		run = PlayerRun.Run(Menu + "click UIRoot/Panel/BtnBegin\nwait 2\nclick UI/ViewSignIn(Clone)/BtnBackToHome\nwait 1\nclick ViewCar(Clone)/TitleBar/BtnBack\nwait 1\nscreen\nquit\n", "i\tmusic_switch\t0");
		Assert.Contains("--- MainScene", run.Output);
		Assert.DoesNotContain("sound SoundBackground", run.Output);
	}

	[Fact]
	public void TappingTodaysSignInDayClaimsItsRewardAndClosesTheSignIn()
	{
		// The [0] suffix picks the first ItemSignIn clone in the grid, which is today's day on a
		// fresh install.
		var run = PlayerRun.Run(Menu + "click UIRoot/Panel/BtnBegin\nwait 2\nclick UI/ViewSignIn(Clone)/Grid/ItemSignIn(Clone)[0]\nwait 2\nscreen\nquit\n");
		Assert.Contains("umeng: bonus T_ITEM_COIN 4000 1 1\n", run.Output);
		Assert.DoesNotContain("ViewSignIn", run.Output.Substring(run.Output.LastIndexOf("--- ")));
		Assert.Equal("4000", run.Prefs["count_coin"]);
	}

	[Fact]
	public void BackAsksBeforeQuittingCancelKeepsTheMenuAndOkEndsThePlayer()
	{
		const string dialog = "UIRoot/DialogCommon(Clone)/Dialog/";
		var run = PlayerRun.Run(Menu + "back\nwait 0.5\nscreen\nclick " + dialog + "BtnCancel\nwait 0.5\nscreen\nback\nwait 0.5\nclick " + dialog + "BtnOk\nwait 0.5\nscreen\n");
		string[] screens = run.Output.Split("--- MainScene");
		// Three pieces mean exactly two MainScene dumps, one after Back and one after Cancel.
		// After OK the player has ended, so no third MainScene screen appears.
		Assert.Equal(3, screens.Length);
		Assert.Contains("LblText: " + i18n.GetString(557), screens[1]);
		Assert.DoesNotContain("DialogCommon", screens[2]);
		Assert.Contains("button UIRoot/Panel/BtnBegin", screens[2]);
	}
}

// The main menu's rules that the player can't reach: the phone's plug-in decides on more games, and the splash's sound.
public class BootRuleTests : GameTest
{
	static GameObject Scene(string name)
	{
		return Host.LoadScene(Path.Combine(PlayerRun.Root, "player", "Scenes", name + ".scene"));
	}

	[Fact]
	public void MoreGamesShowsOnlyWhenThePlugInSaysSoAndCallsIt()
	{
		Scene("MainScene");
		// One Step runs the scene's scripts, so the More Games button has been shown or removed
		// before Find looks for it.
		Host.Step();
		Assert.Null(GameObject.Find("BtnMoreGames"));
		// A static flag on PayManager that stays set across tests, so the finally block must clear
		// it even if an assert fails.
		PayManager.settingMoreGames = true;
		try
		{
			// Clears the first scene before loading MainScene again, so Find sees only the copy
			// built with the flag on.
			Host.Reset();
			Scene("MainScene");
			Host.Step();
			GameObject.Find("BtnMoreGames").SendMessage("OnClick");
			// Only the most recent plug-in call is checked, which must be the one the click made.
			Assert.Contains("showMoreGames", PayManager.calls[PayManager.calls.Count - 1]);
		}
		finally
		{
			PayManager.settingMoreGames = false;
		}
	}

	[Fact]
	public void TheSplashIsSilentWhenSoundIsOff()
	{
		// Set before the scene loads, because the splash reads it while loading.
		PlayerPrefs.SetInt("sound_switch", 0);
		Assert.False(Scene("Welcome").GetComponent<AudioSource>().enabled);
	}
}
