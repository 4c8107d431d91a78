/*
 * Plugin for the ANDROID_FREE pay way: sends a fixed "paypoint" order whatever the pay point,
 * accepts every success and reports every failure as Other.
 */
using UnityEngine;

public class PayAnd_FREE : AbstractPayPlugin
{

    public override void Pay(int payPoint)
    {
        PlatformUtil.platform.Pay_Oder("paypoint", string.Empty, string.Empty, string.Empty);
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
