/*
 * Receives the platform's payment callback text and turns it into a single call to
 * Payment.PayResult. onPayResult closes open loading dialogs and splits an optional '#' suffix off
 * the text. It then asks Payment.curPlugin to judge the suffix, records analytics events through
 * UMengConstant, and marks the player as charged on a first success.
 */
using UnityEngine;

public class PayResult : MonoBehaviour
{
    /// <summary>
    /// Plugins return these as ints from HandleFailedCode, and the value reaches the
    /// PayResultDelegate unchanged.
    /// </summary>
    public enum FailCodeEnum
    {
        NULL = -1000,//本客户端定义
        LACK_COIN = -100,//本客户端定义
        LACK_DIAMOND = -101,//本客户端定义

        Cancelled = 10,
        ChannelError = 20,
        SMSSendError = 30,
        DeviceError = 40,
        NetworkError = 50,
        BusinessError = 60,
        ApplicationError = 70,

        Other = 90,
    }
    /// <summary>
    /// The whole text is the code, e.g. "success" or "success#104"; anything not starting with
    /// Payment.RESULT_SUCCESS is handled as a failure.
    /// </summary>
    public void onPayResult(string  code)
    {
        // Loading dialogs are closed first, so they go away on success and failure alike.
        GameObject[] lstLoading = GameObject.FindGameObjectsWithTag("DialogLoading");
        foreach(GameObject obh in lstLoading)
        {
            obh.GetComponent<DialogLoadingController>().Close();
        }
        bool succ = false;
        int failedCode = (int)FailCodeEnum.Other;
        if (code.StartsWith(Payment.RESULT_SUCCESS))
        {
            bool isSucc = true;
            if (code.Contains("#"))//成功有时是带参数的
            {
                // Everything after the first '#' is passed on, so "success#104" yields "104".
                string successCode = code.Substring(code.IndexOf('#') + 1);
                isSucc = Payment.curPlugin.HandleSuccessCode(successCode);

            }
            // When Constant.IS_EXIST_PAY is false, no revenue events are sent, though the charged
            // flag below is still set.
            isSucc = isSucc && Constant.IS_EXIST_PAY;
            if (isSucc)
            {
               
                BuyInfo buyInfo = BuyInfoModel.GetInfo(Payment.curBuyID);
                UMengConstant.Pay(buyInfo.Value, buyInfo.Value*10*300);
                UMengConstant.OnEvent("Pay", string.Format("Goods_{0}_OK_{1}", Utils.FormatDoubleDigit(Payment.curBuyPoint), Payment.curPayWayStr));
                // These events are sent only while IsCharged is -1; GameSettings.Charged() then
                // runs, so they fire once.
                if (GameSettings.IsCharged == -1)
                {
                    UMengConstant.OnEvent("Buy", string.Format("Goods_{0}_Buy_{1}", Utils.FormatDoubleDigit(Payment.curBuyPoint), Utils.FormatDoubleDigit(GameSettings.playTimeAfterGameInited)));
                    UMengConstant.OnEvent("Visit", "Buy");
                    GameSettings.Charged();
                }
                if (!Payment.autoPay)
                {
                    BuyInfo info = Payment.lackInfo;
                    if (info != null)
                    {
                        UMengConstant.OnEvent("Lack", string.Format("{0}_Success", info.GoodsId));
                    }
                }

            }
            else
            {
                if (GameSettings.IsCharged == -1)
                {
                    GameSettings.Charged();
                }
            }

            succ = true;
        }
        else
        {
            succ = false;


            // A failure without '#' keeps failedCode at Other (90).
            if (code.Contains("#"))
            {
                string failedCodeStr =code.Substring(code.IndexOf('#') + 1);

                if (Payment.curPayWay == (int)Payment.PayWayEnum.ANDROID_MM)
                {
                    // For the MM pay way only, the raw code is also parsed to an int and passed to
                    // Utils.FormatDigit with a {0:D4} pattern.
                    UMengConstant.OnEvent("MMPayFail", string.Format("Goods_{0}_{1}_{2}", Utils.FormatDoubleDigit(Payment.curBuyPoint), Utils.FormatDigit(int.Parse(failedCodeStr), "{0:D4}"), Payment.curPayWayStr));
                }

                failedCode = Payment.curPlugin.HandleFailedCode(failedCodeStr);
                Debug.Log("code : " + failedCodeStr + "; failedCode : " + failedCode);

            }
            UMengConstant.OnEvent("Pay", string.Format("Goods_{0}_Failed{1}_{2}", Utils.FormatDoubleDigit(Payment.curBuyPoint), Utils.FormatDoubleDigit(failedCode), Payment.curPayWayStr));
            
            if (!Payment.autoPay)
            {
                BuyInfo info = Payment.lackInfo;
                if (info != null)
                {
                    UMengConstant.OnEvent("Lack", string.Format("{0}_Failed", info.GoodsId));
                }
            }

        }
        // This is always the last step, so the caller's delegate runs after the analytics events
        // on both paths.
        Payment.PayResult(succ, failedCode);
    }
}
