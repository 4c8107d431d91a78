/*
 * Checks the race on the placeholder track from two sides. The player tests enter a level through
 * the chapter screens and read countdown, lap and result labels from printed screens.
 * RaceRuleTests builds story level 1 in-process and steps frames. It checks spawning and
 * standings, falling and being put back, steering and drifting, finishing, pausing, loading a car
 * by name, and two small race UI widgets.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The race on the placeholder track, entered from the level screen and driven through the player.
public class RaceTests
{
	[Fact]
	public void TheFirstRaceOffersTheControlsThenCountsDownAndGoes()
	{
		// Screen 1 shows the control choice. Screens 2 to 4 show the countdown 3, 2, 1, a second
		// apart, and screen 5 shows GO with the HUD.
		var run = PlayerRun.Run(PlayerRun.ToLevel(0, 0) + "wait 1.5\nscreen\nclick RaceUI(Clone)/Content/_RaceTutorial(Clone)/ViewControlSelect/BtnTouch\nwait 2.5\nscreen\nwait 1\nscreen\nwait 1\nscreen\nwait 1\nscreen\nquit\n");
		string[] s = PlayerRun.Screens(run);
		Assert.Contains("scene: LoadingScene\nscene: S14\n", run.Output);
		Assert.Contains("button RaceUI(Clone)/Content/_RaceTutorial(Clone)/ViewControlSelect/BtnGravity", s[1]);
		Assert.Contains("label step1/THREE(Clone): 3\n", s[2]);
		Assert.Contains("label step2/TWO(Clone): 2\n", s[3]);
		Assert.Contains("label step3/ONE(Clone): 1\n", s[4]);
		Assert.DoesNotContain("RaceUI(Clone)/Hud", s[4]);
		Assert.Contains("label Track/Way/P0/GO(Clone): GO\n", s[5]);
		Assert.Contains("button RaceUI(Clone)/Hud/BtnLeft\n", s[5]);
		// Choosing touch saves control_way as 1.
		Assert.Equal("1", run.Prefs["control_way"]);
	}

	[Fact]
	public void TiltingRoundTheLoopDrivesTheHeroToTheNextLap()
	{
		var run = PlayerRun.Run(PlayerRun.TiltRace + "wait 10\nscreen\nwait 2\nscreen\nquit\n", PlayerRun.Passed0);
		string[] s = PlayerRun.Screens(run);
		// Ten seconds of tilting reach lap 2. In tilt control the HUD shows brake but no left
		// button. The second lap's time label appears by the later screen.
		Assert.Contains("label Track/Way/P0/LAP2(Clone): LAP 2\n", s[1]);
		Assert.Contains("button RaceUI(Clone)/Hud/BtnBrake\n", s[1]);
		Assert.DoesNotContain("BtnLeft", s[1]);
		Assert.DoesNotContain("LblLap2", s[1]);
		Assert.Contains("label RaceUI(Clone)/Hud/Times/LblLap2: ", s[2]);
	}

	[Fact]
	public void TheThirdLapFinishesTheRaceAndOpensTheResult()
	{
		var run = PlayerRun.Run(PlayerRun.TiltRace + "wait 45\nscreen\nquit\n", PlayerRun.Passed0);
		string end = PlayerRun.Screens(run)[1];
		Assert.Contains("label Track/Way/P0/Finish(Clone): FINISH\n", end);
		Assert.Contains("label NewViewResult(Clone)/TitleSuccess/Title: " + i18n.GetString((int)I18nConstant.SR_RESULT_SUCCESS), end);
		Assert.DoesNotContain("RaceUI(Clone)/Hud", end);
		// Finishing stores 3 under UnlockNormalStarTagLevel1.
		Assert.Equal("3", run.Prefs["UnlockNormalStarTagLevel1"]);
	}
}

// The race's rules, in-process: story level 1 on the placeholder track.
public class RaceRuleTests : GameTest
{
	[Fact]
	public void TheRivalsDriveTheLoopRankedByDistanceWhileTheHeroLeftStraightFallsOffAndIsPutBack()
	{
		// Cars are built in spawn order: the hero sits at index 1 and the last car at spawn point
		// 7.
		RaceManager race = Race(1, 0);
		Assert.Equal(8, race.m_cars.Length);
		Assert.Same(race.m_heroCar, race.m_cars[1]);
		Assert.Equal(race.m_raceway.GetSpawnPosition(7).position, race.m_cars[7].carTransform.position);
		Step(480);
		WMCar hero = race.m_heroCar;
		// After 480 steps, every rival is an AutoDriver more than 50 ahead of the hero. The hero
		// is last, at position 7 of 0 to 7.
		Assert.All(race.m_cars.Where(c => c != hero), c => Assert.True(c.carDriver is AutoDriver && c.currentDistance > hero.currentDistance + 50));
		Assert.Equal(7, hero.position);
		// UpdateStandings(true) reorders m_cars by distance, so positions then read 0 to 7 in
		// array order.
		race.UpdateStandings(true);
		Assert.Equal(Enumerable.Range(0, 8), race.m_cars.Select(c => c.position));
		Assert.Equal(race.m_cars.OrderByDescending(c => c.currentDistance), race.m_cars);
		// Left to drive straight, the hero is off the ground. After 120 more steps it is grounded
		// again at height 0 to three places, having dropped below zero first.
		Assert.False(hero.isGrounded);
		float fallen = hero.carTransform.position.y;
		Step(120);
		Assert.True(hero.isGrounded && fallen < 0f);
		Assert.Equal(0f, hero.carTransform.position.y, 3);
	}

	[Fact]
	public void TheTouchButtonsSteerBrakeAndDriftTheHero()
	{
		RaceUI_NGUI ui = Race(1, 260).m_RaceUI;
		WMCar hero = ui.watchCar;
		Assert.True(hero.carSpeedKM > 60f && hero.carSteer == 0f);
		Touch(ui.buttonLeft, true);
		Step(15);
		// Holding left steers fully to -1 within 15 steps.
		Assert.Equal(-1f, hero.carSteer);
		Touch(ui.buttonBrake, true);
		Step(2);
		Assert.True(hero.driftState && hero.carBrake);
		float speed = hero.carSpeedKM;
		Touch(ui.buttonLeft, false);
		Step(12);
		// Releasing left while brake is held ends the drift, and the speed drops by more than 20.
		Assert.True(!hero.driftState && hero.carBrake && hero.carSpeedKM < speed - 20f);
	}

	[Fact]
	public void CrossingTheStartLineAThirdTimeFinishesAndHandsTheHeroToTheAutoDriver()
	{
		RaceManager race = Race(1, 200);
		Transform[] points = race.m_raceway.wayPoints;
		// The hero is placed one unit ahead of each waypoint in turn for three circuits. The index
		// i % Length wraps to waypoint 0 at each lap's end, so the start line is crossed three
		// times. With 4 points, i runs from 1 to 12 and lands on 1, 2, 3, 0 and so on.
		for (int i = 1; i <= 3 * points.Length; i++)
		{
			race.m_heroCar.carTransform.position = points[i % points.Length].position + points[i % points.Length].forward;
			Step(1);
		}
		Assert.Equal(RaceStatus.Stoped, race.CurrentStatus);
		Assert.True(race.m_heroCar.carDriver is AutoDriver && race.m_heroCar.isFinished);
		// The register at index 1, the hero's index in m_cars, ranks 0.
		Assert.Equal(0, race.m_registers[1].rank);
	}

	[Fact]
	public void APauseAndItsResumeLeaveEveryCarAtItsSpeed()
	{
		RaceManager race = Race(1, 260);
		float[] speed = race.m_cars.Select(c => c.carSpeedKM).ToArray();
		race.Pause();
		Step(1);
		race.Resume();
		Assert.Equal(RaceStatus.Racing, race.CurrentStatus);
		Assert.True(race.m_heroCar.carSpeedKM > 60f);
		// After resume, every car's speed equals its speed before the pause, car by car.
		Assert.Equal(speed, race.m_cars.Select(c => c.carSpeedKM));
	}

	[Fact]
	public void TheRaceCarOfANameTheGarageShowedComesFromTheRaceFolder()
	{
		GameObject view = CarFacotry.LoadCar("GTR_A", "Prefab/Vehicles/");
		GameObject race = CarFacotry.LoadCar("GTR_A", "Prefab/VehiclesRace/");
		Assert.True(view != null && race != null);
		// The same name loads two distinct objects, one from each folder.
		Assert.NotSame(view, race);
	}

	// The race's digit counter and its typing label.
	[Fact]
	public void TheCounterDrawsZeroOnceAndTheTypedLabelCompletesPastItsColourTags()
	{
		RaceUI_Num num = new GameObject("Num").AddComponent<RaceUI_Num>();
		num.whole = new GameObject("Whole");
		num.array = Enumerable.Range(0, 3).Select(i => new GameObject("Digit" + i).AddComponent<UISprite>()).ToArray();
		// Show(0) draws efx_0 into the first digit. A second Show(0) leaves a changed sprite name
		// alone, so an unchanged value redraws nothing.
		num.Show(0, false);
		Assert.Equal("efx_0", num.array[0].spriteName);
		num.array[0].spriteName = "kept";
		num.Show(0, false);
		Assert.Equal("kept", num.array[0].spriteName);
		GameObject go = new GameObject("Writer");
		UILabel label = go.AddComponent<UILabel>();
		RaceUI_LabelWriter writer = go.AddComponent<RaceUI_LabelWriter>();
		Step(1);
		bool done = false;
		// The callback must fire within 10 steps. The final text ends after the last character,
		// without the closing [-] tag.
		writer.Setup("[ff0000]ab[-]", g => done = true);
		Step(10);
		Assert.True(done && writer.completed);
		Assert.Equal("[ff0000]ab", label.text);
	}
}
