/*
 * Holds global game constants and enums, plus two static formulas: one rates car performance, the
 * other divides a drift value by a baseline read from a piecewise-linear table.
 */
using UnityEngine;

/// <summary>
/// 游戏全局数据类
/// </summary>
public class GameData
{   
	public const bool DEBUG_MODE = false;

	public const int INIT_COUNT_COIN = 0;

	public const int INIT_COUNT_DIAMOND = 0;

	public const int INIT_COUNT_MAGNET = 1;

	public const int INIT_COUNT_N2O = 1;

	//登陆的同时免费拥有医药包一个
	public const int LOGIN_EMERGENCY_KIT = 1;

	//诅咒/祝福期望值
	public const int CURSE_OR_BLESSED_COIN = 300;
	
	//竞速比赛获胜奖励(红宝石)
	public const int RACE_WIN_REWARD_DIAMOND = 10;
	
	//宝石探索失败扣除钻石个数
	public const int PORTABLE_FAILED_DIAMOND_PUNISH = 100;

	//自动恢复氮气最长时间(秒)
	public const int GAS_RECOVER_MAX_TIME = 7200;

	//购买氮气钻石单价
	public const int GAS_DIAMOND_PRICE = 20;

	//购买氮气金币单价
	public const int GAS_COIN_PRICE = 1;

	public const float BASE_MULTIPLIER = 1f;

	public const float UNBEATEN_DURATION = 3f;

	public const int THRESHOLD_PERCENT = 70;

	public const int DOUBLE_FACTOR = 2;

	//亲密度
	public static float AMIDITY = 300f;

	//亲密度加成一
	public static float AMIDITY_BONUS_ONE = 4.5f;

	//亲密度加成二
	public static float AMIDITY_BONUS_TWO = 6.5f;

	//动态难度等级调整水平
	public static float DIF_ADJUST_READY = 4;

	//做好充足准备
	public static float DIF_ADJUST_READY_AMIDITY = 100;
	
	//判断为系统阅读率偏低的水平
	public static int DIF_ADJUST_READLY = 3;

	//车辆评分等级
	public static string[] CarScoreLevel = new string[]{"C","B","A","S"};

	//车辆属性条满值(最快车辆满级车速；稳定性条按8减稳定性绘制)
	public const float MAX_SPEED = 280f;
	public const int MAX_STABILITY = 8;

	//道具图片名称前缀
	public static string ITEM_IMG_PREFIX = "item_";

	//加速比基准线
	private static readonly float[,] ACCEL_RATIO_BASE_LINE = new float[,]{
		{ 20, 105 },
		{ 25, 65 },
		{ 30, 45 },
		{ 35, 35 }
	};

	/// <summary>
	/// Weighted sum of four stats, each divided by a reference value, then scaled by 1000 and
	/// rounded. For example, maxSpeed 420, accelTime 37, driftRatio 80 and gearCount 2 give
	/// (0.33+0.53+0.05+0.09)*1000 = 1000. gearCount / 2f is float division, so odd counts keep
	/// their half.
	/// </summary>
	public static int GetCarPerformanceScore(float maxSpeed, float accelTime, float driftRatio, int gearCount)
	{
		return Mathf.RoundToInt((maxSpeed / 420f * 0.33f + accelTime / 37f * 0.53f + driftRatio / 80f * 0.05f + gearCount / 2f * 0.09f) * 1000f);
	}

	/// <summary>
	/// Looks up a base in ACCEL_RATIO_BASE_LINE, whose rows pair a drift value with a base, and
	/// returns driftValue divided by that base. Below 20 the base is 105, above 35 it is 35, and in
	/// between it is interpolated. For example, 22.5 lies halfway between 20 and 25, so base =
	/// Lerp(105, 65, 0.5) = 85 and the result is 22.5 / 85 ≈ 0.265.
	/// </summary>
	public static float AccelRatioBase(float driftValue)
	{
		float accelBase = 0f;
		if (driftValue <= GameData.ACCEL_RATIO_BASE_LINE[0, 0])
		{
			accelBase = GameData.ACCEL_RATIO_BASE_LINE[0, 1];
		}
		else if (driftValue >= GameData.ACCEL_RATIO_BASE_LINE[3, 0])
		{
			accelBase = GameData.ACCEL_RATIO_BASE_LINE[3, 1];
		}
		else
		{
			// Stops at the first row whose drift value reaches driftValue, so the table must stay
			// sorted ascending in its first column.
			for (int i = 1; i < 4; i++)
			{
				if (driftValue <= GameData.ACCEL_RATIO_BASE_LINE[i, 0])
				{
					accelBase = Mathf.Lerp(GameData.ACCEL_RATIO_BASE_LINE[i - 1, 1], GameData.ACCEL_RATIO_BASE_LINE[i, 1], (driftValue - GameData.ACCEL_RATIO_BASE_LINE[i - 1, 0]) / (GameData.ACCEL_RATIO_BASE_LINE[i, 0] - GameData.ACCEL_RATIO_BASE_LINE[i - 1, 0]));
					break;
				}
			}
		}
		
		Debug.Log("AccelRatioBase:" + driftValue + " => " + accelBase);
		
		return driftValue / accelBase;
	}

	public static float GetDriftPowerFromClass(string driftClass)
	{
		return 20f;
	}


	/// <summary>
	/// 货币类型枚举
	/// </summary>
	public enum CurrencyTypeEnum
	{
		RMB = 0,	//人民币
		DIA = 1,	//钻石
		COI = 2		//金币
	}

	/// <summary>
	/// 道具图片枚举
	/// </summary>
	public enum ItemImgEnum
	{
		item_diamond = 0,
		item_coin = 1,
		item_gas = 2,
		item_CAR_ = 3,
		item_n2o = 4,
		item_dash = 5,
		item_magnet = 6,
		item_cross = 7
	}

	/// <summary>
	/// 道具类型
	/// </summary>
	public enum ItemTypeEnum
	{
		diamond = 0,
		coin = 1,
		gas = 2,
		car = 3,
		n2o = 4,
		dash = 5,
		magnet = 6,
		upgrade = 7,
		paint = 8,
		gift = 9,
		level = 10,
		treasure = 11,
		play = 12,
		repair = 13
	}
}
