using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the built player as a person does: a script of commands on standard input, the printed screen and the saved prefs back.
public static class PlayerRun
{
	public static string Root
	{
		get
		{
			var dir = new DirectoryInfo(AppContext.BaseDirectory);
			while (!File.Exists(Path.Combine(dir.FullName, "Game.slnx")))
			{
				dir = dir.Parent;
			}
			return dir.FullName;
		}
	}

	// From the start to the chapter screen as a person goes: begin, past the sign-in, launch.
	public const string ToChapters = "wait 3\nclick UIRoot/Panel/BtnBegin\nwait 2\nclick UI/ViewSignIn(Clone)/BtnBackToHome\nwait 1\nclick ViewCar(Clone)/BtnLaunch\nwait 1\n";
	public const string Passed0 = "i\tStoryModeUnlockLevel0\t0";

	public static string ToLevel(int chapter, int level)
	{
		return ToChapters + "click ViewChapter(Clone)/ChapterPanel/Grid/ItemChapter(Clone)[" + chapter + "]\nwait 1\nclick ViewLevel(Clone)/LevelPanel/Grid/NewItemLevel(Clone)[" + level + "]\n";
	}

	// Level 1 (level 0 passed) with the phone's tilt sensor on; tilting left more as the car speeds up keeps it going round.
	public static readonly string TiltRace = "tilt 0.001\n" + ToLevel(0, 1) + "wait 5.5\n" + string.Concat(new[] { 57, 70, 84, 97, 110, 124, 136 }.Select(t => "tilt -0." + t.ToString("000") + "\nwait 1\n"));

	public static string[] Screens(Result run) { return run.Output.Split("\n--- "); }

	public class Result
	{
		public string Output;
		public Dictionary<string, string> Prefs;
		public string PrefsFile;
	}

	// prefs: lines of the player's prefs file ("i|s<TAB>key<TAB>value") to start from, or null for a new save.
	public static Result Run(string script, params string[] prefs)
	{
		string config = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/')).Parent.Name;
		string dll = Path.Combine(Root, "player", "bin", config, "net10.0", "Player.dll");
		string file = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".prefs");
		if (prefs.Length > 0)
		{
			File.WriteAllLines(file, prefs);
		}
		var info = new ProcessStartInfo("dotnet", "\"" + dll + "\" \"" + file + "\" --unpaced")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
		};
		using (Process p = Process.Start(info))
		{
			var err = p.StandardError.ReadToEndAsync();
			p.StandardInput.Write(script.Replace("\r", ""));
			p.StandardInput.Close();
			string output = p.StandardOutput.ReadToEnd();
			Assert.True(p.WaitForExit(120000), "the player did not end");
			var result = new Result { Output = output, PrefsFile = file, Prefs = new Dictionary<string, string>() };
			if (File.Exists(file))
			{
				foreach (string line in File.ReadAllLines(file))
				{
					string[] f = line.Split('\t');
					result.Prefs[f[1]] = f[2];
				}
			}
			Assert.True(p.ExitCode == 0, output + err.Result);
			return result;
		}
	}
}

// In-process tests of the game's rules: a fresh engine, cleared prefs and settings loaded from them for each test.
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Host.OnError = e => System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw();
		// Host.Reset destroys without OnDisable, so the views' static window count (10 at most) is emptied here.
		typeof(AbstractView).GetField("windowCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		typeof(GameSettings).GetField("isLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		GameSettings.LoadData();
	}

	// Starts a story level's race on the placeholder track as the level screen does, then runs frames.
	protected static RaceManager Race(int levelId, int frames)
	{
		GameSettings.CountCoin = 100;
		StoryModeManager.Init();
		StoryModeManager.currentLevelId = levelId;
		NewLevelInfo level = NewLevelInfoData.infoOfNewChapter[levelId];
		VehicleInfo hero = new VehicleInfo(true, "hero", "head", PainCarInfoData.Infos[0], null);
		RaceManager.StartLevel(RaceConfig.GetLevelConfig(level, hero), hero, level.PositionOfTip, false);
		Host.LoadScene(Path.Combine(PlayerRun.Root, "player", "Scenes", "Track.scene"));
		Step(frames);
		return RaceManager.instance;
	}

	protected static void Step(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Host.Step();
		}
	}

	// A finger on the race button, where its camera shows it.
	protected static void Touch(RaceUI_ButtonX button, bool down)
	{
		Vector3 p = button.uiCamera.WorldToScreenPoint(button.transform.position);
		Input.SetTouch(button.GetHashCode(), new Vector2(p.x, p.y), down);
	}
}
