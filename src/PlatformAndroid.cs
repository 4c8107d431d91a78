/*
 * Forwards each platform request to a static method of one of three Java classes through Unity's
 * Android bridge and returns the Java result unchanged. Pay_ methods call the class held in
 * payManagerClass, the UMeng_ methods other than UMeng_ShowFeedBack call uMengClass, and the
 * device, clipboard, phone and text-input methods call pluginUtilsClass. Arguments are packed into
 * an object array in the Java method's parameter order. The bridge builds the Java signature from
 * the C# argument types, so the Java side must declare matching parameter types.
 */
using UnityEngine;
public class PlatformAndroid : PlatformInterface
{
    /// <summary>
    /// Static initializers run once, when the type is first used, so every PlatformAndroid instance
    /// shares these three class handles instead of looking the classes up on each call.
    /// </summary>
    private static AndroidJavaClass uMengClass = new AndroidJavaClass("com.om.umeng.UMeng");
    private static AndroidJavaClass pluginUtilsClass = new AndroidJavaClass("com.omp.utils.PluginUtils");
    private static AndroidJavaClass payManagerClass = new AndroidJavaClass("com.omp.common.PayManager");
    public string GetModel()
    {
        return pluginUtilsClass.CallStatic<string>("getModel", new object[0]);
    }
    public string GetVersionName()
    {
        return pluginUtilsClass.CallStatic<string>("getVersionName", new object[0]);
    }
    public string GetIMSI()
    {
        return pluginUtilsClass.CallStatic<string>("getIMSI", new object[0]);
    }
    public string GetPhoneNumber()
    {
        return pluginUtilsClass.CallStatic<string>("getPhoneNumber", new object[0]);
    }
    public void CopyText(string text)
    {
        pluginUtilsClass.CallStatic("copyText", new object[]
        {
            text
        });
    }
    public void CallPhone(string phone)
    {
        pluginUtilsClass.CallStatic("callPhone", new object[]
        {
            phone
        });
    }
    /// <summary>
    /// The id is boxed as a C# int, so the bridge looks for an inputDialog that takes a Java int
    /// parameter.
    /// </summary>
    public void ShowTextEditor(int id)
    {
        Debug.Log("ShowTextEditor ==============" + id);
        pluginUtilsClass.CallStatic("inputDialog", new object[]
        {
            id
        });
    }
    public void Comment()
    {
        Debug.Log("Not Implemented for Android");
    }
    public int Pay_GetPluginID()
    {
        return payManagerClass.CallStatic<int>("getPluginID", new object[0]);
    }
    public int Pay_GetActivePluginID()
    {
        return payManagerClass.CallStatic<int>("getActivePluginID", new object[0]);
    }
    /// <summary>
    /// The defaults apply only when the call is made through a PlatformAndroid-typed reference. C#
    /// takes default values from the static type at the call site, so a call through
    /// PlatformInterface uses that declaration's defaults, or none. Empty strings, not null, reach
    /// payUnity when arguments are left out.
    /// </summary>
    public void Pay_Oder(string itemIndex, string currency = "", string payCode = "", string propId = "")
    {
        payManagerClass.CallStatic("payUnity", new object[]
        {
            itemIndex,
            currency,
            payCode,
            propId
        });
    }
    public bool Pay_getSettingMoreGames()
    {
        return payManagerClass.CallStatic<bool>("getSettingMoreGames", new object[0]);
    }
    public void Pay_ShowMoreGames()
    {
        payManagerClass.CallStatic("showMoreGames", new object[0]);
    }
    /// <summary>
    /// The Java method's boolean is passed back as is. The editor version of this call always
    /// returns false.
    /// </summary>
    public bool Pay_Exit()
    {
        return payManagerClass.CallStatic<bool>("onApplicationExit", new object[0]);
    }
    public string Pay_GetUMengMainChannelID()
    {
        return payManagerClass.CallStatic<string>("getUMengMainChannelID", new object[0]);
    }
    public string Pay_GetUMengChannelID()
    {
        return payManagerClass.CallStatic<string>("getUMengChannelID", new object[0]);
    }
    public void UMeng_OnEvent(string eventId, string label)
    {
        uMengClass.CallStatic("onEvent", new object[]
        {
            eventId,
            label
        });
    }
    public void UMeng_ShowFeedBack()
    {
    }
    public void UMeng_StartLevel(string level)
    {
        uMengClass.CallStatic("startLevel", new object[]
        {
            level
        });
    }
    public void UMeng_FailLevel(string level)
    {
        uMengClass.CallStatic("failLevel", new object[]
        {
            level
        });
    }
    public void UMeng_FinishLevel(string level)
    {
        uMengClass.CallStatic("finishLevel", new object[]
        {
            level
        });
    }
    /// <summary>
    /// Both overloads call the Java method "pay". The bridge picks the Java overload from the
    /// argument types: this one sends (double, double, int), the next one sends (double, String,
    /// int, double, int).
    /// </summary>
    public void UMeng_Pay(double money, double coin, int source)
    {
        uMengClass.CallStatic("pay", new object[]
        {
            money,
            coin,
            source
        });
    }
    public void UMeng_Pay(double money, string item, int number, double price, int source)
    {
        uMengClass.CallStatic("pay", new object[]
        {
            money,
            item,
            number,
            price,
            source
        });
    }
    public void UMeng_Buy(string item, int number, double price)
    {
        uMengClass.CallStatic("buy", new object[]
        {
            item,
            number,
            price
        });
    }
    public void UMeng_Use(string item, int number, double price)
    {
        uMengClass.CallStatic("use", new object[]
        {
            item,
            number,
            price
        });
    }
    /// <summary>
    /// The argument order here (item, num, price, trigger) must match the Java bonus method
    /// exactly, because arguments are passed by position.
    /// </summary>
    public void UMeng_Bonus(string item, int num, double price, int trigger)
    {
        uMengClass.CallStatic("bonus", new object[]
        {
            item,
            num,
            price,
            trigger
        });
    }
    public void UMeng_FlushData()
    {
        uMengClass.CallStatic("flush", new object[0]);
    }
    /// <summary>
    /// The key is passed through unchanged, and whatever string the Java method returns comes back
    /// directly.
    /// </summary>
    public string UMeng_GetConfigParams(string key)
    {
        return uMengClass.CallStatic<string>("getConfigParams", new object[]
        {
            key
        });
    }
}
