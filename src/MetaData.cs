/*
 * Static configuration arrays for upgrade costs, reward countdowns and race-win diamond rewards;
 * LoadDatas only sets its one-time flag, so repeated calls change nothing.
 */
using UnityEngine;

/// <summary>
/// 配置数据类
/// </summary>
public class MetaData
{
	public static int[] UpgradeActionCost = new int[]{20000, 50000, 100000, 200000};

	//领奖倒计时设置
	public static int[] CollectCountDown = new int[]{0, 8, 6};
	
	//主线竞速难度单人匹配模式胜利红宝石奖励
	public static int[] RaceWinRewardDiamond = new int[]{2, 4, 6, 20};

	//数据是否已加载
	private static bool isLoaded = false;

	//获取配置数据
	public static void LoadDatas()
	{
		if  (!isLoaded)
		{
			isLoaded = true;
		}
	}

	public static void UnlockAllLevels()
	{
	}
}
