/*
 * Payment plugin for the ANDROID_CU pay way: orders with the single column of a cmccPayPayCode
 * row, accepts any success code, and maps failure code 3 to Cancelled.
 */
using UnityEngine;
using System;
public class PayAnd_CU : AbstractPayPlugin
{

    public override void Pay(int payPoint)
    {
        PlatformUtil.platform.Pay_Oder(PaymentSettings.cmccPayPayCode[payPoint, 0], string.Empty, string.Empty, string.Empty);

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
                // int.Parse throws on text such as "abc", and the empty catch then leaves the
                // result at Other.
                int failedCodeStrNum = int.Parse(failedCodeStr);
                if (failedCodeStrNum == 3)
                {
                    return (int)PayResult.FailCodeEnum.Cancelled;
                }
            }
            catch (Exception e) { }

        }
        return failedCode;

    }
}
