/// <summary>
/// Fixed seven-day sign-in reward table. COUNT equals its length and is where ShowSignIn wraps the
/// streak back to day 0. Each entry's id matches its index, which SignInController uses to look up
/// the day. All seven entries have type "coin" and the "GoldCoinPack" icon, with amounts rising
/// from 4000 on day 0 to 20000 on day 6.
/// </summary>
public class DailyInfoData
{
    public const int DAILY_INFO_GOLDCOINPACK = 0;
    public const int DAILY_INFO_DIAMONDPACK = 1;
    public const int DAILY_INFO_ITEM_MAGNET = 2;
    public const int DAILY_INFO_ITEM_N2O = 3;
    public const int DAILY_INFO_ITEM_DASH = 4;
    public const int DAILY_INFO_ITEM_MIXEDPACK = 5;
    public const int DAILY_INFO_CAR = 6;
    public const int COUNT = 7;
    public static readonly DailyInfo[] DailyInfos = new DailyInfo[] { 
                                                     new DailyInfo(DAILY_INFO_GOLDCOINPACK, "coin", "GoldCoinPack", 5, 4000),
                                                     new DailyInfo(DAILY_INFO_DIAMONDPACK, "coin", "GoldCoinPack", 5, 6000),
                                                     new DailyInfo(DAILY_INFO_ITEM_MAGNET, "coin", "GoldCoinPack", 5, 8000),
                                                     new DailyInfo(DAILY_INFO_ITEM_N2O, "coin", "GoldCoinPack", 5, 10000),
                                                     new DailyInfo(DAILY_INFO_ITEM_DASH, "coin", "GoldCoinPack", 5, 12000),
                                                     new DailyInfo(DAILY_INFO_ITEM_MIXEDPACK, "coin", "GoldCoinPack", 5, 14000), 
                                                     new DailyInfo(DAILY_INFO_CAR, "coin", "GoldCoinPack", 5, 20000)
                                                    };
}
