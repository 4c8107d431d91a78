/*
 * Plugin for the KY pay way: Pay has an empty body, every success code is accepted and every
 * failure is reported as Other.
 */
using UnityEngine;


public class PayIOS_KY : AbstractPayPlugin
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
        return failedCode;
        
    }
}
