/*
 * Answers every platform request without a device, mostly by writing the call and its arguments to
 * the Unity console. Queries return fixed values: null for model, version name and config params,
 * empty strings for IMSI and phone number, 0 for both plugin IDs, false for the boolean queries,
 * and "editor" for both channel IDs. CopyText is the only method with a real effect: it puts the
 * text on the system clipboard. ShowTextEditor does nothing.
 */
using UnityEngine;
public class PlatformEditor : PlatformInterface
{
    public string GetModel()
    {
        return null;
    }
    public string GetVersionName()
    {
        return null;
    }
    /// <summary>
    /// Unlike GetModel and GetVersionName, these return empty strings rather than null, so callers
    /// that test only for null treat these values as present.
    /// </summary>
    public string GetIMSI()
    {
        return string.Empty;
    }
    public string GetPhoneNumber()
    {
        return string.Empty;
    }
    public void CopyText(string text)
    {
        // A temporary TextEditor is used only as a route to the clipboard. OnFocus selects the
        // whole content, so Copy has a selection to write. Without that step, nothing would be
        // selected and nothing would be copied.
        TextEditor textEditor = new TextEditor();
        textEditor.content = new GUIContent(text);
        textEditor.OnFocus();
        textEditor.Copy();
    }
    public void Comment()
    {
        Debug.Log("Comment");
    }
    public void CallPhone(string phone)
    {
        Debug.Log("CallPhone : " + phone);
    }
    public void ShowTextEditor(int id)
    {
    }
    public int Pay_GetPluginID()
    {
        return 0;
    }
    public int Pay_GetActivePluginID()
    {
        return 0;
    }
    public bool Pay_getSettingMoreGames()
    {
        Debug.Log("NeedShowMoreGames");
        return false;
    }
    public void Pay_ShowMoreGames()
    {
        Debug.Log("ShowMoreGames");
    }
    public bool Pay_Exit()
    {
        Debug.Log("Exit");
        return false;
    }
    public string Pay_GetUMengChannelID()
    {
        return "editor";
    }
    public string Pay_GetUMengMainChannelID()
    {
        return "editor";
    }
    /// <summary>
    /// No default values are declared here, so a call through a PlatformEditor-typed reference must
    /// pass all four arguments.
    /// </summary>
    public void Pay_Oder(string itemIndex, string currency, string payCode, string propId)
    {
        Debug.Log("NeedShowMoreGames");
    }
    public void UMeng_OnEvent(string eventId, string label)
    {
        Debug.Log("onEvent - eventId : " + eventId + "; label : " + label);
    }
    public void UMeng_ShowFeedBack()
    {
        Debug.Log("FeedBack");
    }
    public void UMeng_StartLevel(string level)
    {
        Debug.Log("StartLevel - level : " + level);
    }
    public void UMeng_FailLevel(string level)
    {
        Debug.Log("FailLevel - level : " + level);
    }
    public void UMeng_FinishLevel(string level)
    {
        Debug.Log("FinishLevel - level : " + level);
    }
    /// <summary>
    /// string.Concat formats the boxed doubles with the current culture. For example, money 1.5 can
    /// appear as "1,5" in the log on a machine whose culture uses a comma decimal separator.
    /// </summary>
    public void UMeng_Pay(double money, double coin, int source)
    {
        Debug.Log(string.Concat(new object[]
        {
            "Pay - money : ",
            money,
            "; coin : ",
            coin,
            "; source : ",
            source
        }));
    }
    public void UMeng_Pay(double money, string item, int number, double price, int source)
    {
        Debug.Log(string.Concat(new object[]
        {
            "Pay - money : ",
            money,
            "; item : ",
            item,
            "; number : ",
            number,
            "; price : ",
            price,
            "; source : ",
            source
        }));
    }
    public void UMeng_Buy(string item, int number, double price)
    {
        Debug.Log(string.Concat(new object[]
        {
            "Buy - item : ",
            item,
            "; number : ",
            number,
            "; price : ",
            price
        }));
    }
    public void UMeng_Use(string item, int number, double price)
    {
        Debug.Log(string.Concat(new object[]
        {
            "Use - item : ",
            item,
            "; number : ",
            number,
            "; price : ",
            price
        }));
    }
    public void UMeng_Bonus(string item, int num, double price, int trigger)
    {
        Debug.Log(string.Concat(new object[]
        {
            "Bonus - item : ",
            item,
            "; num : ",
            num,
            "; price : ",
            price,
            "; trigger : ",
            trigger
        }));
    }
    public void UMeng_FlushData()
    {
        Debug.Log("FlushData");
    }
    /// <summary>
    /// Returns null for every key, so callers must handle a missing value when running in the
    /// editor.
    /// </summary>
    public string UMeng_GetConfigParams(string key)
    {
        return null;
    }
}
