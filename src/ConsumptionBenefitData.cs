/// <summary>
/// Defines a fixed table of seven spending rewards, built when the class is first used. Each
/// entry's id is its array index (STORAGE_NUM_1 is 0 through STORAGE_NUM_7 is 6). Thresholds rise
/// from 300 to 2000, and every entry pays 100 with the "diamond" icon, so ConsumptionBenefit.Obtain
/// credits diamonds. Each constructor call reads its claimed flag from PlayerPrefs at that moment.
/// </summary>
public class ConsumptionBenefitData
{
    #region 常量
    public const int STORAGE_NUM_1 = 0;
    public const int STORAGE_NUM_2 = 1;
    public const int STORAGE_NUM_3 = 2;
    public const int STORAGE_NUM_4 = 3;
    public const int STORAGE_NUM_5 = 4;
    public const int STORAGE_NUM_6 = 5;
    public const int STORAGE_NUM_7 = 6;
    public const int STORAGE_NUM_BOUNS = 7;
    #endregion

    public ConsumptionBenefitData()
    { }

    public static readonly ConsumptionBenefit[] ConsumptionBenefits = new ConsumptionBenefit[]
    {
		new ConsumptionBenefit(STORAGE_NUM_1, 300, "diamond", "IconDiamond", 100, "diamond", 896 ),
		new ConsumptionBenefit(STORAGE_NUM_2, 500, "diamond", "IconDiamond", 100, "diamond", 896 ),
		new ConsumptionBenefit(STORAGE_NUM_3, 800, "diamond", "IconDiamond", 100, "diamond", 896 ),
		new ConsumptionBenefit(STORAGE_NUM_4, 1200, "diamond", "IconDiamond", 100, "diamond", 896 ),
		new ConsumptionBenefit(STORAGE_NUM_5, 1500, "diamond", "IconDiamond", 100, "diamond", 896 ),
		new ConsumptionBenefit(STORAGE_NUM_6, 1800, "diamond", "IconDiamond", 100, "diamond", 896 ),
		new ConsumptionBenefit(STORAGE_NUM_7, 2000, "diamond", "IconDiamond", 100, "diamond", 896 ),
	};
}
