/*
 * Keeps the player's settings, currencies, items and progress in static fields, loads them all
 * from PlayerPrefs once in LoadData, and then serves them from memory. Each property setter
 * updates its field and at once writes the same key back to PlayerPrefs. The Add, Sub and Use
 * helpers read the current value, change it and store it through those setters. Item counts are
 * held as strings and parsed on every read. Per-level flags and play counts skip the cached fields
 * and read or write PlayerPrefs directly under keys built by Constant. LoadData must run before
 * any cached property is read, or the fields are still null or zero.
 */
using System;
using UnityEngine;

/// <summary>
/// 游戏参数设置类
/// </summary>
public class GameSettings
{
	/// <summary>
	/// Set at the end of LoadData so later calls do nothing; LoadData offers no way to re-read
	/// PlayerPrefs within the same run.
	/// </summary>
	private static bool isLoaded = false; //标识数据是否已被读取

	/// <summary>
	/// Fallback for the sign-in date when that key has never been saved.
	/// </summary>
	private const String DEFAULT_TIME = "01/01/2000 00:00:00";

	//是否首次登录游戏
	//0:未游戏
	//1:  游戏
	private static int m_iIsFirstGame;

	//是否首次充值
	//-1:未充值
	// 1:  充值
	private static int m_iIsCharged;

	//当前玩家选择的角色ID
	private static int m_iMainCarId;

	//控制方式设置
	//GRAVITY: 重力感应
	//KEY/KEY2: 虚拟按钮
	private static int m_iControlWay;

	//驾驶视角设置
	//STANDARD: 标准视角
	//OVERLOOK: 俯视视角
	private static int m_iDriveView;

	//音乐开关设置
	//OFF:关,ON:开
	private static int m_iMusicSwitch;

	//音效开关设置
	//OFF:关,ON:开
	private static int m_iSoundSwitch;

	//流畅模式开关设置
	//OFF:关,ON:开
	private static int m_iFluencySwitch;
	
	//玩家姓名
	private static string m_sHeroName;
	
	//玩家头像
	private static string m_sHeroHead;

	//当前角色金币数量
	private static string m_iCountCoin;

	//当前角色磁铁数量
	private static string m_iCountMagnet;

	//当前角色钻石数量
	private static string m_iCountDiamond;

	//当前角色N2O数量
	private static string m_iCountN2O;

	//汽油恢复时间
	private static string m_iCountGasRecoverTime;

	//当前角色汽油数量
	private static string m_iCountGas;

	//当前角色漂移道具数量
	private static string m_iCountDash;

	//手机型号
	private static string m_sPhoneModel;

	//初始的游戏安装时间
	private static string m_datFirstLaunchTime;

	//启动游戏的时间
	private static string m_datLaunchTime;

	//日期时间签到时间
	private static string m_datSignInDateTime;

	//累计签到次数
	private static int m_iCountSignIn;

	//连续签到次数
	private static int m_iCountSignInContinue;

	//已获得勋章数
	private static int m_iCountMedal;

	//是否已经通过过一次竞速关卡
	private static int m_iAnyRaceLevelPassed;

	//竞速模式已通关最高级别索引
	public static int m_iMaxRaceLevelPassed;

	//合计主线与特殊模式通过竞速关卡数量
	private static int m_iPassLevelCountNormal;
	
	//隐藏水域三关模式通关数
	private static int m_iPassLevelCountSpecial;

	//主线关卡界面索引
	private static int m_iIndexLevelPage;

	//关卡索引记录
	private static int m_iIndexLevelItem;
	
	//车库车辆索引
	private static int m_iIndexCarItem;

	//控制手机传感器按钮信息
	public static bool SensorEnable
	{
		get { return _sensorEnable; }
		set { _sensorEnable = value; }
	}

	/// <summary>
	/// Marks the sensor as available once Input.acceleration reads as anything other than zero. It
	/// never clears the flag, so one non-zero reading keeps SensorEnable true unless it is set
	/// directly.
	/// </summary>
	public static void CheckGravitySensor()
	{
		if (!SensorEnable)
		{
			if (!new Vector3(0, 0, 0).Equals(Input.acceleration))
			{
				SensorEnable = true;
			}
		}
	}
	
	//读取游戏数据
	public static void LoadData()
	{
		if (!isLoaded)
		{
			// Every key has a default, so a first launch gets the starting values: first game ON,
			// uncharged -1, gravity control, standard view, music and sound on, fluency off, and
			// the item counts from GameData written as strings.
			m_iIsFirstGame = PlayerPrefs.GetInt("is_first_game", (int) SwitchEnum.ON);
			m_iIsCharged = PlayerPrefs.GetInt("is_charged", -1);
			m_iMainCarId = PlayerPrefs.GetInt("main_car_id", 0);
			m_iControlWay = PlayerPrefs.GetInt("control_way", (int) ControlWayEnum.GRAVITY);
			m_iDriveView = PlayerPrefs.GetInt("drive_view", (int) DriveViewEnum.STANDARD);
			m_iMusicSwitch = PlayerPrefs.GetInt("music_switch", (int) SwitchEnum.ON);
			m_iSoundSwitch = PlayerPrefs.GetInt("sound_switch", (int) SwitchEnum.ON);
			m_iFluencySwitch = PlayerPrefs.GetInt("fluency_switch", (int) SwitchEnum.OFF);
			// PlatformUtil supplies these defaults only when the key is absent. The values are not
			// written back to PlayerPrefs until HeroName or PhoneModel is set.
			m_sHeroName = PlayerPrefs.GetString("hero_name", PlatformUtil.GetDefaultHeroName());
			m_sHeroHead = PlayerPrefs.GetString("hero_head", "userHead01");
			m_iCountCoin = PlayerPrefs.GetString("count_coin", GameData.INIT_COUNT_COIN.ToString());
			m_iCountMagnet = PlayerPrefs.GetString("count_magnet", GameData.INIT_COUNT_MAGNET.ToString());
			m_iCountDiamond = PlayerPrefs.GetString("count_diamond", GameData.INIT_COUNT_DIAMOND.ToString());
			m_iCountN2O = PlayerPrefs.GetString("count_n2o", GameData.INIT_COUNT_N2O.ToString());
			m_iCountGas = PlayerPrefs.GetString("count_gas", "0");
			m_iCountDash = PlayerPrefs.GetString("count_dash", 1.ToString());
			m_sPhoneModel = PlayerPrefs.GetString("phone_model", PlatformUtil.GetPhoneModel());
			// A null default leaves the first-launch time null until DateTimeOfLaunch is set;
			// playTimeAfterGameInited treats that as zero minutes.
			m_datFirstLaunchTime = PlayerPrefs.GetString("first_launch_time", null);
			m_datLaunchTime = PlayerPrefs.GetString("launch_time", "0");
			m_datSignInDateTime = PlayerPrefs.GetString("signin_date_time", DEFAULT_TIME);
			m_iCountSignIn = PlayerPrefs.GetInt("count_signin", 0);
			m_iCountSignInContinue = PlayerPrefs.GetInt("count_signin_continue", 0);
			m_iCountMedal = PlayerPrefs.GetInt("count_medal", 0);
			m_iAnyRaceLevelPassed = PlayerPrefs.GetInt("any_race_level_passed", -1);
			m_iMaxRaceLevelPassed = PlayerPrefs.GetInt("max_race_level_passed", 0);
			m_iPassLevelCountNormal = PlayerPrefs.GetInt("pass_level_count_normal", 0);
			m_iPassLevelCountSpecial = PlayerPrefs.GetInt("pass_level_count_special", 0);
			m_iIndexLevelPage = PlayerPrefs.GetInt("index_level_page", 0);
			m_iIndexLevelItem = PlayerPrefs.GetInt("index_level_item", 0);
			m_iIndexCarItem = PlayerPrefs.GetInt("index_car_item", 0);
			m_iCountGasRecoverTime = PlayerPrefs.GetString("gas_recover_time", "0");

			//加载静态数据
			MetaData.LoadDatas();

			Constant.timeEndOfLock = PlatformUtil.GetOnlineDemoTime();

			//初始化状态管理数据
			StoryModeManager.Init();
			PainCarInfoManager.Init();
			ConsumptionManager.Init();
			
			// Set last, so an exception in any call above leaves the flag false, and the next
			// LoadData call starts again from PlayerPrefs.
			isLoaded = true;
		}
	}

	#region 数据认证

	private void Validate()
	{
	}

	#endregion
	
	#region 游戏数据

	#region GameSettings.Basic

	#region 标准

	//中国移动IMSI前缀，如："46000","46002","46007"
	public static readonly string[] MobileIdentification = new string[]{"46000","46002","46007"};
	private static bool _sensorEnable = false;


	//是否首次登录游戏
	//0:未游戏
	//1:  游戏
	public static int IsFirstGame
	{
		get { return m_iIsFirstGame; }
		set
		{
			m_iIsFirstGame = value;
			PlayerPrefs.SetInt("is_first_game", m_iIsFirstGame);
		}
	}

	//是否首次充值
	//-1:未充值
	// 1:  充值
	public static int IsCharged
	{
		get { return m_iIsCharged; }
		set
		{
			m_iIsCharged = value;
			PlayerPrefs.SetInt("is_charged", m_iIsCharged);
		}
	}

	public static void Charged()
	{
		// Moves IsCharged from -1 to 1 only once. Any other stored value is left as it is and
		// nothing is written.
		if (m_iIsCharged == -1)
		{
			IsCharged = 1;
		}
	}

	//是否看过视频
	public static int isWatchVideo
	{
		// Not cached by LoadData: every get reads PlayerPrefs and every set writes it, with 0
		// meaning not yet watched.
		get { return PlayerPrefs.GetInt("is_watch_video", 0); }
		set { PlayerPrefs.SetInt("is_watch_video", value); }
	}

	//UI引导是否完成
	public static bool m_UIGuideComplete;

	//上次选择的车辆子类索引
	public static int mLastSelectSubClassIndex;

	#endregion

	#endregion

	#region I.Role:角色
	
	//保存当前玩家选择的角色ID
	public static int MainCarId
	{
		get { return m_iMainCarId; }
		set
		{
			m_iMainCarId = value;
			PlayerPrefs.SetInt("main_car_id", m_iMainCarId);
		}
	}

	//控制方式设置
	//KEY: 方向键
	//KEY2: 方向键
	//GRAVITY:体感模式
	public static int ControlWay
	{
		get 
        {

		    // Falls back to KEY and saves that choice whenever gravity control is stored but no
		    // non-zero acceleration has been seen. Reading this before CheckGravitySensor succeeds
		    // therefore replaces a saved GRAVITY choice for good.
		    if (!SensorEnable && m_iControlWay == (int)ControlWayEnum.GRAVITY)
		    {
                m_iControlWay = (int)ControlWayEnum.KEY; 
				PlayerPrefs.SetInt("control_way", m_iControlWay);
		    }
            return m_iControlWay; 
        }
		set
		{
			m_iControlWay = value;
			PlayerPrefs.SetInt("control_way", m_iControlWay);
		}
	}

	//驾驶视角设置
	//STANDARD_VIEW: 标准视角
	//OVERLOOK_VIEW: 俯视视角
	public static int DriveView
	{
		get { return m_iDriveView; }
		set
		{
			m_iDriveView = value;
			PlayerPrefs.SetInt("drive_view", m_iDriveView);
		}
	}

	//音乐开关设置
	//OFF:关,ON:开
	public static int MusicSwith
	{
		// AudioControl reads this only when it creates the background music object, so setting it
		// here does not by itself start or stop music that is already playing.
		get { return m_iMusicSwitch; }
		set
		{
			m_iMusicSwitch = value;
			PlayerPrefs.SetInt("music_switch", m_iMusicSwitch);
		}
	}

	//音效开关设置
	//OFF:关,ON:开
	public static int SoundSwitch
	{
		get { return m_iSoundSwitch; }
		set
		{
			m_iSoundSwitch = value;
			PlayerPrefs.SetInt("sound_switch", m_iSoundSwitch);
		}
	}

	//流畅模式开关设置
	//OFF:关,ON:开
	public static int FluencySwitch
	{
		get { return m_iFluencySwitch; }
		set
		{
			m_iFluencySwitch = value;
			PlayerPrefs.SetInt("fluency_switch", m_iFluencySwitch);
		}
	}

    #endregion

    #region II.Item:道具

    //当前角色金币数量
    //[范围:0~]
    public static int CountCoin
	{
		get
		{
			// Throws if the stored string is not an integer, or if LoadData has not yet filled the
			// field and it is still null.
			return Int32.Parse(m_iCountCoin);
		}
		set
		{
			m_iCountCoin = value.ToString();
			PlayerPrefs.SetString("count_coin", m_iCountCoin);
		}
	}

	public static void AddCountCoin(int noOfCoin)
	{
		// The new total is stored through the CountCoin setter, which also writes it to
		// PlayerPrefs.
		CountCoin = Int32.Parse(m_iCountCoin) + noOfCoin;
	}

	public static bool SubCountCoin(int noOfCoin)
	{
		// Succeeds only when the balance covers the amount. For example, with 50 coins a request
		// of 50 leaves 0 and returns true, while a request of 51 changes nothing and returns
		// false.
		if(Int32.Parse(m_iCountCoin) >= noOfCoin)
		{
			CountCoin = Int32.Parse(m_iCountCoin) - noOfCoin;
			return true;
		}

		return false;
	}

	//当前角色磁铁数量
	//[范围:0~]
	public static int CountMagnet
	{
		get
		{
			return Int32.Parse(m_iCountMagnet);
		}
		set
		{
			m_iCountMagnet = value.ToString();
			PlayerPrefs.SetString("count_magnet", m_iCountMagnet);
		}
	}

	public static void AddCountMagnet(int noOfMagnet)
	{
		CountMagnet = Int32.Parse(m_iCountMagnet) + noOfMagnet;
	}

	public static bool SubCountMagnet(int noOfMagnet)
	{
		if(Int32.Parse(m_iCountMagnet) >= noOfMagnet)
		{
			CountMagnet = Int32.Parse(m_iCountMagnet) - noOfMagnet;
			return true;
		}
		return false;
	}

	public static bool UseMagnet()
	{
		// UMengConstant.Use is called only after one magnet was actually removed; with none left,
		// nothing is reported and false is returned.
		bool result = SubCountMagnet(1);
		if (result)
		{
			UMengConstant.Use("T_ITEM_MAGNET", 1, 150d);
		}
		return result;
	}

	//当前角色钻石数量
	//[范围:0~]
	public static int CountDiamond
	{
		get
		{
			return Int32.Parse(m_iCountDiamond);
		}
		set
		{
			m_iCountDiamond = value.ToString();
			PlayerPrefs.SetString("count_diamond", m_iCountDiamond);
		}
	}

	public static void AddCountDiamond(int noOfDiamond)
	{
		CountDiamond = Int32.Parse(m_iCountDiamond) + noOfDiamond;
	}

	public static bool SubCountDiamond(int noOfDiamond)
	{
		if(Int32.Parse(m_iCountDiamond) >= noOfDiamond)
		{
			CountDiamond = Int32.Parse(m_iCountDiamond) - noOfDiamond;
			return true;
		}
		return false;
	}

	//当前角色N2O数量
	//[范围:0~]
	public static int CountN2O
	{
		get
		{
			return Int32.Parse(m_iCountN2O);
		}
		set
		{
			m_iCountN2O = value.ToString();
			PlayerPrefs.SetString("count_n2o", m_iCountN2O);
		}
	}

	public static void AddCountN2O(int noOfN2O)
	{
		CountN2O = Int32.Parse(m_iCountN2O) + noOfN2O;
	}

	public static bool SubCountN2O(int noOfN2O)
	{
		if(Int32.Parse(m_iCountN2O) >= noOfN2O)
		{
			CountN2O = Int32.Parse(m_iCountN2O) - noOfN2O;
			return true;
		}
		return false;
	}

	public static bool UseN2O()
	{
		// Same pattern as UseMagnet: one N2O is spent first, and the UMengConstant call happens
		// only on success.
		bool result = SubCountN2O(1);
		if (result)
		{
			UMengConstant.Use("T_ITEM_N2O", 1, 150d);
		}
		return result;
	}

	//汽油恢复时间
	public static string CountGasRecoverTime
	{
		get { return m_iCountGasRecoverTime; }
		set
		{
			m_iCountGasRecoverTime = value;
			PlayerPrefs.SetString("gas_recover_time", m_iCountGasRecoverTime);
		}
	}

	//当前角色汽油数量
	//[范围: 0~]
	public static int CountGas
	{
		get
		{
			return Int32.Parse(m_iCountGas);
		}
		set
		{
			m_iCountGas = value.ToString();
			PlayerPrefs.SetString("count_gas", m_iCountGas);
		}
	}

	public static void AddCountGas(int noOfGas)
	{
		CountGas = Int32.Parse(m_iCountGas) + noOfGas;
	}

	public static bool SubCountGas(int noOfGas)
	{
		if(Int32.Parse(m_iCountGas) >= noOfGas)
		{
			// The recover timestamp is reset only when the tank held at least 20 before this
			// spend. For example, spending 1 from 20 stamps the current time, while spending 1
			// from 19 keeps the earlier stamp.
			if (Int32.Parse(m_iCountGas) >= 20)
			{
                // Stored as a string of the total seconds in a TimeSpan built from DateTime.Now
                // ticks, that is, local-time seconds counted from DateTime.MinValue.
                // playTimeAfterGameInited expects the first-launch time on this same scale.
                CountGasRecoverTime = new TimeSpan(DateTime.Now.Ticks).TotalSeconds.ToString();
            }

			CountGas = Int32.Parse(m_iCountGas) - noOfGas;
			return true;
		}
		return false;
	}

	public static bool UseGas()
	{
		// Spends one gas through SubCountGas, so the recover-time rule above applies here too,
		// then calls UMengConstant on success.
		bool result = SubCountGas(1);
		if (result)
		{
			UMengConstant.Use("T_ITEM_GAS", 1, 300d);
		}
		return result;
	}

	//当前角色漂移道具数量
	//[范围: 0~]
	public static int CountDash
	{
		get
		{
			return Int32.Parse(m_iCountDash);
		}
		set
		{
			m_iCountDash = value.ToString();
			PlayerPrefs.SetString("count_dash", m_iCountDash);
		}
	}


	public static void AddCountDash(int noOfDash)
	{
		CountDash = Int32.Parse(m_iCountDash) + noOfDash;
	}

	public static bool SubCountDash(int noOfDash)
	{
		if (Int32.Parse(m_iCountDash) >= noOfDash)
		{
			CountDash = Int32.Parse(m_iCountDash) - noOfDash;
			return true;
		}
		return false;
	}

	public static bool UseDash()
	{
	    bool result = SubCountDash(1);
 	    if (result)
	    {
			UMengConstant.Use("T_ITEM_DASH", 1, 300d);
	    }
		return result;
	}

	#endregion

	#region III.Account:账户

	//玩家姓名
	public static string HeroName
	{
		get { return m_sHeroName; }
		set
		{
			m_sHeroName = value;
			PlayerPrefs.SetString("hero_name", m_sHeroName);
		}
	}

	//玩家头像
	public static string HeroHead
	{
		get { return m_sHeroHead; }
		set
		{
			m_sHeroHead = value;
			PlayerPrefs.SetString("hero_head", m_sHeroHead);
		}
	}

	//玩家手机型号
	public static string PhoneModel
	{
		get { return m_sPhoneModel; }
		set
		{
			m_sPhoneModel = value;
			PlayerPrefs.SetString("phone_model", m_sPhoneModel);
		}
	}


	//初始的游戏安装时间
    public static string DateTimeOfLaunch
	{
		get { return m_datFirstLaunchTime; }
		set
		{
			m_datFirstLaunchTime = value;
			PlayerPrefs.SetString("first_launch_time", m_datFirstLaunchTime);
		}
	}

	//首次启动后经过的分钟数
	public static int playTimeAfterGameInited
	{
		// Subtracts the stored first-launch seconds from the current seconds on the same scale and
		// divides by 60, truncating. For example, a stamp 1000 seconds old gives 16 minutes. Null
		// or empty gives 0, while a non-numeric string makes double.Parse throw.
		get { return string.IsNullOrEmpty(m_datFirstLaunchTime) ? 0 : (int)((new TimeSpan(DateTime.Now.Ticks).TotalSeconds - double.Parse(m_datFirstLaunchTime)) / 60); }
	}

	//启动游戏的时间
	public static string DateTimeCurrentLaunch
	{
		get { return m_datLaunchTime; }
		set
		{
			m_datLaunchTime = value;
			PlayerPrefs.SetString("launch_time", m_datLaunchTime);
		}
	}

	//最近一次的签到日期
	public static string DateTimeOfSignIn
	{
		get { return m_datSignInDateTime; }
		set
		{
			m_datSignInDateTime = value;
			PlayerPrefs.SetString("signin_date_time", m_datSignInDateTime);
		}
	}

	//累计签到次数
	public static int CountOfSignIn
	{
		get { return m_iCountSignIn; }
		set
		{
			m_iCountSignIn = value;
			PlayerPrefs.SetInt("count_signin", m_iCountSignIn);
		}
	}

	//连续签到次数
	public static int CountOfSignInContinue
	{
		get { return m_iCountSignInContinue; }
		set
		{
			m_iCountSignInContinue = value;
			PlayerPrefs.SetInt("count_signin_continue", m_iCountSignInContinue);
		}
	}

	//已获得勋章数
	public static int CountMedal
	{
		get { return m_iCountMedal; }
		set
		{
			m_iCountMedal = value;
			PlayerPrefs.SetInt("count_medal", m_iCountMedal);
		}
	}

	//增加勋章数
	public static void AddCountMedal(int count)
	{
		// Adds to the field first, then reassigns it through CountMedal, whose setter is what
		// writes the total to PlayerPrefs.
		m_iCountMedal += count;
		CountMedal = m_iCountMedal;
	}

	#endregion

	#region IV.Aquisition:收集系统

	//============主线模式

	#region 主线竞速难度模式

	//主线关卡界面索引
	public static int IndexLevelPage
	{
		get
		{
			// Delegates to SettingIndexLevelPage and only adds a debug log on set; both names
			// share the same field and key.
			return SettingIndexLevelPage;
		}
		set
		{
			SettingIndexLevelPage = value;
			Debug.Log("IndexNormalLevelPage : " + SettingIndexLevelPage);
		}
	}

	public static int SettingIndexLevelPage
	{
		get { return m_iIndexLevelPage;}
		set
		{
			m_iIndexLevelPage = value;
			PlayerPrefs.SetInt("index_level_page", m_iIndexLevelPage);
		}
	}

	//关卡页面索引增加
	public static void AddIndexLevelPage()
	{
		IndexLevelPage++;
	}

	//关卡页面索引减少
	public static void SubIndexLevelPage()
	{
		// Decrements and saves before clamping, so from 0 the value is first saved as -1 and then
		// saved again as 0.
		IndexLevelPage--;
		if (IndexLevelPage <= 0)
		{
			IndexLevelPage = 0;
		}
	}

	//关卡索引记录
	public static int IndexLevelItem
	{
		get { return m_iIndexLevelItem; }
		set
		{
			m_iIndexLevelItem = value;
			PlayerPrefs.SetInt("index_level_item", m_iIndexLevelItem);
		}
	}
	
	//车辆索引记录
	public static int IndexCarItem
	{
		get { return m_iIndexCarItem; }
		set
		{
			m_iIndexCarItem = value;
			PlayerPrefs.SetInt("index_car_item", m_iIndexCarItem);
		}
	}
	#endregion

	#region 单机竞速比赛模式

	//当前级别通关和刷新最高级别记录检索
	public static int AnyRaceLevelPassed
	{
		get
		{ 
			return m_iAnyRaceLevelPassed;
		}
		set
		{ 
			m_iAnyRaceLevelPassed = value;
			PlayerPrefs.SetInt("any_race_level_passed", m_iAnyRaceLevelPassed);
		}
	}

	//已通关最高级别竞速关卡索引
	public static int MaxRaceLevelPassed
	{
		get
		{
			return m_iMaxRaceLevelPassed;
		}
		set
		{
			m_iMaxRaceLevelPassed = value;
			// The public field m_iMaxRaceLevelPassed can be written directly, but that changes
			// memory only; this setter also saves the value.
			PlayerPrefs.SetInt("max_race_level_passed", m_iMaxRaceLevelPassed);
		}
	}

	//竞速主线模式通过级数
	public static int PassLevelCountNormal
	{
		get { return m_iPassLevelCountNormal; }
		set
		{
			m_iPassLevelCountNormal = value;
			PlayerPrefs.SetInt("pass_level_count_normal", m_iPassLevelCountNormal);
		}
	}

	//进入下一级成功则自加一
	public static void AddNormalLevelPassCount()
	{
		// Goes through the property setter, so each increment is saved at once.
		PassLevelCountNormal++;
	}

	//竞速模式三级水域模式关卡
	public static int PassLevelCountSpecial
	{
		get { return m_iPassLevelCountSpecial; }
		set
		{
			m_iPassLevelCountSpecial = value;
			PlayerPrefs.SetInt("pass_level_count_special", m_iPassLevelCountSpecial);
		}
	}

	//特殊级数通关后自动自加
	public static void AddSpecialLevelPassCount()
	{
		PassLevelCountSpecial++;
	}
	#endregion

	#region 任意模式

	//当前关卡是否已展示礼物
	public static bool GetLevelShowedGift(int levelCategory, int levelPrefixId)
	{
		int showed = PlayerPrefs.GetInt(Constant.GetKeyLevelShowedGift(levelCategory, levelPrefixId), -1);
		// Only a stored 1 counts as shown; the -1 default and any other value return false.
		if (showed == 1)
		{
			return true;
		}
		if (showed == -1)
		{
			return false;
		}
		return false;
	}
	//设置当前关卡是否已展示礼物
	public static void SetLevelShowedGift(int levelCategory, int levelPrefixId, bool showed)
	{
		if (showed)
		{
			PlayerPrefs.SetInt(Constant.GetKeyLevelShowedGift(levelCategory, levelPrefixId), 1);
		}
		else
		{
			// Clearing writes -1 instead of deleting the key, which matches the default read
			// above.
			PlayerPrefs.SetInt(Constant.GetKeyLevelShowedGift(levelCategory, levelPrefixId), -1);
		}
	}
	//获得关卡游玩次数
	public static int GetLevelPlayCount(int levelCategory)
	{
		int playCount = PlayerPrefs.GetInt(Constant.GetKeyLevelPlayCount(levelCategory), 0);
		return playCount;
	}

	public static string GetLevelPlayCountFormat(int levelCategory)
	{
		int playCount = GetLevelPlayCount(levelCategory);
		int showPlayCount = 0;
		// Buckets the raw count before formatting: 0 to 5 are shown as they are, 6 to 10 as 10, 11
		// to 30 as 20, and above 30 as 30. For example, 7 plays shows 10 and 25 plays shows 20.
		if (playCount <= 5)
		{
			showPlayCount = playCount;
		}
		else if (playCount <= 10)
		{
			showPlayCount = 10;
		}
		else if (playCount <= 30)
		{
			showPlayCount = 20;
		}
		else
		{
			showPlayCount = 30;
		}
		
		return Utils.FormatDoubleDigit(showPlayCount);
	}

	//设置关卡游玩次数
	public static void SetLevelPlayCount(int levelCategory, int count)
	{
		PlayerPrefs.SetInt(Constant.GetKeyLevelPlayCount(levelCategory), count);
	}

	public static void AddLevelPlayCount(int levelCategory)
	{
		// Read-modify-write on PlayerPrefs with no cached copy, so a category never played starts
		// from 0.
		SetLevelPlayCount(levelCategory, GetLevelPlayCount(levelCategory) + 1);
	}
	//获得关卡是否首次通关
	public static int GetLevelFirstPass(int levelCategory)
	{
		// Returns the raw flag: 1 after SetLevelFirstPass with true, and -1 if it was never set or
		// was set to false.
		int firstPass = PlayerPrefs.GetInt(Constant.GetKeyLevelFirstPass(levelCategory), -1);
		return firstPass;
	}

	//设置关卡是否首次通关
	public static void SetLevelFirstPass(int levelCategory, bool passed)
	{
		if (passed)
		{
			PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(levelCategory), 1);
		}
		else
		{
			PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(levelCategory), -1);
		}
	}

	//获得关卡是否需要跳过模式介绍
	public static bool GetSkipModeIntroduce(int levelCategory)
	{
		int skip = PlayerPrefs.GetInt(Constant.GetKeySkipModeIntroduce(levelCategory), 0);
		// A missing key reads as 0, so this returns false until SetSkipModeIntroduce stores 1.
		return (skip == 1);
	}
	//设置关卡是否需要跳过模式介绍
	public static void SetSkipModeIntroduce(int levelCategory, bool skip)
	{
		PlayerPrefs.SetInt(Constant.GetKeySkipModeIntroduce(levelCategory), (skip ? 1 : 0));
	}
	//获得关卡是否进入模式首次竞速
	public static bool GetFirstRaceOfMode(int mode)
	{
		// Unlike the other flags, this defaults to 1, so every mode counts as its first race until
		// SetFirstRaceOfMode stores false.
		return PlayerPrefs.GetInt(Constant.GetKeyFirstRaceOfMode(mode), 1) == 1;
	}
	//设置设置关卡是否进入模式首次竞速
	public static void SetFirstRaceOfMode(int mode, bool isFirst)
	{
		PlayerPrefs.SetInt(Constant.GetKeyFirstRaceOfMode(mode), (isFirst ? 1 : 0));
	}
	#endregion
	#endregion

	#region 权限

	//是否是中国移动用户
	public static bool IsChinaMobile()
	{
		string imsi = PlatformUtil.GetIMSI();

		Debug.Log("Current IMSI ============= " + imsi);
		// Prefix match against each entry in MobileIdentification; the first match returns true.
		foreach (string id in MobileIdentification)
		{
			if (imsi.StartsWith(id))
			{
				return true;
			}
		}

		return false;
	}
	#endregion

	#endregion

	//控制方式枚举
	public enum ControlWayEnum
	{
		GRAVITY = 0,//重力感应
		KEY = 1,//虚拟按钮1
		KEY2 = 2,//虚拟按钮2

		/// <summary>
		/// DEFAULT is an alias with the same integer 0 as GRAVITY, not a separate stored value.
		/// </summary>
		DEFAULT = GRAVITY
	}

	//驾驶视角枚举
	public enum DriveViewEnum
	{
		OVERLOOK = 0,//俯视
		STANDARD = 1,//标准

		DEFAULT = STANDARD
	}

	//开关枚举
	public enum SwitchEnum
	{
		OFF = 0,//关
		ON = 1,//开

		DEFAULT = ON
	}
}
