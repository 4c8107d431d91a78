/*
 * Payment plugin for the ANDROID_CT pay way: starts an order with a chinaTelecomPayPayCode entry
 * and sorts numeric failure codes into PayResult categories, while success codes go unchecked.
 */
using UnityEngine;
using System;
public class PayAnd_CT : AbstractPayPlugin
{

    public override void Pay(int payPoint)
    {
        // The pay point indexes chinaTelecomPayPayCode directly, so it must be 0–9; only the first
        // argument carries a value.
        PlatformUtil.platform.Pay_Oder(PaymentSettings.chinaTelecomPayPayCode[payPoint], string.Empty, string.Empty, string.Empty);
    }
    public override bool HandleSuccessCode(string successCode)
    {
        bool isSucc = true;
        return isSucc;

    }

    /// <summary>
    /// Null, empty or non-numeric input, and any number not listed below, gives Other; e.g. "-201"
    /// falls in -205..-200 and gives ApplicationError, and "-300" gives NetworkError.
    /// </summary>
    public override int HandleFailedCode(string failedCodeStr)
    {
        int failedCode = (int)PayResult.FailCodeEnum.Other;

        if (!string.IsNullOrEmpty(failedCodeStr))
        {
            try
            {
                int failedCodeStrNum = int.Parse(failedCodeStr);

                // Only the exact value 10 counts as a cancel for this pay way.
                if (failedCodeStrNum == 10)
                {
                    return (int)PayResult.FailCodeEnum.Cancelled;
                }
                else if (failedCodeStrNum == -207)
                {
                    return (int)PayResult.FailCodeEnum.SMSSendError;
                }
                else if (failedCodeStrNum == -300)
                {
                    return (int)PayResult.FailCodeEnum.NetworkError;
                }
                else if (failedCodeStrNum == -103
                    || failedCodeStrNum == -105
                    || failedCodeStrNum == -106
                    || failedCodeStrNum == -206
                    || failedCodeStrNum == -301)
                {
                    return (int)PayResult.FailCodeEnum.BusinessError;
                }
                else if (failedCodeStrNum >= -102
                    && failedCodeStrNum <= -100)
                {
                    return (int)PayResult.FailCodeEnum.ApplicationError;
                }
                else if (failedCodeStrNum >= -205
                    && failedCodeStrNum <= -200)
                {
                    return (int)PayResult.FailCodeEnum.ApplicationError;
                }
            }
            catch (Exception e) { }

        }
        return failedCode;
    }
}
