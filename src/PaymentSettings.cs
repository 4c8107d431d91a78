/*
 * Static tables that turn a buy id into a pay point and a pay point into the code each pay way
 * sends with its order. GetPayPointFromBuyID does the first step, and the plugins index these
 * arrays with its result.
 */
using UnityEngine;

public class PaymentSettings
{
	/// <summary>
	/// Pay point values 0–9, matching the row index used in the code tables below.
	/// </summary>
	public enum PayPointNum
	{
		COIN1 = 0,
		COIN2 = 1,
		COIN3 = 2,
		COIN4 = 3,
		COIN5 = 4,
		COIN6 = 5,
        NITRO_LOCK = 6,
        NITRO_FULL = 7,
        SLS = 8,
        MCLAREN = 9
	}

	public static string[] mmPayCode =
	{
		"<MM_PAY_CODE_01>",//MM代码 
		"<MM_PAY_CODE_02>",
		"<MM_PAY_CODE_03>",
		"<MM_PAY_CODE_04>",
		"<MM_PAY_CODE_05>",
		"<MM_PAY_CODE_06>",
		"<MM_PAY_CODE_07>",
		"<MM_PAY_CODE_08>",
		"<MM_PAY_CODE_09>",
		"<MM_PAY_CODE_10>"
	};

    public static string[,] cmccPayPayCode =
    {
        {"001" },
        {"002" },
        {"003" },
        {"004" },
        {"005" },
        {"006" },
        {"007" },
        {"008" },
        {"009" },
        {"010" }//SLC
    };

    public static string[] chinaTelecomPayPayCode =
    {
        "TOOL1",
        "TOOL2",
        "TOOL3",
        "TOOL4",
        "TOOL5",
        "not support",
        "TOOL6",
        "TOOL7",
        "TOOL8",
        "TOOL9"
    };

	/// <summary>
	/// Each row holds two objects: PayAnd_CM sends column 1 as the first order argument and column
	/// 0 as the second.
	/// </summary>
	public static object[,] chinaMoblePayCode =
	{
	  {"true","002"},
      {"true","007"},
      {"true","011"},
      {"true","003"},
	  {"true","004"},
	  {"true","005"},
	  {"true","006"},
	  {"true","008"},
      {"true","009"},
      {"true", "012"} //SLC
	};

    public static string[] iosappStoreID =
    {
        "com.elmetor.drift2.diamond1",
        "com.elmetor.drift2.d2",
        "com.elmetor.drift2.d3",
        "com.elmetor.drift2.d4"
    };
    public static string[] qihooSecretId = {
        "<QIHOO_PRODUCT_ID_1>",  //100金币
        "<QIHOO_PRODUCT_ID_2>",//300金币
        "<QIHOO_PRODUCT_ID_3>",//1,000金币
        "<QIHOO_PRODUCT_ID_4>",//1,500金币
        "<QIHOO_PRODUCT_ID_5>",//13,000金币
        "<QIHOO_PRODUCT_ID_6>",//26,000金币
        "<QIHOO_PRODUCT_ID_7>",//60,000金币
        "<QIHOO_PRODUCT_ID_8>",//105,000金币
        "<QIHOO_PRODUCT_ID_9>"//SLC 175,000金币

    };

    private static readonly int[,] BUY_COIN_POINTS = new int[,] {
           
        //这类型是为了改变物品逻辑更加方便，其中:支付数据，金币格式：【数量，价格，支付点】，非金币格式：【ID,下标值，支付点】
        //非金币格式中的支付点，是为了特殊物品（例如:涡轮加速器锁定功能），需要强制购买2金币（要与支付点数据配置匹配），Buy方法会根据buyID搜索实际的支付点

        //金币 支付中下标从0-5
        { 2,2,0},//购买金币按价格排序 
        { 3,3,1},
        { 4,4,2},
        { 5,5,3},
        { 6,6,4},
        { 7,7,5},

        { 0,0,8},//非金币
        { 1,1,9},//非金币

        { 69,0,8},//非金币
        { 70,1,9},//非金币

        { 65,65,6},//非金币
        { 67,67,7},//非金币


        
    };
    /// <summary>
    /// Scans rows in order and returns column 2 of the first row whose column 0 equals buyID; e.g.
    /// 4 gives 2 and 65 gives 6. An unknown id returns 0, the same pay point as buy id 2.
    /// </summary>
    public static int GetPayPointFromBuyID(int buyID)
    {
        // Length counts every cell of the 2D array, so dividing by 3 gives the row count, 12 here.
        int lengh = BUY_COIN_POINTS.Length / 3;
        for (int i = 0; i < lengh; i++)
        {
            if (BUY_COIN_POINTS[i, 0] == buyID)
                return BUY_COIN_POINTS[i, 2];
        }
        return 0;
    }
}
