/*
 * Holds the settings of one race: the rival vehicles, lap count, scene, road direction and popup
 * data. The static GetLevelConfig builds such a config for a story level, with an optional boss
 * first and then AI cars at random places. GetAICount gives the rival count that RaceManager adds
 * the hero to. The road checks test the scene name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RaceConfig
{
	public static int LevelNumber = 1;

	public int giftNumber;

	public int racerNumber;

	public int gearCount;

	public int lapNumber;

	public string sceneName;

	public RaceConst.RoadDirection roadDir;

	public VehicleInfo[] vehicles;

	public int idManager_unlock_no;

	public int popupMessage_EventDay;

	public int popupMessage_Number;

	public NewLevelInfo newLevelInfo;

	// type is a RaceConst.RaceMode value; the story levels are circuit races.
	public class RaceModeInfo
	{
		public int type = (int)RaceConst.RaceMode.Circuit;
	}

	// resId picks the rival portrait shown with race messages.
	public class RoleInfo
	{
		public int resId;
	}

	public RaceModeInfo raceMode = new RaceModeInfo();

	public RoleInfo role = new RoleInfo();

	public RaceConfig(NewLevelInfo NewLevelInfo, int numberOfGifts, int laps, int noOfCars, int selectedIndex, string scene, RaceConst.RoadDirection dir, VehicleInfo[] cars, int idManager_unlock_no, int popupMessage_EventDay, int popupMessage_Number)
	{
		this.newLevelInfo = NewLevelInfo;
		this.giftNumber = numberOfGifts;
		this.racerNumber = noOfCars;
		this.lapNumber = laps;
		this.sceneName = scene;
		this.roadDir = dir;
		this.vehicles = cars;
		this.idManager_unlock_no = idManager_unlock_no;
		this.gearCount = selectedIndex;
		this.popupMessage_EventDay = popupMessage_EventDay;
		this.popupMessage_Number = popupMessage_Number;
	}

	public int GetAICount()
	{
		// A config without a vehicle array counts as zero rivals, so the race then has only the
		// hero.
		if (this.vehicles == null)
		{
			return 0;
		}
		return this.vehicles.Length;
	}

	public static RaceConfig GetLevelConfig(NewLevelInfo newLevelInfo, VehicleInfo playerChoise)
	{
		List<VehicleInfo> rivals = new List<VehicleInfo>();
		string bossId = null;
		// A boss joins only while the current story entry has a Star_level of zero or less and a
		// boss id is set.
		if (StoryModeManager.CurrentStoryModeInfo().Star_level <= 0)
		{
			bossId = StoryModeManager.currentBossId;
		}
		int firstInsertIndex = 0;
		int bossCarId = 0;
		// The grid gets PositionOfStar - 1 rivals, and a boss uses up one of them. For example,
		// PositionOfStar 4 with a boss gives the boss plus two AI cars.
		int rivalsLeft = newLevelInfo.PositionOfStar - 1;
		if (!string.IsNullOrEmpty(bossId))
		{
			bossCarId = StoryModeManager.currentChapterId;
			rivals.Add(new VehicleInfo(false, "boss", "head", PainCarInfoManager.GetCarInfoById(bossCarId), bossId));
			rivalsLeft--;
			firstInsertIndex = 1;
		}
		for (int i = 1; i < 9 && rivalsLeft > 0; i++)
		{
			if (i != PainCarInfoManager.CurrentCarId() && i != bossCarId)
			{
				// Unity's integer Random.Range excludes its maximum but returns the minimum when
				// both are equal. With a boss, the first AI car therefore lands at index 1, and
				// the boss always stays at index 0. After that, each new car goes before an
				// existing car behind the boss.
				int index = UnityEngine.Random.Range(firstInsertIndex, rivals.Count);
				Debug.Log(string.Concat(new object[]
				{
					"insert index:",
					PainCarInfoData.Infos[i].Name,
					",",
					i,
					", ",
					index,
					",",
					rivals.Count,
					",",
					UnityEngine.Random.Range(0, rivals.Count)
				}));
				rivals.Insert(index, new VehicleInfo(false, "ai_" + i, "head", PainCarInfoData.Infos[i], null));
				rivalsLeft--;
			}
		}
		VehicleInfo[] vehicles = rivals.ToArray();
		// The level's GetCar flag decides the direction. When it is false, the track is driven in
		// reverse.
		RaceConst.RoadDirection dir = newLevelInfo.GetCar ? RaceConst.RoadDirection.Positive : RaceConst.RoadDirection.Reverse;
		// The scene to load comes from NameOfCoopPlayer. Lap count is always MAX_LAP_COUNT, and
		// gift and racer counts are zero.
		return new RaceConfig(newLevelInfo, 0, RaceConst.MAX_LAP_COUNT, 0, 0, newLevelInfo.NameOfCoopPlayer, dir, vehicles, 0, 0, 0);
	}

	public bool IsMountainRoad()
	{
		return this.sceneName.Equals("S03") || this.sceneName.Equals("S08");
	}

	public bool IsWideRoad()
	{
		return this.sceneName.Equals("S05");
	}
}
