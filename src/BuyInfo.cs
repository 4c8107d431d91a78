using UnityEngine;

public class BuyInfo {
    private int mId;
    private string mGoodsId;
    private string mPayType;
    private int mValue;
    private string mType;
    private int mCarId;
    private int mUpCarLevel;
    private int mVip;
    private string mDesc;
    private int mIcon = -1;
    public BuyInfo(int id, string goodsId, string paytype, int value, string type, int? carId, int? upCarLevel, int? vip)
    {
        mId = id;
        this.mGoodsId = goodsId;
        this.mPayType = paytype;
        this.mValue = value;
        this.mType = type;
        this.mCarId = (carId == null ? -1 : (int)carId);
        this.mUpCarLevel = (upCarLevel == null ? -1 : (int)upCarLevel);
        this.mVip = (vip == null ? -1 : (int)vip);
    }

    public string Desc
    {
        get
        {

            if (string.IsNullOrEmpty(mDesc))
            {
                if (mType.Equals(GameData.ItemTypeEnum.coin.ToString()))
                {
                    mDesc = i18n.GetString(5);
                }
                else if (mType.Equals(GameData.ItemTypeEnum.diamond.ToString()))
                {
                    mDesc = i18n.GetString(6);
                }
                else if (mType.Equals(GameData.ItemTypeEnum.gas.ToString()))
                {
                    mDesc = i18n.GetString(7);
                }
                else if (mType.Equals(GameData.ItemTypeEnum.n2o.ToString()))
                {
                    mDesc = i18n.GetString(8);
                }
                else if (mType.Equals(GameData.ItemTypeEnum.dash.ToString()))
                {
                    mDesc = i18n.GetString(9);
                }
                else if (mType.Equals(GameData.ItemTypeEnum.magnet.ToString()))
                {
                    mDesc = i18n.GetString(10);
                }
                else if (mType.Equals(GameData.ItemTypeEnum.car.ToString()))
                {
                    PainCarInfo carInfo = PainCarInfoManager.GetCarInfoById(mCarId);
                }
            }
            return mDesc;
        }
    }
    public int Icon
    {
        get
        {
            if (mIcon < 0)
            {
                if (mType.Equals(GameData.ItemTypeEnum.car.ToString())) // is car
                {
                    mIcon = 1;
                }
                else
                {
                    mIcon = mCarId;
                }
            }
            return mIcon;
        }
    }
    public int ID
    {
        get
        {
            return mId;
        }
        set
        {
            mId = value;
        }
    }
    public string GoodsId
    {
        get
        {
            return mGoodsId;
        }
        set
        {
            mGoodsId = value;
        }
    }
    public string PayType
    {
        get
        {
            return mPayType;
        }
        set
        {
            mPayType = value;
        }
    }
    public int Value
    {
        get
        {
            return mValue;
        }
        set
        {
            mValue = value;
        }
    }
    public string Type
    {
        get
        {
            return mType;
        }
        set
        {
            mType = value;
        }
    }
    public int CarId
    {
        get
        {
            return mCarId;
        }
        set
        {
            mCarId = value;
        }
    }
    /**
     * 现在几级 -> 升到几级
     */
    public int UpCarLevel
    {
        get
        {
            return mUpCarLevel;
        }
        set
        {
            mUpCarLevel = value;
        }
    }

    public int VIP
    {
        get
        {
            return mVip;
        }
        set
        {
            mVip = value;
        }
    }
    //表中没有确认框文字一列，故不弹确认框，直接购买
    public int dialogId
    {
        get
        {
            return -1;
        }
    }
}
public class BuyInfoData 
{
    public const int CAR_Z4_NEW = 0;
    public const int CAR_NSXGT_NEW = 1;
    public const int ITEM_COINPACK_1 = 2;
    public const int ITEM_COINPACK_2 = 3;
    public const int ITEM_COINPACK_3 = 4;
    public const int ITEM_COINPACK_4 = 5;
    public const int ITEM_COINPACK_5 = 6;
    public const int ITEM_COINPACK_6 = 7;
    public const int ITEM_PRECIOUS_BAS = 8;
    public const int ITEM_PRECIOUS_AS_ONE = 9;
    public const int ITEM_PRECIOUS_AS_TEN = 10;
    public const int ITEM_PRECIOUS_BAS_IOS = 11;
    public const int ITEM_PRECIOUS_AS_ONE_IOS = 12;
    public const int ITEM_PRECIOUS_AS_TEN_IOS = 13;
    public const int ITEM_COINPACK_1_IOS = 14;
    public const int ITEM_COINPACK_2_IOS = 15;
    public const int ITEM_COINPACK_3_IOS = 16;
    public const int ITEM_COINPACK_4_IOS = 17;
    public const int ITEM_COINPACK_5_IOS = 18;
    public const int ITEM_COINPACK_6_IOS = 19;
    public const int CAR_Z4_LEVEL_1 = 20;
    public const int CAR_Z4_LEVEL_2 = 21;
    public const int CAR_Z4_LEVEL_3 = 22;
    public const int CAR_Z4_LEVEL_4 = 23;
    public const int CAR_Z4_LEVEL_5 = 24;
    public const int CAR_NSXGT_LEVEL_1 = 25;
    public const int CAR_NSXGT_LEVEL_2 = 26;
    public const int CAR_NSXGT_LEVEL_3 = 27;
    public const int CAR_NSXGT_LEVEL_4 = 28;
    public const int CAR_NSXGT_LEVEL_5 = 29;
    public const int CAR_LFCC_LEVEL_1 = 30;
    public const int CAR_LFCC_LEVEL_2 = 31;
    public const int CAR_LFCC_LEVEL_3 = 32;
    public const int CAR_LFCC_LEVEL_4 = 33;
    public const int CAR_LFCC_LEVEL_5 = 34;
    public const int CAR_GTR_LEVEL_1 = 35;
    public const int CAR_GTR_LEVEL_2 = 36;
    public const int CAR_GTR_LEVEL_3 = 37;
    public const int CAR_GTR_LEVEL_4 = 38;
    public const int CAR_GTR_LEVEL_5 = 39;
    public const int CAR_AE86_LEVEL_1 = 40;
    public const int CAR_AE86_LEVEL_2 = 41;
    public const int CAR_AE86_LEVEL_3 = 42;
    public const int CAR_AE86_LEVEL_4 = 43;
    public const int CAR_AE86_LEVEL_5 = 44;
    public const int CAR_Z4_NEW_LEVEL_1 = 45;
    public const int CAR_Z4_NEW_LEVEL_2 = 46;
    public const int CAR_Z4_NEW_LEVEL_3 = 47;
    public const int CAR_Z4_NEW_LEVEL_4 = 48;
    public const int CAR_Z4_NEW_LEVEL_5 = 49;
    public const int CAR_LFCC_NEW_LEVEL_1 = 50;
    public const int CAR_LFCC_NEW_LEVEL_2 = 51;
    public const int CAR_LFCC_NEW_LEVEL_3 = 52;
    public const int CAR_LFCC_NEW_LEVEL_4 = 53;
    public const int CAR_LFCC_NEW_LEVEL_5 = 54;
    public const int CAR_GTR_NEW_LEVEL_1 = 55;
    public const int CAR_GTR_NEW_LEVEL_2 = 56;
    public const int CAR_GTR_NEW_LEVEL_3 = 57;
    public const int CAR_GTR_NEW_LEVEL_4 = 58;
    public const int CAR_GTR_NEW_LEVEL_5 = 59;
    public const int CAR_NSXGT_NEW_LEVEL_1 = 60;
    public const int CAR_NSXGT_NEW_LEVEL_2 = 61;
    public const int CAR_NSXGT_NEW_LEVEL_3 = 62;
    public const int CAR_NSXGT_NEW_LEVEL_4 = 63;
    public const int CAR_NSXGT_NEW_LEVEL_5 = 64;
    public const int ITEM_THREE_N2O = 65;
    public const int ITEM_THREE_N2O_IOS = 66;
    public const int ITEM_FULL_N2O = 67;
    public const int ITEM_FULL_N2O_IOS = 68;
    public const int CAR_Z4_NEW_CT = 69;
    public const int CAR_NSXGT_NEW_CT = 70;
    public const int COUNT = 71;

#if true
    public static readonly BuyInfo[] mAll = new BuyInfo[]
    {

        /*          0-1 车辆  2-7     金币礼包      half      */
        new BuyInfo(0 , "T_CAR_Z4_NEW", "RMB" , 25 , "car" , 5 , null, null),
        new BuyInfo(1 , "T_CAR_NSXGT_NEW", "RMB" , 30 , "car" , 8 , null, null),
        new BuyInfo(2 , "T_ITEM_COINPACK_1", "RMB", 2, "coin", 400000, null, null),
        new BuyInfo(3 , "T_ITEM_COINPACK_2", "RMB", 6, "coin", 800000, null, null),
        new BuyInfo(4 , "T_ITEM_COINPACK_3", "RMB", 10, "coin", 2000000, null, null),
        new BuyInfo(5 , "T_ITEM_COINPACK_4", "RMB", 15, "coin", 3000000, null, null),
        new BuyInfo(6 , "T_ITEM_COINPACK_5", "RMB", 20, "coin", 6000000, null, null),
        new BuyInfo(7 , "T_ITEM_COINPACK_6", "RMB", 30, "coin", 14000000, null, null),
        /*          8-13   宝箱  half half   */
        new BuyInfo(8 , "T_ITEM_PRECIOUS_BAS", "RMB" , 30 , "treasure" , null, null, null),
        new BuyInfo(9 , "T_ITEM_PRECIOUS_AS_ONE", "RMB" , 60 , "treasure" , null, null, null),		
        new BuyInfo(10, "T_ITEM_PRECIOUS_AS_TEN", "RMB"  , 500 , "treasure", null, null, null),
        new BuyInfo(11, "T_ITEM_PRECIOUS_BAS_IOS", "RMB" , 30 , "treasure" , null, null, null),
        new BuyInfo(12, "T_ITEM_PRECIOUS_AS_ONE_IOS", "RMB" , 60 , "treasure" , null, null, null),		
        new BuyInfo(13, "T_ITEM_PRECIOUS_AS_TEN_IOS", "RMB"  , 500 , "treasure", null, null, null),
        /*          14-19   金币礼包ios      half */
        new BuyInfo(14 , "T_ITEM_COINPACK_1_IOS", "RMB", 2, "coin", 400000, null, null),
        new BuyInfo(15 , "T_ITEM_COINPACK_2_IOS", "RMB", 6, "coin", 800000, null, null),
        new BuyInfo(16 , "T_ITEM_COINPACK_3_IOS", "RMB", 10, "coin", 2000000, null, null),
        new BuyInfo(17 , "T_ITEM_COINPACK_4_IOS", "RMB", 15, "coin", 3000000, null, null),
        new BuyInfo(18 , "T_ITEM_COINPACK_5_IOS", "RMB", 20, "coin", 6000000, null, null),
        new BuyInfo(19 , "T_ITEM_COINPACK_6_IOS", "RMB", 30, "coin", 14000000, null, null),
		/*  20-44   升级 				20-24 奔驰 25-29 日产 30-34 兰博基尼 35-39 日产GTR 40-44 AE86*/        		
        new BuyInfo(20 , "T_CAR_Z4_LEVEL_1", "COI", 1200, "upgrade" , null, null, null),
        new BuyInfo(21 , "T_CAR_Z4_LEVEL_2", "COI", 1600, "upgrade" , null, null, null),
        new BuyInfo(22 , "T_CAR_Z4_LEVEL_3", "COI", 2300, "upgrade" , null, null, null),
        new BuyInfo(23 , "T_CAR_Z4_LEVEL_4", "COI", 4000, "upgrade" , null, null, null),
        new BuyInfo(24 , "T_CAR_Z4_LEVEL_5", "COI", 6000, "upgrade" , null, null, null),			
        new BuyInfo(25 , "T_CAR_NSXGT_LEVEL_1", "COI", 15000, "upgrade" , null, null, null),
        new BuyInfo(26 , "T_CAR_NSXGT_LEVEL_2", "COI", 22000, "upgrade" , null, null, null),
        new BuyInfo(27 , "T_CAR_NSXGT_LEVEL_3", "COI", 45000, "upgrade" , null, null, null),
        new BuyInfo(28 , "T_CAR_NSXGT_LEVEL_4", "COI", 63000, "upgrade" , null, null, null),
        new BuyInfo(29 , "T_CAR_NSXGT_LEVEL_5", "COI", 98000, "upgrade" , null, null, null),		
        new BuyInfo(30 , "T_CAR_LFCC_LEVEL_1", "COI", 12000, "upgrade" , null, null, null),
        new BuyInfo(31 , "T_CAR_LFCC_LEVEL_2", "COI", 14000, "upgrade" , null, null, null),
        new BuyInfo(32 , "T_CAR_LFCC_LEVEL_3", "COI", 20000, "upgrade" , null, null, null),
        new BuyInfo(33 , "T_CAR_LFCC_LEVEL_4", "COI", 28000, "upgrade" , null, null, null),
        new BuyInfo(34 , "T_CAR_LFCC_LEVEL_5", "COI", 45000, "upgrade" , null, null, null),		
        new BuyInfo(35 , "T_CAR_GTR_LEVEL_1", "COI", 8000, "upgrade" , null, null, null),
        new BuyInfo(36 , "T_CAR_GTR_LEVEL_2", "COI", 12000, "upgrade" , null, null, null),
        new BuyInfo(37 , "T_CAR_GTR_LEVEL_3", "COI", 18000, "upgrade" , null, null, null),
        new BuyInfo(38 , "T_CAR_GTR_LEVEL_4", "COI", 26000, "upgrade" , null, null, null),
        new BuyInfo(39 , "T_CAR_GTR_LEVEL_5", "COI", 38000, "upgrade" , null, null, null),		
        new BuyInfo(40 , "T_CAR_AE86_LEVEL_1", "COI", 100, "upgrade" , null, null, null),
        new BuyInfo(41 , "T_CAR_AE86_LEVEL_2", "COI", 200, "upgrade" , null, null, null),
        new BuyInfo(42 , "T_CAR_AE86_LEVEL_3", "COI", 300, "upgrade" , null, null, null),
        new BuyInfo(43 , "T_CAR_AE86_LEVEL_4", "COI", 400, "upgrade" , null, null, null),
        new BuyInfo(44 , "T_CAR_AE86_LEVEL_5", "COI", 600, "upgrade" , null, null, null),			
		/*          45-49 the new car  奔驰	*/
        new BuyInfo(45 , "T_CAR_Z4_NEW_LEVEL_1", "COI", 120000 , "upgrade" , null, null, null),
        new BuyInfo(46 , "T_CAR_Z4_NEW_LEVEL_2", "COI", 350000 , "upgrade" , null, null, null),
        new BuyInfo(47 , "T_CAR_Z4_NEW_LEVEL_3", "COI", 670000 , "upgrade" , null, null, null),
        new BuyInfo(48 , "T_CAR_Z4_NEW_LEVEL_4", "COI", 1500000 , "upgrade" , null, null, null),
        new BuyInfo(49 , "T_CAR_Z4_NEW_LEVEL_5", "COI", 3200000 , "upgrade" , null, null, null),
        /*          50 - 54  the new car  兰博基尼	*/		
        new BuyInfo(50 , "T_CAR_LFCC_NEW_LEVEL_1", "COI", 130000 , "upgrade" , null, null, null),
        new BuyInfo(51 , "T_CAR_LFCC_NEW_LEVEL_2", "COI", 250000 , "upgrade" , null, null, null),
        new BuyInfo(52 , "T_CAR_LFCC_NEW_LEVEL_3", "COI", 520000 , "upgrade" , null, null, null),
        new BuyInfo(53 , "T_CAR_LFCC_NEW_LEVEL_4", "COI", 1200000 , "upgrade" , null, null, null),
        new BuyInfo(54 , "T_CAR_LFCC_NEW_LEVEL_5", "COI", 3200000 , "upgrade" , null, null, null),
        /*      55-59 the new car 日产GTR  */
		new BuyInfo(55 , "T_CAR_GTR_NEW_LEVEL_1", "COI", 50000 ,  "upgrade" , null, null, null),
        new BuyInfo(56 , "T_CAR_GTR_NEW_LEVEL_2", "COI", 110000 , "upgrade" , null, null, null),
        new BuyInfo(57 , "T_CAR_GTR_NEW_LEVEL_3", "COI", 220000 , "upgrade" , null, null, null),
        new BuyInfo(58 , "T_CAR_GTR_NEW_LEVEL_4", "COI", 460000 , "upgrade" , null, null, null),
        new BuyInfo(59 , "T_CAR_GTR_NEW_LEVEL_5", "COI", 900000 , "upgrade" , null, null, null),
		/*     60-64 the new car 日产 */
        new BuyInfo(60 , "T_CAR_NSXGT_NEW_LEVEL_1", "COI", 350000 , "upgrade" , null, null, null),
        new BuyInfo(61 , "T_CAR_NSXGT_NEW_LEVEL_2", "COI", 670000 , "upgrade" , null, null, null),
        new BuyInfo(62 , "T_CAR_NSXGT_NEW_LEVEL_3", "COI", 1500000 , "upgrade" , null, null, null),
        new BuyInfo(63 , "T_CAR_NSXGT_NEW_LEVEL_4", "COI", 3500000 , "upgrade" , null, null, null),
        new BuyInfo(64 , "T_CAR_NSXGT_NEW_LEVEL_5", "COI", 8600000 , "upgrade" , null, null, null),

        /*          65-66 半价一月氮气*/
        new BuyInfo(65 , "T_ITEM_THREE_N2O", "RMB" , 6 , "repair" , null, null, null),
        new BuyInfo(66 , "T_ITEM_THREE_N2O_IOS", "RMB" , 6 , "repair" , null, null, null),

        new BuyInfo(67 , "T_ITEM_FULL_N2O", "RMB" , 1 , "repair" , null, null, null),
        new BuyInfo(68 , "T_ITEM_FULL_N2O_IOS", "RMB" , 1 , "repair" , null, null, null),

        new BuyInfo(69 , "T_CAR_Z4_NEW_CT", "RMB" , 15 , "car" , 5 , null, null),
        new BuyInfo(70 , "T_CAR_NSXGT_NEW_CT", "RMB" , 20 , "car" , 8 , null, null)
    };
#endif
}
