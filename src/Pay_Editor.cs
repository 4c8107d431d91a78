/*
 * Fallback plugin that needs no store: Pay at once sends RESULT_SUCCESS to the onPayResult handler
 * of the object tagged ObjPay, so the purchase completes immediately.
 */
using UnityEngine;

public class Pay_Editor : AbstractPayPlugin
{
    public override void Pay(int payPoint)
    {
        GameObject obj = GameObject.FindGameObjectWithTag("ObjPay");
        if (obj)
        {
           obj.SendMessage("onPayResult", Payment.RESULT_SUCCESS);
        }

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
