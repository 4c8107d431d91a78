/*
 * Payment plugin for the ANDROID_MM pay way. Pay sends the mmPayCode entry for the pay point. When
 * the platform reports back, PayResult.onPayResult passes the text after '#' to HandleSuccessCode
 * or HandleFailedCode. HandleSuccessCode rejects only the code 104. HandleFailedCode sorts numeric
 * failure codes into the PayResult.FailCodeEnum categories through a chain of explicit values and
 * inclusive ranges.
 */
using UnityEngine;
using System;

public class PayAnd_MM : AbstractPayPlugin
{

    public override void Pay(int payPoint)
    {
        // mmPayCode has ten entries, so only pay points 0–9 are valid; any other value throws
        // IndexOutOfRangeException.
        PlatformUtil.platform.Pay_Oder(PaymentSettings.mmPayCode[payPoint], string.Empty, string.Empty, string.Empty);
    }

    /// <summary>
    /// This is the success code that HandleSuccessCode turns into a rejected purchase.
    /// </summary>
    public const int MM_TELECOM_SUCCESS_WITHA_ERROR_CODE = 104;
    /// <summary>
    /// Returns true for every code except 104; a null or non-numeric success text such as "ok"
    /// makes int.Parse throw, and the empty catch keeps true.
    /// </summary>
    public override bool HandleSuccessCode(string successCode)
    {
        bool isSucc = true;
        //其中的处理需要参考MM的说明文档，当前如果回调的retCode为104也支付成功了。
        try
        {
            if (int.Parse(successCode) == MM_TELECOM_SUCCESS_WITHA_ERROR_CODE)
            {
                isSucc = false;
            }
        }
        catch (Exception e) { }

        return isSucc;
    }

    /// <summary>
    /// Parses the code once and tests the branches in order, returning the category of the first
    /// one that matches; null, empty, non-numeric and unlisted values all give Other, e.g. "999"
    /// gives Other while "1201" gives Cancelled.
    /// </summary>
    public override int HandleFailedCode(string failedCodeStr)
    {
        // This starting value is returned whenever no branch below returns earlier.
        int failedCode = (int)PayResult.FailCodeEnum.Other;
        if (!string.IsNullOrEmpty(failedCodeStr))
        {
            try
            {
                // A number outside the Int32 range, such as "99999999999", also throws here and
                // ends as Other.
                int failedCodeStrNum = int.Parse(failedCodeStr);
                // Zero counts as a cancel here, so "0" maps to Cancelled rather than falling
                // through to Other.
                if (failedCodeStrNum == 0
                        || failedCodeStrNum == 401
                        || failedCodeStrNum == 710
                        || failedCodeStrNum == 1201)
                {
                    return (int)PayResult.FailCodeEnum.Cancelled;
                }
                else if (failedCodeStrNum == 220
                        || failedCodeStrNum == 1110
                        || failedCodeStrNum == 1213)
                {
                    return (int)PayResult.FailCodeEnum.SMSSendError;
                }
                else if (failedCodeStrNum == 111
                        || failedCodeStrNum == 114
                        || failedCodeStrNum >= 210
                        && failedCodeStrNum <= 218
                        || failedCodeStrNum == 252
                        || failedCodeStrNum == 1100
                        || failedCodeStrNum == 1102
                        || failedCodeStrNum >= 1105
                        && failedCodeStrNum <= 1109)
                {
                    return (int)PayResult.FailCodeEnum.DeviceError;
                }
                else if (failedCodeStrNum == 110
                        || failedCodeStrNum == 115
                        || failedCodeStrNum == 219
                        || failedCodeStrNum == 1114
                        || failedCodeStrNum == 1214)
                {
                    return (int)PayResult.FailCodeEnum.NetworkError;
                }
                else if (failedCodeStrNum == 121
                        || failedCodeStrNum == 202
                        || failedCodeStrNum == 222
                        || failedCodeStrNum == 223
                        || failedCodeStrNum >= 230
                        && failedCodeStrNum <= 233
                        || failedCodeStrNum >= 240
                        && failedCodeStrNum <= 246
                        || failedCodeStrNum >= 249
                        && failedCodeStrNum <= 258
                        || failedCodeStrNum == 261
                        || failedCodeStrNum == 262
                        || failedCodeStrNum == 264
                        || failedCodeStrNum == 266
                        || failedCodeStrNum >= 268
                        && failedCodeStrNum <= 275
                        || failedCodeStrNum >= 277
                        && failedCodeStrNum <= 286
                        || failedCodeStrNum >= 403
                        && failedCodeStrNum <= 406
                        || failedCodeStrNum == 408
                        || failedCodeStrNum == 410
                        || failedCodeStrNum >= 412
                        && failedCodeStrNum <= 414
                        || failedCodeStrNum == 416
                        || failedCodeStrNum == 417
                        || failedCodeStrNum >= 419
                        && failedCodeStrNum <= 425
                        || failedCodeStrNum >= 427
                        && failedCodeStrNum <= 435
                        || failedCodeStrNum >= 461
                        && failedCodeStrNum <= 466
                        || failedCodeStrNum >= 468
                        && failedCodeStrNum <= 470
                        || failedCodeStrNum == 500
                        || failedCodeStrNum == 501
                        || failedCodeStrNum >= 503
                        && failedCodeStrNum <= 506
                        || failedCodeStrNum >= 508
                        && failedCodeStrNum <= 511
                        || failedCodeStrNum == 513
                        || failedCodeStrNum == 514
                        || failedCodeStrNum == 701
                        || failedCodeStrNum >= 703
                        && failedCodeStrNum <= 706
                        || failedCodeStrNum == 709
                        || failedCodeStrNum == 810
                        || failedCodeStrNum == 1111
                        || failedCodeStrNum == 1113
                        || failedCodeStrNum == 1202
                        || failedCodeStrNum >= 1205
                        && failedCodeStrNum <= 1207
                        || failedCodeStrNum == 1211
                        || failedCodeStrNum == 1212
                        || failedCodeStrNum == 1215
                        || failedCodeStrNum == 1216)
                {
                    return (int)PayResult.FailCodeEnum.BusinessError;
                }
                else if (failedCodeStrNum == 112
                        || failedCodeStrNum == 113
                        || failedCodeStrNum >= 116
                        && failedCodeStrNum <= 120
                        || failedCodeStrNum == 200
                        || failedCodeStrNum == 221
                        || failedCodeStrNum == 231
                        || failedCodeStrNum == 247
                        || failedCodeStrNum == 248
                        || failedCodeStrNum == 255
                        || failedCodeStrNum == 259
                        || failedCodeStrNum == 260
                        || failedCodeStrNum == 263
                        || failedCodeStrNum == 265
                        || failedCodeStrNum == 267
                        || failedCodeStrNum == 276
                        || failedCodeStrNum == 300
                        || failedCodeStrNum == 400
                        || failedCodeStrNum == 402
                        || failedCodeStrNum == 409
                        || failedCodeStrNum == 411
                        || failedCodeStrNum == 415
                        || failedCodeStrNum == 418
                        || failedCodeStrNum == 426
                        || failedCodeStrNum == 460
                        || failedCodeStrNum == 467
                        || failedCodeStrNum == 502
                        || failedCodeStrNum == 507
                        || failedCodeStrNum == 512
                        || failedCodeStrNum == 702
                        || failedCodeStrNum == 707
                        || failedCodeStrNum == 708
                        || failedCodeStrNum == 1101
                        || failedCodeStrNum == 1103
                        || failedCodeStrNum == 1104
                        || failedCodeStrNum == 1112
                        || failedCodeStrNum == 1200
                        || failedCodeStrNum == 1203
                        || failedCodeStrNum == 1204
                        || failedCodeStrNum >= 1208
                        && failedCodeStrNum <= 1210)
                {
                    return (int)PayResult.FailCodeEnum.ApplicationError;
                }
            }
            catch (Exception e) { }

        }
        // Reached on empty input, on a parse failure, or when the number matched no branch.
        return failedCode;

    }
}
