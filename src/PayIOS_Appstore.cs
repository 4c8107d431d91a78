/*
 * Payment plugin for the iOS App Store pay way: buys the iosappStoreID product for the pay point
 * and translates the store's numeric failure codes through ErrorCodeEnum into PayResult
 * categories.
 */
using UnityEngine;
using System;


public class PayIOS_Appstore : AbstractPayPlugin
{
    /// <summary>
    /// These are the numeric failure codes as they arrive after '#'; HandleFailedCode compares the
    /// parsed number against these values.
    /// </summary>
    public enum ErrorCodeEnum
    {
        Unknown = 0,
        ClientInvalid = 1,
        PaymentCancelled = 2,
        PaymentInvalid = 3,
        PaymentNotAllowed = 4,
        StoreProductNotAvailable = 5
    }
    public override void Pay(int payPoint)
    {
        Debug.Log("Current pay point: "+payPoint);
        // iosappStoreID holds four products, so any pay point above 3 is clamped to the last one;
        // e.g. pay point 8 buys entry 3. Negative values are not clamped.
        if (payPoint > 3)
            payPoint = 3;
        PlatformUtil.platform.Pay_Oder(PaymentSettings.iosappStoreID[payPoint], string.Empty, string.Empty, string.Empty);
    }
    public override bool HandleSuccessCode(string successCode)
    {
        bool isSucc = true;
        return isSucc;

    }

    public override int HandleFailedCode(string failedCodeStr)
    {
        int failedCode = (int)PayResult.FailCodeEnum.Other;

        if (!string.IsNullOrEmpty(failedCodeStr))
        {
            try
            {
                int failedCodeStrNum = int.Parse(failedCodeStr);
                // Each case assigns rather than returns, so control always reaches the single
                // return below; e.g. "2" gives Cancelled, "4" gives DeviceError and "7" takes the
                // default, Other.
                switch(failedCodeStrNum)
                {
                    case (int)ErrorCodeEnum.Unknown: failedCode = (int)PayResult.FailCodeEnum.Other;
                        break;
                    case (int)ErrorCodeEnum.ClientInvalid: failedCode = (int)PayResult.FailCodeEnum.BusinessError;
                        break;
                    case (int)ErrorCodeEnum.PaymentCancelled: failedCode = (int)PayResult.FailCodeEnum.Cancelled;
                        break;
                    case (int)ErrorCodeEnum.PaymentInvalid: failedCode =(int)PayResult.FailCodeEnum.BusinessError;
                        break;
                    case (int)ErrorCodeEnum.PaymentNotAllowed: failedCode = ( int)PayResult.FailCodeEnum.DeviceError;
                        break;
                    case (int)ErrorCodeEnum.StoreProductNotAvailable: failedCode = (int)PayResult.FailCodeEnum.BusinessError;
                        break;
                    default: failedCode = (int)PayResult.FailCodeEnum.Other;
                        break;
                    
                }
            }
            catch (Exception e) { }

        }
        return failedCode;

    }
}
