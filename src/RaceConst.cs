/*
 * Holds race-wide tuning values, enums and integer tags that the race code shares, plus static
 * flags that callers can change at run time. SetGlobalSpeedRatio keeps the speed ratio and the
 * accel ratio as reciprocals, and WMCar_EngineData reads both when it scales an engine. The mode
 * properties read RaceManager.levelConfig, so they depend on a level config being set.
 * IsShowNitroMax decides whether WMCar keeps its higher nitro cap.
 */
using UnityEngine;

public class RaceConst
{
	public static float GlobalSpeedRatio = 1.0f;
	public static float GloablAccelRatio = 1.0f;
	public static float BaseFieldOfView = 80.0f;

	/// <summary>
	/// WMCar.SetDriver chooses on this: screen and sensor modes keep an existing driver of the same
	/// type, while AutoMode, or any other value, always builds a new AutoDriver.
	/// </summary>
	public enum DriverMode{
		ScreenMode		= 0,
		SensorMode		= 1,
		AutoMode		= 2,
	}

	public enum RaceMode{
		Circuit = 0,	//环道
		TimeAttack,		//计时
		Impact,			//碰撞
		Drift,			//漂移
		Servival,		//生存
        Coin        //收集金币
	}

	public enum RoadDirection{
		Positive = 1,	//顺向
		Reverse =-1,	//逆向
	}
	/// <summary>
	/// The two ratios stay reciprocal. A ratio of 2 gives an accel ratio of 0.5, so scaled engine
	/// data doubles its top speed and halves accel100. A ratio of 0 makes the accel ratio positive
	/// infinity under float division.
	/// </summary>
	public static void SetGlobalSpeedRatio(float ratio)
	{
		GlobalSpeedRatio 		= ratio;
		GloablAccelRatio 		= 1/ratio;
	}
	/// <summary>
	/// Indexed by digit, so digit 7 maps to "num_speed_7". Any index must stay in 0..9.
	/// </summary>
	public static readonly string[] arrSpeedFont = new string[]{ "num_speed_0","num_speed_1","num_speed_2",
													"num_speed_3","num_speed_4","num_speed_5",
													"num_speed_6","num_speed_7","num_speed_8","num_speed_9"};

    public const bool ENABLE_COMBO_STEP = true;
    public const bool ENABLE_NITRO_FREE_TIME = true;

    //调试开关：跳过教程预览、慢速比赛、不显示触摸操作
    public static bool bDebug = false;
    public static bool bDebugSlowSpeed = false;
    public static bool bDebugWithOutTouch = false;
    //教程只教氮气（跳过操作方式选择）
    public static bool FIRST_NITRO = false;

    /// <summary>
    /// Multiply a km/h value by this to get m/s: 36 km/h × (1/3.6) = 10 m/s.
    /// </summary>
    public const float KMH2M_PER_SECOND = 1f / 3.6f;
    //漂移时车身最大偏转角度
    public const float MAX_ROTATION_ANGLE_DRIFT = 40f;

    /// <summary>
    /// The race tutorial runs on the first level (level id 0).
    /// </summary>
    public static bool IsTutorialLevel
    {
        get
        {
            return StoryModeManager.currentLevelId == 0;
        }
    }


    /// <summary>
    /// 地图坐标的长
    /// </summary>
    public const float ORIGIN_MAP_WIDTH = 960;
    /// <summary>
    /// 地图坐标的宽
    /// </summary>
    public const float ORIGIN_MAP_HEIGHT = 540;


    public const int MAX_GEAR_COUNT             = 8;
    public const int ROAD_TYPE_DOWN_SLOPE		= 3;		//下坡
    public const int ROAD_TYPE_RIGHT            = 0;  //右边
    public const int ROAD_TYPE_SINK             = 4; //塌方
    public const int ROAD_TYPE_OUTSIDE_CORNER			= 8;	//外弯
    public const int ROAD_TYPE_IINSIDE_CORNER         = 9; //内弯
    public const int ROAD_TYPE_INSIDE_CORNER			= 10;		//内弯
    public const int ROAD_TYPE_OBSCURE_CURVE          = 11;
    public const int ROAD_TYPE_BLOCKADE    			= 12;	//路障
    public const int ROAD_TYPE_CRITICAL               = 13; //危险
    public const int ROAD_TYPE_TUNNEL			        =14;	//隧道
    public const int ROAD_TYPE_ROAD_OF_WATER			= 15;	//水滩
    public const int ROAD_TYPE_END              = 16;               //终点标记
    public const int ROAD_TYPE_BEGIN			= 17;
    public const int ROAD_TYPE_RIGHT_OF_STONE			= 18;	//右石头



    public const int ROAD_TYPE_LEFT_OF_STONE			= 19;	//左石头
    public const int ROAD_TYPE_FINISH_ROAD            = 20;
    public const int ROAD_TYPE_STONE			= 21;	//动态道路石头



    public const int ROAD_TYPE_TIME_TIP              = 26; //时间标记
    public const int ROAD_TYPE_CIRCUIT          = 27;
    public const int ROAD_TYPE_MONEY                   = 28; //车道里面的小金钱奖励
    public const int ROAD_TYPE_RIGHT_ARROW			= 30;		//路面向前标示
    public const int ROAD_TYPE_QCROYDJJCLOLRWHROWCR = 31; //越道


    /// <summary>
    /// These two tags sit far above the sequential road types, at 2^11 and 2^16.
    /// </summary>
    public const int ROAD_TYPE_ANCHOR = 2048;
    public const int ROAD_TYPE_DELETE = 65536;



    //氮气槽值的位置类型
    public const int NITROL_TYPE_NORMAL = 0;
    //氮气槽值的位置类型
    public const int NITROL_TYPE_NEXT = 1;
    //氮气槽值的位置类型
    public const int NITROL_TYPE_GEARSHIFT = 2;

    public const float GEARSHIFT_NEED_NITROL_RATIO = 0.99f;

    public const float ORIGIN_SPEED_SHOW_UP = 3.0f;
    public const float ORIGIN_SPEED_SHOW_ACC = 13.0f;

    public const float FIRE_ONCE_NITROL_NEED = 1.5f;
    //seconds
    public const float FIRE_NITROL_AUTO_ADDNITROL_SPEED = 0.2f;

    public const float EFFECT_NITROL_EXPAND_MAX = 0.75f;
    public const float EFFECT_NITROL_EXPAND_NORMAL = 1.0f;

    public const float BACK_CAMERA_START_SPEED = 60;

    public const int MAX_LAP_COUNT = 3;
    public const float ORIGIN_SPEED_SHOW_DOWN = 5.0f;

    #region COUNTDOWN_SHAW_TIME
    //3 second
    public const float COUNTDOWN_VIEW_SHOW_ROUND_CAR = 3;
    //5 second
    public const float COUNTDOWN_AIM = 5;
    //10 second
    public const float COUNTDOWN_ON_BEGINE_CAR = 10;
    #endregion

    /// <summary>
    /// These ints are compared against levelConfig.raceMode.type and equal the Circuit and
    /// TimeAttack values of RaceMode.
    /// </summary>
    public const int RACE_MODE_CIRCUIT = 0;
    public const int RACE_MODE_TIME_ATTACK = 1;
    public const float DEFAULT_SPEED_RATIO = 1.0f;


    /// <summary>
    /// True for either of the two modes below; each read goes through RaceManager.levelConfig
    /// again.
    /// </summary>
    public static bool IsCircuitOrTimeAttack
    {
        get
        {
            return IsCircuit || IsTimeAttack;
        }
    }

    public static bool IsCircuit
    {
        get
        {
            return RaceManager.levelConfig.raceMode.type == RACE_MODE_CIRCUIT;
        }
    }

    public static bool IsTimeAttack
    {
        get
        {
            return RaceManager.levelConfig.raceMode.type == RACE_MODE_TIME_ATTACK;
        }
    }

    public static bool IsShowNitroMax
    {
        get
        {
            // The higher nitro cap applies in circuit races, or in any mode once
            // PainCarInfoManager reports the three-N2O unlock. When this is false,
            // WMCar.SetupNitrolFire lowers the car's cap to 1.
            return IsCircuit || PainCarInfoManager.IsThreeN2OUnlock();
        }
    }
}
