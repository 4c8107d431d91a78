/*
 * Plugin for the ZYF pay way: Pay has an empty body and every success code is accepted. Failure
 * code 3 maps to Cancelled, while anything else, including unparsable text, gives Other.
 */
using UnityEngine;
using System;

public class PayAnd_ZYF : AbstractPayPlugin
{

    public override void Pay(int payPoint)
    {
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
