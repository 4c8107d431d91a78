/*
 * Holds one spending-milestone reward: the spend threshold, the reward amount, the icon, the text
 * id and whether the reward was claimed. The constructor reads the claimed flag from PlayerPrefs
 * under a key built from the id. Obtain credits the reward, writes the flag back and then calls
 * the caller's delegate.
 */
using UnityEngine;

public class ConsumptionBenefit
{
    #region 私有域
    private int mID;                   // 编号
    private int mConsumption;          // 消费数量
    private string mConsumptionType;   // 消费类型
    private string mBenefitBelongTo;   // 奖励所属的归类
    private int mBenefit;              // 奖励数量
    private int mBenefitDescription;           // 奖励说明
    private bool mObtained;            // 奖励已领取
    /// <summary>
    /// Built as "ConsumptionBenefit" plus the id, so id 3 gives "ConsumptionBenefit3". Ids must be
    /// unique, or two rewards share one claimed flag.
    /// </summary>
    private string Key;                // 存储在PlayerPref的key
    private string mBenefitIcon;               // 奖励图标　
    #endregion

    public ConsumptionBenefit(int p_id, int p_consumption, string p_consumptionType, string p_benefitBelongTo, int p_benefit, string p_icon, int p_benefitDescription)
    {
        mID = p_id;
        mConsumption = p_consumption;
        mConsumptionType = p_consumptionType;
        mBenefit = p_benefit;
        mBenefitIcon = p_icon;
        mBenefitDescription = p_benefitDescription;
        mBenefitBelongTo = p_benefitBelongTo;

        Key = "ConsumptionBenefit" + p_id;
        // A missing key yields the default 0, so a reward never seen before starts unclaimed. Only
        // a stored 1 counts as claimed.
        mObtained = PlayerPrefs.GetInt(Key, 0) == 1;
    }

    #region 属性
    public int ID
    {
        get { return mID; }
    }

    public int Benefit
    {
        get { return mBenefit; }
    }

    public string BenefitIcon
    {
        get { return mBenefitIcon; }
    }

    public int Consumption
    {
        get { return mConsumption; }
    }

    public string ConsumptionType
    {
        get { return mConsumptionType; }
    }

    public bool Obtained
    {
        get { return mObtained; }
    }

    public string BenefitDescription
    {
        // The localized text is a format string whose {0} receives the spend threshold.
        get { return string.Format(i18n.GetString(mBenefitDescription), mConsumption); }
    }

    public string BenefitBellongTo
    {
        get { return mBenefitBelongTo; }
    }
    #endregion

    public void Obtain(UIEventListener.VoidDelegate delreturn)
    {
        // The currency is chosen from the icon string. Any icon other than "diamond" or "coin"
        // credits nothing, yet the reward is still marked claimed below.
        switch (mBenefitIcon)
        {
            case "diamond":
                GameSettings.AddCountDiamond(mBenefit);
                break;

            case "coin":
                GameSettings.AddCountCoin(mBenefit);
                break;

            default:
                break;
        }

        mObtained = true;
        PlayerPrefs.SetInt(Key, 1);

        // The flag is saved before the delegate runs, so the callback already sees Obtained as
        // true; delreturn is called with null.
        delreturn(null);
    }
}
