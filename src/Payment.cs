/*
 * Static entry point for purchases. Pay stores the current buy id, pay point, lack info and result
 * delegate, then starts the order through the plugin for the active pay way. The platform callback
 * reaches PayResult.onPayResult, which calls PayResult here to hand the outcome to the stored
 * delegate. Only one purchase can be pending at a time; a stored delegate marks it.
 */
using System;
public class Payment
{
    /// <summary>
    /// GetPayPluginByID compares these values with PlatformUtil.GetPayWay(); curPayWayStr prints
    /// them in decimal, e.g. ANDROID_QIHOO as "32".
    /// </summary>
    public enum PayWayEnum
    {
        ANDROID_FREE = 0,
        ANDROID_MM = 0x01,
        ANDROID_CU = 0x02,
        ANDROID_CT = 0x04,
        ANDROID_CM = 0x08,
        ANDROID_ZYF = 0x10,
        ANDROID_QIHOO = 0x20,
        IOS_APPSTORE = 0x1000//此平台只有appstore支付
    }

    public delegate void PayResultDelegate(bool isSuccess, int failedCode);

    /// <summary>
    /// PayResult.onPayResult tests for this prefix to tell success text from failure text.
    /// </summary>
    public const string RESULT_SUCCESS = "success";
    

    private static int payWay = -1;//current payway
    private static AbstractPayPlugin currentPlugin = null;//当前计费插件
    private static BuyInfo currentBuyInfo = null;//当前购买物品信息

    #region 缓冲
    /// <summary>
    /// Pay writes these, and the properties below read them back while the result is processed.
    /// </summary>
    private static int currentBuyID = 0;
    private static int currentBuyPoint = 0;
    private static PayResultDelegate currentPayResultDelegated = null;
    #endregion

    private static bool currentAutoPay = true;
    public static bool autoPay
    {
        get
        {
            return currentAutoPay;
        }
    }
    public static BuyInfo lackInfo
    {
        get
        {
            return currentBuyInfo;
        }
    }
    public static int curBuyID
    {
        get
        {
            return currentBuyID;
        }
    }
    public static int curBuyPoint
    {
        get
        {
            return currentBuyPoint;
        }
    }
    public static PayResultDelegate curReultDelegate
    {
        get
        {
            return currentPayResultDelegated;
        }
    }
    /// <summary>
    /// Asks the platform on every read; the private payWay field is only overwritten, never read in
    /// place of the call.
    /// </summary>
    public static int curPayWay
    {
        get
        {
            payWay = PlatformUtil.GetPayWay();
            return payWay;
        }
    }
    public static string curPayWayStr
    {
        get
        {
            // D2 pads to at least two digits: 1 gives "01", and 0x1000 gives "4096".
            return String.Format("{0:D2}", curPayWay);
        }
    }
    public static AbstractPayPlugin curPlugin
    {
        get
        {
            // The plugin is chosen once, on first use, from the pay way at that moment, and is
            // then kept for the rest of the run.
            if (currentPlugin == null)
                currentPlugin = GetPayPluginByID(curPayWay);
            return currentPlugin;
        }
    }
    private static AbstractPayPlugin GetPayPluginByID(int id)
    {
        
        switch (id)
        {
            case (int)PayWayEnum.ANDROID_FREE:
                UnityEngine.Debug.Log("====================: + PayWayEnum.ANDROID_FREE");
                return new PayAnd_FREE();
            case (int)PayWayEnum.ANDROID_MM:
                UnityEngine.Debug.Log("====================: + PayWayEnum.ANDROID_MM");
                return new PayAnd_MM();
            case (int)PayWayEnum.ANDROID_CU:
                UnityEngine.Debug.Log("====================: + PayWayEnum.ANDROID_CU");
                return new PayAnd_CU();
            case (int)PayWayEnum.ANDROID_CT:
                UnityEngine.Debug.Log("====================: + PayWayEnum.ANDROID_CT");
                return new PayAnd_CT();
            case (int)PayWayEnum.ANDROID_CM:
                UnityEngine.Debug.Log("====================: + PayWayEnum.ANDROID_CM");
                return new PayAnd_CM();
            case (int)PayWayEnum.IOS_APPSTORE:
                UnityEngine.Debug.Log("====================: + PayWayEnum.IOS_APPSTORE");
                return new PayIOS_Appstore();
            case (int)PayWayEnum.ANDROID_QIHOO:
                UnityEngine.Debug.Log("====================: + PayWayEnum.ANDROID_QIHOO");
                return new PayAnd_QIHOO();
            // Any id without a case above gets Pay_Editor.
            default:
                UnityEngine.Debug.Log("====================: + PayWayEnum.Pay_Editor");
                return new Pay_Editor();
        }
    }






    public static bool IsChinaTelecom()
    {
        return curPayWay == ((int)PayWayEnum.ANDROID_CT);
    }
    public static void Pay(bool isAutoPay,BuyInfo info, int buyPoint,PayResultDelegate resultDelegate, int? coinNum)
    {
        // A pending purchase makes the new request fail at once with Cancelled, leaving the
        // pending state untouched.
        if (currentPayResultDelegated!=null)
        {
            resultDelegate.Invoke(false, (int)global::PayResult.FailCodeEnum.Cancelled);
            return;
        }
        currentAutoPay = isAutoPay;
        currentBuyInfo = info;
        currentBuyID = buyPoint;
        // buyPoint is a buy id, and the stored pay point is looked up from it, e.g. buy id 69
        // gives pay point 8.
        currentBuyPoint = PaymentSettings.GetPayPointFromBuyID(buyPoint);
        UnityEngine.Debug.Log("PayMent.pay current paypoint:"+buyPoint+" => "+currentBuyPoint);
        // The delegate is stored before any plugin runs because Pay_Editor completes synchronously
        // through SendMessage and calls back into PayResult at once.
        currentPayResultDelegated = resultDelegate;
        
        if (Constant.IS_EXIST_PAY)
        {
            curPlugin.Pay(currentBuyPoint);
        }
        else
        {//实在是没办法，因为Android Demo的EditorPay不能用,所以又弄了个回调
            new Pay_Editor().Pay(currentBuyPoint);
        }
    }

    public static void PayResult(bool isSucceed, int failCode)
    {
        // The delegate is cleared before it is invoked, so the handler may start another purchase
        // without being rejected as pending.
        PayResultDelegate handle = currentPayResultDelegated;
        currentPayResultDelegated = null;
        handle(isSucceed,failCode);
    }


    /// <summary>
    /// These four only forward to curPlugin, so calling any of them first also fixes which plugin
    /// is used.
    /// </summary>
    public static bool NeedShowConfirmDialog()
    {
        return curPlugin.ShowConfirmDialog();
    }
    public static bool NeedShowConfirmDialog4ItemLack2Pay()
    {
        return curPlugin.ShowConfirmDialog4ItemLack2Pay();
    }
    public static bool NeedShowPayLoading()
    {
        return curPlugin.ShowPayLoading();
    }
    public static bool AutoPayAfterCharge()
    {
        return curPlugin.AutoPayAfterCharge();
    }
}
