/*
 * Builds one story-mode level record from constructor arguments and saved progress. The
 * constructor resolves the task name and description through i18n and links the shared
 * NewLevelInfo at position levelOfChapter, overwriting its co-op name. It also loads the best star
 * count saved under a key built from levelOfChapter. Star_level only ever rises and writes each
 * improvement back to PlayerPrefs, and rank turns it into a placing.
 */
using UnityEngine;

public class StoryModeInfo {
	
	private const string UNLOCK_NORMAL_STAR_TAG_LEVEL = "UnlockNormalStarTagLevel";
	
	private int levelOfChapter;
	
	private string chapterName;
	
	private NewLevelInfo newLevelInfo;
	
	private int level;
	
	private int isAccept;
	private int star_level;
	private string taskName;
	private bool isAccomplished;
	private string ddString;
	private string optionString;
	
	private float[] stars = new float[7];
	
	public StoryModeInfo(int levelOfChapter, int id, string nameOfCoopPlayer, int isAccept, bool isAccomplished, string optionString,
						 int taskNameId, int taskDDString, float s0, float s1, float s2, float s3, float s4, float s5, float s6){
		this.levelOfChapter = levelOfChapter;
		
		this.level = id;
		this.taskName = i18n.GetString(taskNameId);
		
		this.newLevelInfo = NewLevelInfoData.infoOfNewChapter[levelOfChapter];
		// The NewLevelInfo entries are shared static table objects, so this name change is visible
		// to every holder of the same entry.
		this.newLevelInfo.NameOfCoopPlayer = nameOfCoopPlayer;
		
		this.isAccept = isAccept;
		this.optionString = optionString;
		
		this.isAccomplished = isAccomplished;
		
		// The key is the fixed prefix followed by levelOfChapter, so level 12 reads
		// UnlockNormalStarTagLevel12, defaulting to 0.
		this.star_level = PlayerPrefs.GetInt(UNLOCK_NORMAL_STAR_TAG_LEVEL + levelOfChapter, 0);
		
		this.stars[0] = s0;
		this.stars[1] = s1;
		this.stars[2] = s2;
		this.stars[3] = s3;
		this.stars[4] = s4;
		this.stars[5] = s5;
		this.stars[6] = s6;
		
		this.ddString = i18n.GetString(taskDDString);
	}
	
	public NewLevelInfo NewLevelInfo{
		get {
			return newLevelInfo;
		}
	}
	
	public int Level{
		get {
			return level;
		}
	}
	
	public string TaskName{
		get {
			return taskName;
		}
	}
	
	public string DdString{
		get {
			return ddString;
		}
	}
	
	public float[] Stars{
		get {
			return stars;
		}
	}
	
	public bool IsAccomplished{
		get {
			return isAccomplished;
		}
	}
	
	public int IsAccept{
		get {
			return isAccept;
		}
	}
	
	public string ExtraInfo4Coop{
		get {
			// The text is chosen by levelOfChapter mod 9: positions 0, 2 and 5 use strings 1031,
			// 1029 and 1030, filled with the name of the car whose id equals Level. For example,
			// levelOfChapter 11 gives 2 and so uses 1029; other positions return an empty string.
			switch(levelOfChapter % 9){
			case 0:
				return string.Format(i18n.GetString(1031), PainCarInfoManager.GetCarInfoById(Level).Name);
			case 2:
				return string.Format(i18n.GetString(1029), PainCarInfoManager.GetCarInfoById(Level).Name);
			case 5:
				return string.Format(i18n.GetString(1030), PainCarInfoManager.GetCarInfoById(Level).Name);
			default:
				return string.Empty;
			}
		}
	}
	
	public string OptionString{
		get {
			return optionString;
		}
	}
	
	public int Star_level {
		get {
			return star_level;
		}
		set {
			// Lower or equal values are ignored, so the stored best never drops and PlayerPrefs is
			// written only on improvement.
			if(value > star_level){
				star_level = value;
				PlayerPrefs.SetInt(UNLOCK_NORMAL_STAR_TAG_LEVEL + levelOfChapter, star_level);
			}
		}
	}
	
	//最好名次（从1起），星数 = 3 - 名次(从0起)；未进前三为0
	public int rank{
		get {
			// Worked mapping: star_level 3 gives rank 1, 2 gives 2, 1 gives 3, and 0 gives 0.
			return star_level > 0 ? 4 - star_level : 0;
		}
	}
}
