/*
 * Keeps running totals of coin, diamond and RMB spending in static fields mirrored into
 * PlayerPrefs, and records a daily-benefit unlock date once the RMB total reaches 30. Init loads
 * the totals. Consumption adds to one total, writes it back and then checks the unlock threshold.
 * Daily-benefit state lives only in two PlayerPrefs strings, the unlock date and the last obtain
 * date. Both are written as DateTime.Now.Date.ToString(), and a missing key reads as "0".
 * ObtainDailyBenefit stamps today's date, adds 1000 coin and 20 diamond through GameSettings, and
 * then calls back.
 */
using System;

public class ConsumptionManager
{
    /// <summary>
    /// Key prefix: each currency key appends the enum name, so the coin total is stored under
    /// "TagConsumptionedCOI".
    /// </summary>
    private const string TAG_CONSUMPTIONED = "TagConsumptioned";

    private const string TAG_DAILY_BENEFIT_UNLOCK_TIME = "TagDailyBenefitUnlockTime";
    private const string TAG_DAILY_BENEFIT_LAST_OBTAIN_TIME = "TagDailyBenefitLastObtainTime";

    /// <summary>
    /// These stay zero until Init runs. If Consumption is called first, it starts from 0 and its
    /// SetInt replaces the stored total.
    /// </summary>
    private static int _countDiamond;
    private static int _countCoin;
    private static int _countRMB;

    public static void Init()
    {
        _countCoin = UnityEngine.PlayerPrefs.GetInt(TAG_CONSUMPTIONED + GameData.CurrencyTypeEnum.COI.ToString(), 0);
        _countDiamond = UnityEngine.PlayerPrefs.GetInt(TAG_CONSUMPTIONED + GameData.CurrencyTypeEnum.DIA.ToString(), 0);
        _countRMB = UnityEngine.PlayerPrefs.GetInt(TAG_CONSUMPTIONED + GameData.CurrencyTypeEnum.RMB.ToString(), 0);

        UnityEngine.Debug.Log("Consumption DIA : " + _countDiamond + " , COI : " + _countCoin + " , RMB : " + _countRMB);
        UnityEngine.Debug.Log("TagDailyBenefitLastObtainTime : " + UnityEngine.PlayerPrefs.GetString(TAG_DAILY_BENEFIT_LAST_OBTAIN_TIME, "0"));
        UnityEngine.Debug.Log("TagDailyBenefitUnlockTime : " + UnityEngine.PlayerPrefs.GetString(TAG_DAILY_BENEFIT_UNLOCK_TIME, "0"));
    }

    public static void Consumption(GameData.CurrencyTypeEnum costType, int costValue)
    {
        // Any other currency value changes no total, but it still reaches the unlock check and the
        // logging below. costValue is added as given, so a negative value lowers the total.
        switch (costType)
        {
            case GameData.CurrencyTypeEnum.COI:
                _countCoin += costValue;
                UnityEngine.PlayerPrefs.SetInt(TAG_CONSUMPTIONED + GameData.CurrencyTypeEnum.COI.ToString(), _countCoin);
                break;
            case GameData.CurrencyTypeEnum.RMB:
                _countRMB += costValue;
                UnityEngine.PlayerPrefs.SetInt(TAG_CONSUMPTIONED + GameData.CurrencyTypeEnum.RMB.ToString(), _countRMB);
                break;
            case GameData.CurrencyTypeEnum.DIA:
                _countDiamond += costValue;
                UnityEngine.PlayerPrefs.SetInt(TAG_CONSUMPTIONED + GameData.CurrencyTypeEnum.DIA.ToString(), _countDiamond);
                break;
        }

        // Example: the RMB total is 25 and a spend of 6 brings it to 31, so the unlock date is
        // written. Later calls see IsDailyBenefitUnlocked as true, so the first unlock date is
        // kept.
        if (_countRMB >= 30 && !IsDailyBenefitUnlocked())
        {
            // Only the local date part is stored. It goes through culture-dependent ToString,
            // which is the same expression IsDailyBenefitObtainedToday compares against.
            UnityEngine.PlayerPrefs.SetString(TAG_DAILY_BENEFIT_UNLOCK_TIME, DateTime.Now.Date.ToString());
        }

        UnityEngine.Debug.Log("Consumption DIA : " + _countDiamond + " , COI : " + _countCoin + " , RMB : " + _countRMB);
        UnityEngine.Debug.Log("TagDailyBenefitLastObtainTime : " + UnityEngine.PlayerPrefs.GetString(TAG_DAILY_BENEFIT_LAST_OBTAIN_TIME, "0"));
        UnityEngine.Debug.Log("TagDailyBenefitUnlockTime : " + UnityEngine.PlayerPrefs.GetString(TAG_DAILY_BENEFIT_UNLOCK_TIME, "0"));
    }

    public static int CountDiamond
    {
        get { return _countDiamond; }
    }

    public static int CountCoin
    {
        get { return _countCoin; }
    }

    public static int CountRMB
    {
        get { return _countRMB; }
    }

    /// <summary>
    /// 获取每日的福利是否解锁
    /// </summary>
    public static bool IsDailyBenefitUnlocked()
    {
        // Any stored value other than "0" counts as unlocked.
        return (UnityEngine.PlayerPrefs.GetString(TAG_DAILY_BENEFIT_UNLOCK_TIME, "0").Equals("0") ? false : true);
    }

    public static string GetDailyBenefitUnlockDate()
    {
        // Returns null instead of the "0" placeholder when no unlock date exists.
        string dailyBenefitUnlockDate = UnityEngine.PlayerPrefs.GetString(TAG_DAILY_BENEFIT_UNLOCK_TIME, "0");
        if (dailyBenefitUnlockDate.Equals("0"))
        {
            return null;
        }
        return dailyBenefitUnlockDate;
    }

    /// <summary>
    /// 获取每日的福利是否已经领取过
    /// </summary>
    public static bool IsDailyBenefitObtainedToday()
    {
        // True only while the stored string equals today's date string, so it turns false once the
        // local date changes. It does not look at the unlock state.
        return UnityEngine.PlayerPrefs.GetString(TAG_DAILY_BENEFIT_LAST_OBTAIN_TIME, "0").Equals(DateTime.Now.Date.ToString());
    }

    public static void ObtainDailyBenefit(UIEventListener.VoidDelegate callback)
    {
        // Neither the unlock state nor today's claim is checked here. The date is stamped before
        // the coins and diamonds are added.
        UnityEngine.PlayerPrefs.SetString(TAG_DAILY_BENEFIT_LAST_OBTAIN_TIME, DateTime.Now.Date.ToString());
        GameSettings.AddCountCoin(1000);
        GameSettings.AddCountDiamond(20);
        callback(null);
    }
}
