/*
 * Tracks which story level is being played and how far the player has progressed in each chapter,
 * and keeps that progress in PlayerPrefs. A level id splits into chapter = id / 9 and slot = id %
 * 9, and that pair indexes StoryModeInfoData.ms_StoryModeInfos. Init must run first to load saved
 * progress. UnlockNewLevelAndChapter then advances and saves progress after a level, and the
 * IsUnlock and IsPassed queries read it.
 */
using UnityEngine;

public class StoryModeManager
{
	/// <summary>
	/// The chapter index is appended to this key, giving one key per chapter, such as
	/// "StoryModeUnlockLevel3".
	/// </summary>
	private const string UNLOCK_LEVEL_KEY = "StoryModeUnlockLevel";

	private const string UNLOCK_CHAPTER_KEY = "StoryModeUnlockChapter";

	/// <summary>
	/// Levels per chapter.
	/// </summary>
	public const int LEVEL_CAPACITY = 9;

	private static int s_CurrentLevelId = 0;

	private static int s_CurrentChapterId;

	/// <summary>
	/// Each entry holds the highest slot passed in its chapter, and -1 means none. A value of 3
	/// means slots 0 to 3 are passed and slot 4 is playable. Before Init runs, the entries are 0.
	/// </summary>
	private static int[] s_UnlockLevel = new int[StoryModeInfoData.ms_StoryModeInfos.Length];

	private static int s_UnlockChapterId = 0;

	public static int currentChapterId
	{
		get
		{
			return StoryModeManager.s_CurrentChapterId;
		}
		set
		{
			StoryModeManager.s_CurrentChapterId = value;
		}
	}

	public static int currentLevelId
	{
		get
		{
			return StoryModeManager.s_CurrentLevelId;
		}
		set
		{
			StoryModeManager.s_CurrentLevelId = value;
			// Keeps the chapter in step with the level: setting 20 gives chapter 2, slot 2.
			StoryModeManager.currentChapterId = StoryModeManager.s_CurrentLevelId / LEVEL_CAPACITY;
		}
	}

	public StoryModeManager()
	{
	}

	public static void Init()
	{
		for (int i = 0; i < StoryModeInfoData.ms_StoryModeInfos.Length; i++)
		{
			// A missing key loads as -1, so a fresh chapter has no passed slots and only slot 0 is
			// open.
			StoryModeManager.s_UnlockLevel[i] = PlayerPrefs.GetInt(UNLOCK_LEVEL_KEY + i, -1);
		}
		StoryModeManager.s_UnlockChapterId = PlayerPrefs.GetInt(UNLOCK_CHAPTER_KEY, 0);
	}

	public static StoryModeInfo CurrentStoryModeInfo()
	{
		return StoryModeInfoData.ms_StoryModeInfos[StoryModeManager.s_CurrentChapterId][StoryModeManager.s_CurrentLevelId % LEVEL_CAPACITY];
	}

	public static int CurrentSelectChapterDuration(int chapterIndex)
	{
		return StoryModeManager.s_UnlockLevel[chapterIndex];
	}

	public static void PlayLevel(int levelId)
	{
		StoryModeManager.s_CurrentLevelId = levelId;
		StoryModeManager.s_CurrentChapterId = levelId / LEVEL_CAPACITY;
	}

	public static bool UnlockNewLevelAndChapter()
	{
		bool result = false;
		// Chapter unlocking is considered only when the current entry reports IsAccomplished and
		// the player is on the furthest unlocked chapter.
		if (StoryModeInfoData.ms_StoryModeInfos[StoryModeManager.s_CurrentChapterId][StoryModeManager.s_CurrentLevelId % LEVEL_CAPACITY].IsAccomplished && StoryModeManager.s_CurrentChapterId == StoryModeManager.s_UnlockChapterId)
		{
			if (StoryModeManager.s_UnlockChapterId < 8 && PainCarInfoManager.GetCarInfoById(StoryModeManager.s_UnlockChapterId + 1).UnlockCurrency() > 0)
			{
				// This increment is written to PlayerPrefs only if the next branch also runs and
				// saves the counter.
				StoryModeManager.s_UnlockChapterId++;
			}
			// && binds tighter than ||. The branch runs when the chapter is below 9 and that
			// chapter's car has UnlockCurrency() of 0. It also runs when the chapter is from 9 up
			// to, but not including, the chapter count of 11.
			if (StoryModeManager.s_CurrentChapterId < 9 && PainCarInfoManager.GetCarInfoById(StoryModeManager.s_CurrentChapterId).UnlockCurrency() == 0 || (StoryModeManager.s_CurrentChapterId >= 9 && StoryModeManager.s_CurrentChapterId < StoryModeInfoData.ms_StoryModeInfos.Length))
			{
				StoryModeManager.s_UnlockChapterId++;
				PlayerPrefs.SetInt(UNLOCK_CHAPTER_KEY, StoryModeManager.s_UnlockChapterId);
				result = true;
			}
		}
		// Level progress moves only when the slot just played directly follows the last passed
		// one. With stored 2, playing slot 3 makes it 3, while replaying slot 1 changes nothing.
		// The saved slot equals the incremented value.
		if (StoryModeManager.s_UnlockLevel[StoryModeManager.s_CurrentChapterId] == StoryModeManager.s_CurrentLevelId % LEVEL_CAPACITY - 1)
		{
			StoryModeManager.s_UnlockLevel[StoryModeManager.s_CurrentChapterId]++;
			PlayerPrefs.SetInt(UNLOCK_LEVEL_KEY + StoryModeManager.s_CurrentChapterId, StoryModeManager.s_CurrentLevelId % LEVEL_CAPACITY);
			result = true;
		}
		// True if either chapter or level progress advanced.
		return result;
	}

	public static bool IsUnlockChapter(int chapterId)
	{
		return chapterId <= StoryModeManager.s_UnlockChapterId;
	}

	public static int unlockChapterId
	{
		get
		{
			return StoryModeManager.s_UnlockChapterId;
		}
	}

	public static int LatestUnlockLevelInChapter(int chapterIndex)
	{
		// An out-of-range chapter returns 0 here instead of indexing the array;
		// CurrentSelectChapterDuration has no such check.
		if (chapterIndex < 0 || chapterIndex >= StoryModeInfoData.ms_StoryModeInfos.Length)
		{
			return 0;
		}
		return StoryModeManager.s_UnlockLevel[chapterIndex];
	}

	public static string currentBossId
	{
		get
		{
			// Chapters 9 and above get an empty boss id whatever the slot.
			if (StoryModeManager.s_CurrentChapterId >= 9)
			{
				return string.Empty;
			}
			int levelIndex = StoryModeManager.s_CurrentLevelId % LEVEL_CAPACITY;
			if (levelIndex == 0)
			{
				return PainCarInfoManager.GetCarInfoById(StoryModeManager.s_CurrentChapterId).Name + "_B";
			}
			if (levelIndex == 2)
			{
				return PainCarInfoManager.GetCarInfoById(StoryModeManager.s_CurrentChapterId).Name + "_A";
			}
			if (levelIndex == 5)
			{
				return PainCarInfoManager.GetCarInfoById(StoryModeManager.s_CurrentChapterId).Name + "_S";
			}
			return string.Empty;
		}
	}

	public static bool IsUnlockLevel(int levelId)
	{
		UnityEngine.Debug.Log("mUnlockLevel[mChapterId] : " + StoryModeManager.s_UnlockLevel[StoryModeManager.s_CurrentChapterId]);
		UnityEngine.Debug.Log("levelId % LEVEL_CAPACITY : " + levelId % LEVEL_CAPACITY);
		// This compares against the current chapter's progress, not the chapter of levelId / 9.
		// With stored 3, slots 0 to 4 pass (4 <= 3 + 1).
		return StoryModeManager.s_UnlockLevel[StoryModeManager.s_CurrentChapterId] + 1 >= levelId % LEVEL_CAPACITY;
	}

	public static bool IsUnlockLevel(int chapterId, int levelId)
	{
		// Here levelId is a slot within the chapter, not a global id.
		return StoryModeManager.s_UnlockLevel[chapterId] + 1 >= levelId;
	}

	public static bool IsPassedLevel(int levelId)
	{
		// This takes a global id: 21 checks whether chapter 2's stored value is at least 3.
		return StoryModeManager.s_UnlockLevel[levelId / LEVEL_CAPACITY] >= levelId % LEVEL_CAPACITY;
	}

	public static bool IsPassedLevel(int chapterId, int levelIndex)
	{
		return StoryModeManager.s_UnlockLevel[chapterId] >= levelIndex;
	}
}
