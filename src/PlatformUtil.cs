/*
 * Static facade over one PlatformInterface instance: most methods forward to it directly, while a
 * few add fallbacks or parse remote config values. Device data, clipboard, more-games and exit
 * calls, analytics events and channel ids all go through the same lazily created object. The
 * switch helpers read config strings through UMengConstant.GetConfigParams and turn them into
 * booleans or a date.
 */
using System;
public class PlatformUtil
{
    private static PlatformInterface platformInterface;
    public static PlatformInterface platform
    {
        get
        {
            // The instance is created on first access and reused; this getter only ever builds
            // PlatformAndroid.
            if (platformInterface == null)
                platformInterface = new PlatformAndroid();
            return platformInterface;
        }
    }
    public static string GetModel()
    {
        return platform.GetModel();
    }
    public static string GetVersionName()
    {

        string name = platform.GetVersionName();
        // A null or empty name from the platform falls back to "1.0.00".
        if (!string.IsNullOrEmpty(name))
            return name;
        return "1.0.00";
    }
    public static string GetIMSI()
    {
        return platform.GetIMSI();
    }
    public static void CopyText(string text)//复制到剪切板
    {
        platform.CopyText(text);
    }
    public static void Comment()//弹出评论界面
    {
        platform.Comment();
    }
    public static void CallPhone(string phoneNum)
    {
        platform.CallPhone(phoneNum);
    }






    public static bool NeedShowMoreGames()
    {
              return platform.Pay_getSettingMoreGames();
    }
    public static void ShowMoreGames()
    {
        platform.Pay_ShowMoreGames();
    }
    public static bool ExitExtra()
    {
        return platform.Pay_Exit();
    }

    public static void OnEvent(string eventID, string label)
    {
        platform.UMeng_OnEvent(eventID, label);
    }

    public static void ShowFeedBack()
    {
        platform.UMeng_ShowFeedBack();
    }
    public static void StartLevel(string level)
    {
        platform.UMeng_StartLevel(level);
    }
    public static void FailLevel(string level)
    {
        platform.UMeng_FailLevel(level);
    }
    public static void FinishLevel(string level)
    {
        platform.UMeng_FinishLevel(level);
    }
    public static void Pay(double resourceNum, double virtualMoneyAmount)
    {
        // Both Pay overloads add the current pay way, read fresh from the platform, as the last
        // argument.
        platform.UMeng_Pay(resourceNum, virtualMoneyAmount, Payment.curPayWay);
    }
    public static void Pay(double money, string item, int number, double price)
    {
        platform.UMeng_Pay(money, item, number, price, Payment.curPayWay);
    }
    public static void Buy(string item, int amount, double price)
    {
        platform.UMeng_Buy(item, amount, price);
    }
    public static void Use(string item, int amount, double price)
    {
        platform.UMeng_Use(item, amount, price);
    }
    public static void Bonus(string type, int currency, double virtualCurrencyAmount, int relation)
    {
        platform.UMeng_Bonus(type, currency, virtualCurrencyAmount, relation);
    }
    public static void Resume()
    {
    }
    public static void Pause()
    {
    }

    public static void FlushData()
    {
        platform.UMeng_FlushData();
    }

    /// <summary>
    /// 获取友盟的参数
    /// </summary>
    /// <param name="key"></param>
    /// <param name="hascontrolMainchannalID">是否加控制参数，一般走到这里的，都是针对主渠道不为空获取的，默认是非空的，为空的话，传false</param>
    /// <returns></returns>
    public static string GetConfigParams(string key, bool hascontrolMainchannalID)
    {
        if (hascontrolMainchannalID)
        {
            // With the flag set, the main channel id is appended after '#', so key "k" with main
            // id "c" becomes "k#c".
            key = key + '#' + platform.Pay_GetUMengMainChannelID();
        }
        return platform.UMeng_GetConfigParams(key);
    }
    public static string GetChannelId()
    {
        return platform.Pay_GetUMengChannelID();
    }
    public static string GetMainChannelId()
    {
        return platform.Pay_GetUMengMainChannelID();
    }



    /// <summary>
    /// Payment.curPayWay calls this on every read, so the active plugin id is never cached here.
    /// </summary>
    public static int GetPayWay()
    {
        return platform.Pay_GetActivePluginID();
    }

    public static string GetDefaultHeroName()
    {
        string model = PlatformUtil.GetModel();
        if (!string.IsNullOrEmpty(model))
        {
            // Names longer than eight characters keep their first six plus "..", e.g. "ABCDEFGHI"
            // becomes "ABCDEF.."; eight or fewer are returned unchanged, and null or empty gives
            // "Hero".
            if (model.Length > 8)
                return model.Substring(0, 6) + "..";
            else
                return model;
        }
        else
            return "Hero";
    }

    public static string GetPhoneModel()
    {
        string model = PlatformUtil.GetModel();

        if (!string.IsNullOrEmpty(model))
            return model;
        else
            return "unknown";
    }


    /// <summary>
    /// 服务器保护
    /// </summary>
    /// <returns></returns>
    public static bool NeedVerifyMono2()
    {
        // The default is true, so a missing value turns protection on and an unrecognised one
        // turns it off.
        string str = UMengConstant.GetConfigParams("switch_protect", false);
        return UMengConstantHandle(str, true);
    }

    /// <summary>
    /// 开场动画
    /// </summary>
    /// <returns></returns>
    public static bool NeedShowGiftStart()
    {
        // The default is false: a missing value means off, and an unrecognised value means on.
        string str = UMengConstant.GetConfigParams("switch_gift_start", false);
        return UMengConstantHandle(str, false);
    }



    /// <summary>
    /// Spaces are removed and case is ignored, so " On " gives true and "OFF" gives false; null or
    /// empty returns defaultValue, and any other text returns its opposite, e.g. "yes" with default
    /// true gives false.
    /// </summary>
    private static bool UMengConstantHandle(string str, bool defaultValue)
    {
        if (string.IsNullOrEmpty(str))
        {
            return defaultValue;
        }
        else
        {
            str = str.Replace(" ", "").ToLower();
            if (str.Equals("on"))
            {
                
                return true;
            }
            else if (str.Equals("off"))
            {
                return false;
            }
            else
            {
                return !defaultValue;
            }
        }
    }


    /// <summary>
    /// 获取demo结束时间
    /// </summary>
    /// <returns></returns>
    public static DateTime? GetOnlineDemoTime()
    {
        // Expects year, month and day as integers joined by '_', read with the main channel id
        // appended to the key.
        string str = UMengConstant.GetConfigParams("switch_demo", true);
        if (!string.IsNullOrEmpty(str))
        {
            string[] strs = str.Split('_');
            int year = 0;
            int month = 0;
            int day = 0;
            // Fewer than three parts make strs[1] or strs[2] throw IndexOutOfRangeException, and a
            // part that is not a number throws FormatException; both are caught and give null. Any
            // parts after the third are ignored.
            try
            {
                year = int.Parse(strs[0]);
                month = int.Parse(strs[1]);
                day = int.Parse(strs[2]);
            }
            catch (Exception)
            {
                return null;
            }
            return new DateTime(year, month, day);
        }
        else
        {
            return null;
        }
    }



    /// <summary>
    /// 如果是UC则返回true
    /// </summary>
    /// <returns></returns>
    public static bool IsUCChannel() 
    {
        // Only main ids starting with "MM_" are compared, each by exact, case-sensitive equality
        // with an entry of UC_CHANNEL_IDS.
        string mainID = PlatformUtil.GetMainChannelId();
        if (mainID.StartsWith("MM_"))
        {
            foreach (string item in PlatformConstant.UC_CHANNEL_IDS)
            {
                if (mainID.Equals(item))
                {
                    return true;
                } 
            }

        }
        return false;
    }


}
