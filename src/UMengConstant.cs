using UnityEngine;
using System;
/// <summary>
/// 事件统计配置
/// </summary>
public class UMengConstant
{
    /// <summary>
    /// 触发器
    /// </summary>
    public enum TriggerEnum
    {
        /* 系统自动触发 */
        System = 1,
        /* 宝箱 */
        Treasure = 2,
    }

    /// <summary>
    /// 充值统计
    /// </summary>
    public const string PAY = "Pay";
    /// <summary>
    /// 开始充值道具
    /// </summary>
    public const string GOODS_START = "Goods_{0}_Start_{1}";
    /// <summary>
    /// 充值道具成功
    /// </summary>
    public const string GOODS_OK = "Goods_{0}_OK_{1}";
    /// <summary>
    /// 充值道具失败
    /// </summary>
    public const string GOODS_FAILED = "Goods_{0}_Failed{1}_{2}";
    /// <summary>
    /// 购买统计
    /// </summary>
    public const string BUY = "Buy";
    /// <summary>
    /// 已购买道具
    /// </summary>
    public const string GOODS_BUY = "Goods_{0}_Buy_{1}";
    /// <summary>
    /// 合成统计
    /// </summary>
    public const string EXCHANGE = "Exchange";
    /// <summary>
    /// 合成车辆
    /// </summary>
    public const string EXCHANGE_CAR = "Garage_{0}";
    /// <summary>
    /// 合成道具
    /// </summary>
    public const string EXCHANGE_TOOL = "Shop_Coin_{0}";
    /// <summary>
    /// 合成车型礼包
    /// </summary>
    public const string EXCHANGE_CAR_GROUP = "Shop_CarGroup_{0}";
    /// <summary>
    /// 合成道具礼包
    /// </summary>
    public const string EXCHANGE_TOOL_GROUP = "Shop_ToolGroup_{0}";
    /// <summary>
    /// N2解锁
    /// </summary>
    public const string FIT_N2 = "Fit_N2_{0}";
    /// <summary>
    /// N2O解锁
    /// </summary>
    public const string FIT_SPURT = "Fit_Spurt_{0}";
    /// <summary>
    /// 磁铁解锁
    /// </summary>
    public const string FIT_MAGNET = "Fit_Magnet_{0}";
    /// <summary>
    /// N2使用
    /// </summary>
    public const string RACE_N2 = "Race_N2_{0}";
    /// <summary>
    /// N2O使用
    /// </summary>
    public const string RACE_SPURT = "Race_Spurt_{0}";
    /// <summary>
    /// 磁铁使用
    /// </summary>
    public const string RACE_MAGNET = "Race_Magnet_{0}";
    /// <summary>
    /// 宝箱
    /// </summary>
    public const string BOX_VIP_X = "BoxVIP_{0}";
    /// <summary>
    /// 普通失败
    /// </summary>
    public const string FAIL1 = "Fail_Style1_{0}";
    /// <summary>
    /// 进度条失败
    /// </summary>
    public const string FAIL2 = "Fail_Style2_{0}";
    /// <summary>
    /// 滑翔失败
    /// </summary>
    public const string FAIL3 = "Fail_Style3_{0}";
    /// <summary>
    /// 奖励计算
    /// </summary>
    public const string GIFT_VIEW = "Gift_{0}_{1}";
    /// <summary>
    /// 首赠礼包购买
    /// </summary>
    public const string GIFT_FIRST = "FirstPay_Gift_{0}";
    /// <summary>
    /// 尝试车辆
    /// </summary>
    public const string TRY_CAR = "Try_{0}";
    /// <summary>
    /// 尝试章节
    /// </summary>
    public const string UNLOCK_CHAPTER = "Chapter_{0}";
    /// <summary>
    /// 货币不足
    /// </summary>
    public const string LACK = "Lack";
    /// <summary>
    /// 当前界面
    /// </summary>
    public const string VIEW = "{0}";
    /// <summary>
    /// 取消
    /// </summary>
    public const string CANCEL = "{0}_Cancel";
    /// <summary>
    /// 确认
    /// </summary>
    public const string OK = "{0}_OK";
    /// <summary>
    /// 成功
    /// </summary>
    public const string SUCCESS = "{0}_Success";
    /// <summary>
    /// 失败
    /// </summary>
    public const string FAIL = "{0}_Failed";
    /// <summary>
    /// 统计步骤
    /// </summary>
    public const string STEP = "Step";
    /// <summary>
    /// 00-启动(GAS)
    /// </summary>
    public const string STEP_00 = "00-Start";
    /// <summary>
    /// 01-引导关卡开始(GAS)
    /// </summary>
    public const string STEP_01 = "01-Guide_Race_Start";
    /// <summary>
    /// 02-引导关卡通过(GAS)
    /// </summary>
    public const string STEP_02 = "02-Guide_Race_{0}";
    /// <summary>
    /// 03-引导关卡跳过(GAS)
    /// </summary>
    public const string STEP_03 = "03-Guide_Race_Skip";
    /// <summary>
    /// 04-引导中退出(GAS)
    /// </summary>
    public const string STEP_04 = "04-Guide_Race_Quit";
    /// <summary>
    /// 05-引导关卡结束(GAS)
    /// </summary>
    public const string STEP_05 = "05-Guide_Race_End";
    /// <summary>
    /// 51-引导奖励开始(GAS)
    /// </summary>
    public const string STEP_51 = "51-Guide_Reward_Start";
    /// <summary>
    /// 52-引导奖励跳过(GAS)
    /// </summary>
    public const string STEP_52 = "52-Guide_Reward_Skip";
    /// <summary>
    /// 53-引导奖励结束(GAS)
    /// </summary>
    public const string STEP_53 = "53-Guide_Reward_End";
    /// <summary>
    /// 06-引导跳转开始(GAS)
    /// </summary>
    public const string STEP_06 = "06-Guide_Level_Start";
    /// <summary>
    /// 07-引导跳转跳过(GAS)
    /// </summary>
    public const string STEP_07 = "07-Guide_Level_Skip";
    /// <summary>
    /// 08-引导跳转结束(GAS)
    /// </summary>
    public const string STEP_08 = "08-Guide_Level_End";
    /// <summary>
    /// 09-引导调车开始(GAS)
    /// </summary>
    public const string STEP_09 = "09-Guide_Car_Start";
    /// <summary>
    /// 10-引导调车跳过(GAS)
    /// </summary>
    public const string STEP_10 = "10-Guide_Car_Skip";
    /// <summary>
    /// 11-引导调车结束(GAS)
    /// </summary>
    public const string STEP_11 = "11-Guide_Car_End";
    /// <summary>
    /// 12-引导装备开始(GAS)
    /// </summary>
    public const string STEP_12 = "12-Guide_Equip_Start";
    /// <summary>
    /// 13-引导装备跳过(GAS)
    /// </summary>
    public const string STEP_13 = "13-Guide_Equip_Skip";
    /// <summary>
    /// 14-引导装备结束(GAS)
    /// </summary>
    public const string STEP_14 = "14-Guide_Equip_End";
    /// <summary>
    /// 15-引导主界面开始(GAS)
    /// </summary>
    public const string STEP_15 = "15-Guide_Main_Start";
    /// <summary>
    /// 16-引导主界面跳过(GAS)
    /// </summary>
    public const string STEP_16 = "16-Guide_Main_Skip";
    /// <summary>
    /// 17-引导主界面结束(GAS)
    /// </summary>
    public const string STEP_17 = "17-Guide_Main_End";
    /// <summary>
    /// 18-引导结束(GAS)
    /// </summary>
    public const string STEP_18 = "18-Guide_End";
    /// <summary>
    /// 20-关卡主界面(GAS)
    /// </summary>
    public const string STEP_20 = "20-Idle";
    /// <summary>
    /// 21-场景进入开始(GAS)
    /// </summary>
    public const string STEP_21 = "21-Scene_Start";
    /// <summary>
    /// 22-场景进入结束(GAS)
    /// </summary>
    public const string STEP_22 = "22-Scene_End";
    /// <summary>
    /// 23-场景进入耗时(GAS)
    /// </summary>
    public const string STEP_23 = "23-Scene_{0}";
    /// <summary>
    /// 24-地图详情界面(GAS)
    /// </summary>
    public const string STEP_24 = "24-Secen_Detail";
    /// <summary>
    /// 25-车辆说明界面开始(GAS)
    /// </summary>
    public const string STEP_25 = "25-Car_Start";
    /// <summary>
    /// 26-车辆说明界面结束(GAS)
    /// </summary>
    public const string STEP_26 = "26-Car_End";
    /// <summary>
    /// 27-车辆说明界面耗时(GAS)
    /// </summary>
    public const string STEP_27 = "27-Car_{0}";
    /// <summary>
    /// 28-装备页面(GAA、GAS)
    /// </summary>
    public const string STEP_28 = "28-Fit_Tool";
    /// <summary>
    /// 29-关卡开始点击-准备界面(GAS)
    /// </summary>
    public const string STEP_29 = "29-Race_Load";
    /// <summary>
    /// 30-关卡进入-进入战斗(GAS)
    /// </summary>
    public const string STEP_30 = "30-Race_Into";
    /// <summary>
    /// 31-关卡进入等级-进入战斗(GAS)
    /// </summary>
    public const string STEP_31 = "31-Race_Into_{0}";
    /// <summary>
    /// 32-开始游戏(GAS)
    /// </summary>
    public const string STEP_32 = "32-Race_Start";
    /// <summary>
    /// 33-结束游戏(GAS)
    /// </summary>
    public const string STEP_33 = "33-Race_End";
    /// <summary>
    /// 通过
    /// </summary>
    public const string PASS = "Pass";
    /// <summary>
    /// GAS-进入关卡{0}
    /// </summary>
    public const string RACE_X_INTO = "Race_{0}_Into";
    /// <summary>
    /// GAS-地区弹窗(刷新关卡奖励界面)
    /// </summary>
    public const string RACE_X_PASS = "Race_{0}_Pass";
    /// <summary>
    /// GAS-通过界面 参数：1点击、2广告
    /// </summary>
    public const string RACE_X_PASS_X = "Race_{0}_PASS_{1}";
    /// <summary>
    /// GAS-=Star数量
    /// </summary>
    public const string RACE_X_STAR_Y = "Race_{0}_Star{1}";
    /// <summary>
    /// GAS-竞速
    /// </summary>
    public const string RACE_98_PASS = "Race_98_PASS";
    /// <summary>
    /// GAS-地狱
    /// </summary>
    public const string RACE_99_PASS = "Race_99_PASS";
    /// <summary>
    /// GAS-结束
    /// </summary>
    public const string RACE_00_PASS = "Race_00_PASS";
    /// <summary>
    /// GAS-进入关卡{0}
    /// </summary>
    public const string RACE_X_PLAY = "Race_{0}_Play";
    /// <summary>
    /// GAS-访问
    /// </summary>
    public const string VISIT = "Visit";
    /// <summary>
    /// GAS-启动
    /// </summary>
    public const string START = "Start";
    /// <summary>
    /// GAS-关卡主界面
    /// </summary>
    public const string IDLE = "Idle";
    /// <summary>
    /// GAS-店铺
    /// </summary>
    public const string VISIT_BUY = "Buy";
    /// <summary>
    /// GAS-设置
    /// </summary>
    public const string SETUP = "Setup";
    /// <summary>
    /// GAS-关于
    /// </summary>
    public const string ABOUT = "About";
    /// <summary>
    /// GAS-帮助
    /// </summary>
    public const string HELP = "Help";
    /// <summary>
    /// GAS-意见反馈
    /// </summary>
    public const string FEEDBACK = "Feedback";
    /// <summary>
    /// GAA-玩家界面
    /// </summary>
    public const string PERSON = "Person";
    /// <summary>
    /// GAA-玩家界面-头像
    /// </summary>
    public const string PERSON_HEAD = "Head";
    /// <summary>
    /// GAA-玩家界面-名字
    /// </summary>
    public const string PERSON_NAME = "Name";
    /// <summary>
    /// GAA-商店界面
    /// </summary>
    public const string SHOP = "Shop";
    /// <summary>
    /// GAA-商店界面-充值
    /// </summary>
    public const string SHOP_1 = "shop_1";
    /// <summary>
    /// GAA-商店界面-车辆礼包
    /// </summary>
    public const string SHOP_2 = "shop_2";
    /// <summary>
    /// GAA-商店界面-道具礼包
    /// </summary>
    public const string SHOP_3 = "shop_3";
    /// <summary>
    /// GAA-商店界面-VIP
    /// </summary>
    public const string SHOP_4 = "shop_4";
    /// <summary>
    /// GAA-女朋友界面
    /// </summary>
    public const string ASSIST = "Girl";
    /// <summary>
    /// GAA-女朋友界面-升级
    /// </summary>
    public const string ASSIST_UP = "GirlUp";
    /// <summary>
    /// GAA-车辆界面
    /// </summary>
    public const string GARAGE = "Garage";
    /// <summary>
    /// GAA-车辆界面礼包
    /// </summary>
    public const string CAR_PACKAGE = "CarPackage";
    /// <summary>
    /// GAA-车辆界面-升级
    /// </summary>
    public const string CAR_UP = "CarUp";
    /// <summary>
    /// GAA-车辆界面-升级-确认点击
    /// </summary>
    public const string CAR_UP_OK_BUTTON = "CarUpOK";
    /// <summary>
    /// GAA-车辆界面-喷漆
    /// </summary>
    public const string CAR_COLOR = "CarColor";
    /// <summary>
    /// GAA-车辆界面-喷漆
    /// </summary>
    public const string CAR_COLOR_OK = "CarColorOK";
    /// <summary>
    /// GAA-普通任务界面
    /// </summary>
    public const string TASK = "Task";
    /// <summary>
    /// GAA-试驾界面
    /// </summary>
    public const string TRY = "Try";
    /// <summary>
    /// GAA-试驾界面GARAGE
    /// </summary>
    public const string TRY_FROM_GARAGE = "TryFromGarage";
    /// <summary>
    /// GAA-奖励界面
    /// </summary>
    public const string GIFT = "Gift";
    /// <summary>
    /// GAA-奖励界面-基本奖励
    /// </summary>
    public const string BOX = "Box";
    /// <summary>
    /// GAA-奖励界面-VIP奖励
    /// </summary>
    public const string BOX_VIP = "BoxVIP";
    /// <summary>
    /// GAA-装备界面TAB
    /// </summary>
    public const string N2 = "N2";
    /// <summary>
    /// GAA-装备界面TAB
    /// </summary>
    public const string SPURT = "Spurt";
    /// <summary>
    /// GAA-装备界面TAB
    /// </summary>
    public const string MAGNET = "Magnet";
    /// <summary>
    /// GAA-中控
    /// </summary>
    public const string CONTROLLER = "Control";
    /// <summary>
    /// GAA-抽屉界面
    /// </summary>
    public const string VIEW_DRAWER = "View";
    /// <summary>
    /// GAA-暂停
    /// </summary>
    public const string PAUSE = "Pause";
    /// <summary>
    /// GAA-签到
    /// </summary>
    public const string CHECKIN = "Checkin";
    /// <summary>
    /// GAS-关卡车辆选择统计
    /// </summary>
    public const string CAR_USE = "CarUse";
    /// <summary>
    /// GAS-关卡车辆选择统计
    /// </summary>
    public const string CAR_USE_RACE = "Race_{0}_{1}";
    /// <summary>
    /// GAS-关卡车辆升级统计
    /// </summary>
    public const string CAR_UP_STAT = "CarUp";
    /// <summary>
    /// GAS-空车升级统计
    /// </summary>
    public const string CAR_GARAGE_FULL = "{0}_Max_{1}";
    /// <summary>
    /// GAS-空车升级统计
    /// </summary>
    public const string CAR_GARAGE_ACC = "{0}_Acc_{1}";
    /// <summary>
    /// GAS-空车升级统计
    /// </summary>
    public const string CAR_GARAGE_CON = "{0}_Con_{1}";
    /// <summary>
    /// GAS-空车升级统计
    /// </summary>
    public const string CAR_GARAGE_STR = "{0}_Str_{1}";
    /// <summary>
    /// GAS-空车升级统计
    /// </summary>
    public const string CAR_GARAGE_FULLMAX = "{0}_Full";
    /// <summary>
    /// GAS-空车升级统计
    /// </summary>
    public const string GIRL_GARAGE_UP = "GirlUp_{0}_{1}";

    /// <summary>
    /// GAP-喷漆
    /// </summary>
    public const string COLOR = "Color";
    /// <summary>
    /// GAP-喷漆
    /// </summary>
    public const string TAB_X_Y = "{0}_{1}";
    /// <summary>
    /// GAP-装备
    /// </summary>
    public const string TOOL = "Tool";
    /// <summary>
    /// GAS-关卡 N2解锁
    /// </summary>
    public const string RACE_X_N2 = "Race_{0}_N2_{1}";
    /// <summary>
    /// GAS-关卡 N2O解锁
    /// </summary>
    public const string RACE_X_SPURT = "Race_{0}_Spurt_{1}";
    /// <summary>
    /// GAS-关卡 磁场解锁
    /// </summary>
    public const string RACE_X_MAGNET = "Race_{0}_Magnet_{1}";
    /// <summary>
    /// GAS-统计关卡模式
    /// </summary>
    public const string MODE_RACE = "Drive";
    /// <summary>
    /// GAS-关卡移速
    /// </summary>
    public const string RACE_GS = "Race_{0}_GS";
    /// <summary>
    /// GAS-关卡车轮转速
    /// </summary>
    public const string RACE_TS = "Race_{0}_TS";
    /// <summary>
    /// GAS-关卡移速
    /// </summary>
    public const string RACE_NEAR = "Race_{0}_Near";
    /// <summary>
    /// GAS-关卡车轮转速
    /// </summary>
    public const string RACE_FAR = "Race_{0}_Far";

    /// <summary>
    /// GAP-头像
    /// </summary>
    public const string HEAD = "Head";
    /// <summary>
    /// GAP-头像
    /// </summary>
    public const string HEAD_X = "head_{0}";
    /// <summary>
    /// GAA-FPS统计
    /// </summary>
    public const string FPS = "FPS";
    /// <summary>
    /// GAE-FPS统计
    /// </summary>
    public const string RACE_X_FPS = "Race_{0}_FPS_{1}";
    /// <summary>
    /// GAE-意外渠道统计
    /// </summary>
    public const string CRACK = "Crack";
    /// <summary>
    /// 免佣充值失败
    /// </summary>
    public const string MMPayFail = "MMPayFail";
    /// <summary>
    /// 计费道具payment
    /// </summary>
    public const string GOODS_PAYMENT = "Goods_{0}_{1}_{2}";

    /// <summary>
    /// 特殊版本
    /// </summary>
    public const bool SPECIAL_NODLG = true;
    /// <summary>
    /// 特殊版本计费开关
    /// </summary>
    public const string SPECIAL_NODLG_KEY = "switch_protect";
    /// <summary>
    /// 特殊版本新手计费礼包开关(默认开)
    /// </summary>
    public const string SPECIAL_GIFT_START_KEY = "switch_gift_start";

    /// <summary>
    /// 试玩版本
    /// </summary>
    public const bool SPECIAL_DEMO = false;
    /// <summary>
    /// 试玩版本开关(默认开)
    /// </summary>
    public const string SPECIAL_DEMO_KEY = "switch_demo";

    /// <summary>
    /// GAA-性能统计
    /// </summary>
    public const string BUY_UPGRADE_FULL = "T_UPGRADE_FULL";
    /// <summary>
    /// GAA-性能统计
    /// </summary>
    public const string BUY_ITEM_MAGNET = "T_ITEM_MAGNET";
    /// <summary>
    /// GAA-性能统计
    /// </summary>
    public const string BUY_ITEM_N2O = "T_ITEM_N2O";
    /// <summary>
    /// GAA-性能统计
    /// </summary>
    public const string BUY_ITEM_DASH = "T_ITEM_DASH";
    /// <summary>
    /// GAA-性能统计
    /// </summary>
    public const string BUY_ITEM_GAS = "T_ITEM_GAS";
    /// <summary>
    /// GAA-性能统计
    /// </summary>
    public const string BUY_ITEM_COIN = "T_ITEM_COIN";
    /// <summary>
    /// GAA-性能统计
    /// </summary>
    public const string BUY_ITEM_DIAMOND = "T_ITEM_DIAMOND";
    /// <summary>
    /// GAA-道具统计-车辆升级
    /// </summary>
    public const string CAR_UPGRADE = "CarUpgrade";
    /// <summary>
    /// GAA-道具统计-N级数
    /// </summary>
    public const string CAR_UPGRADE_ID = "Car_Id_{0}";
    /// <summary>
    /// GAA-道具统计-解锁车辆
    /// </summary>
    public const string CAR_UNLOCK = "CarUnlock";
    /// <summary>
    /// GAA-道具统计-通过普通碎片N级解锁车辆
    /// </summary>
    public const string CAR_UNLOCK_VIA_FRAGMENT = "Via_Fragment_Car_Id_{0}";
    /// <summary>
    /// GAA-道具统计-兑换解锁N级车辆
    /// </summary>
    public const string CAR_UNLOCK_VIA_EXCHANGE = "Via_Exchange_Car_Id_{0}";
    /// <summary>
    /// GAA-道具统计-该N级玩家进入关卡
    /// </summary>
    public const string PLAY_LEVEL = "PlayLevel";
    /// <summary>
    /// GAA-道具统计-扫荡N级玩家进入某一普通关卡
    /// </summary>
    public const string PLAY_LEVEL_VIA_SWEEP = "Via_Sweep_Normal_Level_Id_{0}";
    /// <summary>
    /// GAA-道具统计-扫荡N级玩家进入某一地狱关卡
    /// </summary>
    public const string PLAY_LEVEL_VIA_SWEEP_HELL = "Via_Sweep_Hell_Level_Id_{0}";
    /// <summary>
    /// GAA-道具统计-N级玩家进入某一普通关卡
    /// </summary>
    public const string PLAY_LEVEL_VIA_PLAY = "Via_Play_Normal_Level_Id_{0}";
    /// <summary>
    /// GAA-道具统计-N级玩家进入某一地狱关卡
    /// </summary>
    public const string PLAY_LEVEL_VIA_PLAYHELL = "Via_Play_Hell_Level_Id_{0}";
    /// <summary>
    /// GAA-道具统计-进入扫荡界面后，系统自动刷新获得N级关卡
    /// </summary>
    public const string PLAY_LEVEL_VIA_REFRESH = "Via_Refresh_Sweep_Level_Id_{0}";
    /// <summary>
    /// GAA-道具统计-N级玩家从通关普通关卡-输关卡
    /// </summary>
    public const string PLAY_LEVEL_LOSE = "Lose_Normal_Level_Id_{0}";
    /// <summary>
    /// GAA-道具统计-N级玩家从以进入地狱-輸关卡
    /// </summary>
    public const string PLAY_LEVEL_LOSE_HELL = "Lose_Hell_Level_Id_{0}";
    /// <summary>
    /// GAA-道具统计-以通过某关卡
    /// </summary>
    public const string PRECIOUS = "Precious";
    /// <summary>
    /// GAA-道具统计-一通关该关卡并且BAS评级
    /// </summary>
    public const string PRECIOUS_BAS = "BAS";
    /// <summary>
    /// GAA-道具统计-2通关该关卡并且A评级
    /// </summary>
    public const string PRECIOUS_AS_ONE = "AS_One";
    /// <summary>
    /// GAA-道具统计-3通关该关卡并且S评级
    /// </summary>
    public const string PRECIOUS_AS_TEN = "AS_Ten";
    /// <summary>
    /// GAA-道具统计-每日组队奖励次数
    /// </summary>
    public const string BONUS_TEAM_BONUS = "TeamBonus";
    /// <summary>
    /// GAA-道具统计-每日组队奖励次数
    /// </summary>
    public const string BONUS_TEAM_BONUS_COUNT = "Daily_Count_{0}";
    /// <summary>
    /// GAA-道具统计-商店
    /// </summary>
    public const string STORE = "Store";
    /// <summary>
    /// GAA-道具统计-商店出现
    /// </summary>
    public const string STORE_SHOW = "Show";
    /// <summary>
    /// GAA-道具统计-首充礼包出现
    /// </summary>
    public const string STORE_FIRST_CONSUMPTION = "Unlock_First_Consumption";
    /// <summary>
    /// GAA-道具统计-限时直购出现
    /// </summary>
    public const string STORE_LIMIT_PRESENT = "Unlock_Limit_Present";
    /// <summary>
    /// GAA-道具统计-氮气出现
    /// </summary>
    public const string STORE_GAS_LIMIT = "Unlock_Gas_Limit";
    /// <summary>
    /// GAA-道具统计-满N2O出现
    /// </summary>
    public const string STORE_FULL_N2O = "Unlock_Full_N2O";
    /// <summary>
    /// GAA-道具统计-双金币出现
    /// </summary>
    public const string STORE_DOUBLE_COIN_LIMIT = "Unlock_Double_Coin_Limit";
    /// <summary>
    /// GAA-道具统计-绝对获得出现
    /// </summary>
    public const string STORE_ABSOLUTE_OBTAIN_LIMIT = "Unlock_Absolute_Obtain_Limit";
    /// <summary>
    /// GAA-道具统计-3N2O出现
    /// </summary>
    public const string STORE_THREE_N2O = "Unlock_Three_N2O";
    /// <summary>
    /// GAA-道具统计-挑战地狱出现
    /// </summary>
    public const string STORE_CHALLENGE_HELL_LIMIT = "Unlock_Challenge_Hell_Limit";
    /// <summary>
    /// GAA-道具统计-钻石包N给类型
    /// </summary>
    public const string STORE_BUY_DIAMOND_PACK = "Buy_Diamond_Pack_{0}";
    /// <summary>
    /// GAA-道具统计-金币包N给类型
    /// </summary>
    public const string STORE_BUY_COIN_PACK = "Buy_Coin_Pack_{0}";
    /// <summary>
    /// GAA-道具统计-车辆等级包N给类型
    /// </summary>
    public const string STORE_BUY_CAR_CURRENCY_PACK = "Buy_Car_Currency_{0}";
    /// <summary>
    /// GAA-签到
    /// </summary>
    public const string CHECK_IN = "CheckIn";
    /// <summary>
    /// 合并搜集的渠道后缀
    /// </summary>
    public const string CHANNEL_ID = "{0}";

    /// <summary>
    /// Shared start mark for the timed steps; CheckFirstLaunch, CheckFirstClickLevel,
    /// CheckFirstClickCar and CheckFirstClickStart each reset it, so GetCustomTime measures from
    /// whichever of these ran last.
    /// </summary>
    static double startTime;
    /// <summary>
    /// Written only by GetCustomTime; nothing else reads it after the subtraction.
    /// </summary>
    static double endTime;

    /// <summary>
    /// 一般事件统计
    /// </summary>
    /// <param name="eventId"></param>
    public static void onEvent(string eventId)
    {
    }

    /// <summary>
    /// Every one-time check and store counter in this class reports through this overload, with the
    /// first argument as the event group and the second as the label within it.
    /// </summary>
    public static void OnEvent(string eventId, string clickId)
    {
        PlatformUtil.OnEvent(eventId, clickId);
    }

    /// <summary>
    /// 计数类型的自定义事件
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="count">累加次数</param>
    public static void onEvent(string eventId, int count)
    {
    }

    /// <summary>
    /// 计算统计事件
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="comparison"></param>
    public static void onEventCalculate(string eventId, string comparison)
    {
    }

    /// <summary>
    /// 静态数据统计
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="options"></param>
    /// <param name="values"></param>
    public static void onEventCalculate(string eventId, string[] options, string[] values)
    {
    }

    /// <summary>
    /// 开始关卡统计
    /// </summary>
    /// <param name="levelId"></param>
    public static void StartLevel(string levelId)
    {
        // Level start, fail and finish are passed straight through with the caller's level id;
        // pairing them up is left to the platform layer.
        PlatformUtil.StartLevel(levelId);
    }

    /// <summary>
    /// 关卡失败统计
    /// </summary>
    /// <param name="levelId"></param>
    public static void FailLevel(string levelId)
    {
        PlatformUtil.FailLevel(levelId);
    }

    /// <summary>
    /// 结束关卡统计
    /// </summary>
    /// <param name="levelId"></param>
    public static void FinishLevel(string levelId)
    {
        PlatformUtil.FinishLevel(levelId);
    }

    /// <summary>
    /// 充值人民币
    /// </summary>
    /// <param name="yuan"></param>
    /// <param name="coin"></param>
    public static void Pay(double yuan, double coin)
    {
        // Both Pay overloads hand their values through unchanged; no conversion or rounding
        // happens here.
        PlatformUtil.Pay(yuan, coin);
    }

    /// <summary>
    /// 官方平台充值
    /// </summary>
    /// <param name="item"></param>
    /// <param name="quantity"></param>
    /// <param name="price"></param>
    /// <param name="source"></param>
    public static void Pay(double price, string item, int quantity, double source)
    {
        PlatformUtil.Pay(price, item, quantity, source);
    }

    /// <summary>
    /// 道具购买
    /// </summary>
    /// <param name="item"></param>
    /// <param name="amount"></param>
    /// <param name="price"></param>
    public static void Buy(string item, int amount, double price)
    {
        PlatformUtil.Buy(item, amount, price);
    }

    /// <summary>
    /// 道具使用
    /// </summary>
    /// <param name="item"></param>
    /// <param name="amount"></param>
    /// <param name="price"></param>
    public static void Use(string item, int amount, double price)
    {
        PlatformUtil.Use(item, amount, price);
    }

    /// <summary>
    /// 奖励道具获得
    /// </summary>
    /// <param name="item"></param>
    /// <param name="amount"></param>
    /// <param name="price"></param>
    /// <param name="trigger"></param>
    public static void Bonus(string item, int amount, double price, int trigger)
    {
        PlatformUtil.Bonus(item, amount, price, trigger);
    }
    /// <summary>
    /// 应用切入切出
    /// </summary>
    public static void Resume()
    {
        PlatformUtil.Resume();
    }

    public static void Pause()
    {
        PlatformUtil.Pause();
    }

    /// <summary>
    /// 刷新数据
    /// </summary>
    public static void FlushData()
    {
        PlatformUtil.FlushData();
    }

    /// <summary>
    /// 获取后台配置参数
    /// </summary>
    public static string GetConfigParams(string key, bool launch = false)
    {
        return PlatformUtil.GetConfigParams(key, launch);
    }

    /// <summary>
    /// 上传意外渠道
    /// </summary>
    public static void UploadCrackChannel()
    {
        // A missing key reads as the default 1, so a fresh install reports once; after that the
        // stored -1 blocks every later call.
        if (PlayerPrefs.GetInt("is_first_upload_crack_channel", 1) == 1)
        {
            // The flag is cleared before the event is sent, so a failure inside OnEvent or
            // FlushData still leaves this as a one-time report.
            PlayerPrefs.SetInt("is_first_upload_crack_channel", -1);
            OnEvent(CRACK, PlatformUtil.GetChannelId());
            // Flushed at once so the channel report goes out without waiting for the next batch.
            FlushData();
        }
    }

    /// <summary>
    /// 检查是否第一次启动
    /// </summary>
    /// <returns></returns>
    public static void CheckFirstLaunch()
    {
        // The timer is reset on every launch, not only the first, so later timed steps measure
        // from the latest launch unless a click check resets it again.
        startTime = new TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        // The pattern used by every CheckFirst method: default 1 means not yet seen, -1 means
        // already reported, so each event fires at most once per install unless the stored
        // preferences are cleared.
        if (PlayerPrefs.GetInt("is_first_launch", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_launch", -1);
            //开始
            OnEvent(STEP, STEP_00);
            // The same first launch is recorded in two groups: as a step in the guide funnel and
            // as a screen visit.
            OnEvent(VISIT, START);
        }
    }

    /// <summary>
    /// 第一次进入主界面
    /// </summary>
    public static void CheckFirstMainView()
    {
        if (PlayerPrefs.GetInt("is_first_main_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_main_view", -1);
            OnEvent(STEP, STEP_20);
        }
    }
    /// <summary>
    /// 第一次进入主界面
    /// </summary>
    public static void CheckFirstVisitMainView()
    {
        if (PlayerPrefs.GetInt("is_first_visit_main_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_visit_main_view", -1);
            OnEvent(VISIT, IDLE);
        }
    }

    /// <summary>
    /// 第一次引导进入主界面统计
    /// </summary>
    public static void CheckFirstIntoMainGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_main_start", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_main_start", -1);
            OnEvent(STEP, STEP_15);
        }
    }
    /// <summary>
    /// 第一次结束引导主界面统计
    /// </summary>
    public static void CheckFirstEndMainGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_main_end", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_main_end", -1);
            OnEvent(STEP, STEP_17);
        }
    }

    public static void CheckFirstTaskView()
    {
        if (PlayerPrefs.GetInt("is_first_task_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_task_view", -1);
            OnEvent(VISIT, TASK);
        }
    }

    /// <summary>
    /// 第一次进入试驾界面
    /// </summary>
    public static void CheckFirstTryView()
    {
        if (PlayerPrefs.GetInt("is_first_try_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_try_view", -1);
            OnEvent(VISIT, TRY);
        }
    }

    public static void CheckFirstTryViewFromGarage()
    {
        if (PlayerPrefs.GetInt("is_first_try_view_from_garage", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_try_view_from_garage", -1);
            OnEvent(VISIT, TRY_FROM_GARAGE);
        }
    }

    /// <summary>
    /// 第一次进入礼包界面
    /// </summary>
    public static void CheckFirstGiftView()
    {
        if (PlayerPrefs.GetInt("is_first_gift_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_gift_view", -1);
            OnEvent(VISIT, GIFT);
        }
    }

    /// <summary>
    /// 第一次进入设置界面
    /// </summary>
    public static void CheckFirstSettingView()
    {
        if (PlayerPrefs.GetInt("is_first_setting_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_setting_view", -1);
            OnEvent(VISIT, SETUP);
        }
    }

    /// <summary>
    /// 第一次进入个人界面
    /// </summary>
    public static void CheckFirstPersonalView()
    {
        if (PlayerPrefs.GetInt("is_first_personal_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_personal_view", -1);
            OnEvent(VISIT, PERSON);
        }
    }

    /// <summary>
    /// 第一次修改头像名字界面
    /// </summary>
    public static void CheckFirstPersonalChange(string name, string oldIcon)
    {
        // Only a changed icon is reported; the current icon is read from GameSettings, so this has
        // to run after the new value is stored there.
        if (!GameSettings.HeroHead.Equals(oldIcon))
        {
            if (PlayerPrefs.GetInt("is_first_change_head", 1) == 1)
            {
                PlayerPrefs.SetInt("is_first_change_head", -1);
                OnEvent(VISIT, PERSON_HEAD);
            }
            // Unlike the visit flag above, this per-icon event fires on every change. Substring(8)
            // expects the icon name to be at least 8 characters long; a shorter name throws.
            OnEvent(PERSON_HEAD, string.Format(HEAD_X, GameSettings.HeroHead.Substring(8)));
        }
        // A changed name only sets the one-time visit event; the name itself is never sent.
        if (!GameSettings.HeroName.Equals(name))
        {
            if (PlayerPrefs.GetInt("is_first_change_name", 1) == 1)
            {
                PlayerPrefs.SetInt("is_first_change_name", -1);
                OnEvent(VISIT, PERSON_NAME);
            }
        }
    }

    /// <summary>
    /// 第一次进入帮助界面
    /// </summary>
    public static void CheckFirstHelpView()
    {
        if (PlayerPrefs.GetInt("is_first_help_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_help_view", -1);
            OnEvent(VISIT, HELP);
        }
    }

    /// <summary>
    /// 第一次进入关于界面
    /// </summary>
    public static void CheckFirstAboutView()
    {
        if (PlayerPrefs.GetInt("is_first_about_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_about_view", -1);
            OnEvent(VISIT, ABOUT);
        }
    }

    /// <summary>
    /// 第一次进入意见反馈界面
    /// </summary>
    public static void CheckFirstFeedbackView()
    {
        if (PlayerPrefs.GetInt("is_first_feedback_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_feedback_view", -1);
            OnEvent(VISIT, FEEDBACK);
        }
    }

    /// <summary>
    /// 第一次进入商店界面
    /// </summary>
    public static void CheckFirstStoreView()
    {
        if (PlayerPrefs.GetInt("is_first_store_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_store_view", -1);
            OnEvent(VISIT, SHOP);
        }
    }

    /// <summary>
    /// 第一次进入商店tab界面
    /// </summary>
    public static void CheckFirstStoreTab01()
    {
        if (PlayerPrefs.GetInt("is_first_store_tab_01", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_store_tab_01", -1);
            OnEvent(VISIT, SHOP_1);
        }
    }
    /// <summary>
    /// 第一次进入商店tab界面
    /// </summary>
    public static void CheckFirstStoreTab02()
    {
        if (PlayerPrefs.GetInt("is_first_store_tab_02", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_store_tab_02", -1);
            OnEvent(VISIT, SHOP_2);
        }
    }
    /// <summary>
    /// 第一次进入商店tab界面
    /// </summary>
    public static void CheckFirstStoreTab03()
    {
        if (PlayerPrefs.GetInt("is_first_store_tab_03", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_store_tab_03", -1);
            OnEvent(VISIT, SHOP_3);
        }
    }
    /// <summary>
    /// 第一次进入商店tab界面
    /// </summary>
    public static void CheckFirstStoreTab04()
    {
        if (PlayerPrefs.GetInt("is_first_store_tab_04", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_store_tab_04", -1);
            OnEvent(VISIT, SHOP_4);
        }
    }

    /// <summary>
    /// 第一次进入女朋友界面
    /// </summary>
    public static void CheckFirstAssistView()
    {
        if (PlayerPrefs.GetInt("is_first_assist_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_assist_view", -1);
            OnEvent(VISIT, ASSIST);
        }
    }

    /// <summary>
    /// 第一次女朋友界面-升级
    /// </summary>
    public static void CheckFirstAssistUp()
    {
        if (PlayerPrefs.GetInt("is_first_assist_up", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_assist_up", -1);
            OnEvent(VISIT, ASSIST_UP);
        }
    }
    /// <summary>
    /// 第一次关卡点击统计
    /// </summary>
    public static void CheckFirstClickLevel()
    {
        // The timer starts on every level click. If this runs again before the first entry is
        // recorded, CheckFirstIntoLevel measures from the latest click.
        startTime = new TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        if (PlayerPrefs.GetInt("is_first_click_level", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_click_level", -1);
            OnEvent(STEP, STEP_21);
        }
    }

    /// <summary>
    /// 第一次进入关卡统计
    /// </summary>
    public static void CheckFirstIntoLevel()
    {
        if (PlayerPrefs.GetInt("is_first_into_level", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_into_level", -1);
            // The elapsed time is read before the two events are sent, so their send time is not
            // part of the value.
            string custom = GetCustomTime();
            OnEvent(STEP, STEP_22);
            // Produces a label such as "23-Scene_07" for about seven seconds between the level
            // click and entry.
            OnEvent(STEP, string.Format(STEP_23, custom));
        }
    }

    /// <summary>
    /// 第一次进入引导奖励统计
    /// </summary>
    public static void CheckFirstIntoRewardGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_reward_start", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_reward_start", -1);
            OnEvent(STEP, STEP_51);
        }
    }

    /// <summary>
    /// 第一次结束引导奖励统计
    /// </summary>
    public static void CheckFirstEndRewardGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_reward_end", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_reward_end", -1);
            OnEvent(STEP, STEP_53);
        }
    }

    /// <summary>
    /// 第一次进入引导跳转统计
    /// </summary>
    public static void CheckFirstIntoLevelGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_level_start", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_level_start", -1);
            OnEvent(STEP, STEP_06);
        }
    }

    /// <summary>
    /// 第一次结束引导跳转统计
    /// </summary>
    public static void CheckFirstEndLevelGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_level_end", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_level_end", -1);
            OnEvent(STEP, STEP_08);
        }
    }
    /// <summary>
    /// 第一次进入关卡详情界面统计
    /// </summary>
    public static void CheckFirstLevelDetailView()
    {
        if (PlayerPrefs.GetInt("is_first_level_detail_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_level_detail_view", -1);
            OnEvent(STEP, STEP_24);
        }
    }
    /// <summary>
    /// 第一次点击车辆统计
    /// </summary>
    public static void CheckFirstClickCar()
    {
        // As with the level click, the timer restarts on every car click, and CheckFirstIntoCar
        // reports the time since the most recent one.
        startTime = new TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        if (PlayerPrefs.GetInt("is_first_click_car", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_click_car", -1);
            OnEvent(STEP, STEP_25);
        }
    }

    /// <summary>
    /// 第一次进入车辆统计
    /// </summary>
    public static void CheckFirstIntoCar()
    {
        if (PlayerPrefs.GetInt("is_first_into_car", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_into_car", -1);
            string custom = GetCustomTime();
            OnEvent(STEP, STEP_26);
            // Produces a label such as "27-Car_12" for about twelve seconds between the car click
            // and entry.
            OnEvent(STEP, string.Format(STEP_27, custom));
        }
    }
    /// <summary>
    /// 第一次进入车辆界面统计
    /// </summary>
    public static void CheckFirstGarageView()
    {
        if (PlayerPrefs.GetInt("is_first_garage_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_garage_view", -1);
            OnEvent(VISIT, GARAGE);
        }
    }

    /// <summary>
    /// 首次打开车辆界面礼包
    /// </summary>
    public static void CheckFirstCarPackage()
    {
        if (PlayerPrefs.GetInt("is_first_car_package", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_car_package", -1);
            OnEvent(VISIT, CAR_PACKAGE);
        }
    }

    /// <summary>
    /// 第一次进入引导车辆统计
    /// </summary>
    public static void CheckFirstIntoCarGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_car_start", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_car_start", -1);
            OnEvent(STEP, STEP_09);
        }
    }

    /// <summary>
    /// 第一次结束引导车辆统计
    /// </summary>
    public static void CheckFirstEndCarGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_car_end", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_car_end", -1);
            OnEvent(STEP, STEP_11);
        }
    }

    /// <summary>
    /// 第一次车辆界面-升级统计
    /// </summary>
    public static void CheckFirstCarUpView()
    {
        if (PlayerPrefs.GetInt("is_first_car_up_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_car_up_view", -1);
            OnEvent(VISIT, CAR_UP);
        }
    }

    /// <summary>
    /// 第一次车辆界面-升级-确认统计
    /// </summary>
    public static void CheckFirstCarUpOK()
    {
        if (PlayerPrefs.GetInt("is_first_car_up_ok", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_car_up_ok", -1);
            OnEvent(VISIT, CAR_UP_OK_BUTTON);
        }
    }

    /// <summary>
    /// 第一次车辆界面-喷漆统计
    /// </summary>
    public static void CheckFirstCarPaintView()
    {
        if (PlayerPrefs.GetInt("is_first_color", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_color", -1);
            OnEvent(VISIT, CAR_COLOR);
        }
    }

    /// <summary>
    /// 第一次车辆界面-喷漆-确认统计
    /// </summary>
    public static void CheckFirstCarPaintOK()
    {
        if (PlayerPrefs.GetInt("is_first_color_ok", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_color_ok", -1);
            OnEvent(VISIT, CAR_COLOR_OK);
        }
    }

    /// <summary>
    /// 第一次装备界面统计
    /// </summary>
    public static void CheckFirstCarEquipView()
    {
        if (PlayerPrefs.GetInt("is_first_car_equip_view", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_car_equip_view", -1);
            OnEvent(STEP, STEP_28);
        }
    }
    /// <summary>
    /// 第一次进入装备引导统计
    /// </summary>
    public static void CheckFirstIntoEquipGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_equip_start", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_equip_start", -1);
            OnEvent(STEP, STEP_12);
        }
    }
    /// <summary>
    /// 第一次结束装备引导统计
    /// </summary>
    public static void CheckFirstEndEquipGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_equip_end", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_equip_end", -1);
            OnEvent(STEP, STEP_14);
        }
    }

    /// <summary>
    /// 第一次点击开始统计
    /// </summary>
    public static void CheckFirstClickStart()
    {
        // Restarts the shared timer, but no timed step shown here follows this click.
        startTime = new TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        if (PlayerPrefs.GetInt("is_first_click_start", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_click_start", -1);
            OnEvent(STEP, STEP_29);
        }
    }

    /// <summary>
    /// 第一次引导退出统计
    /// </summary>
    public static void CheckFirstQuitRaceGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_race_quit", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_race_quit", -1);
            OnEvent(STEP, STEP_04);
        }
    }

    /// <summary>
    /// 第一次统计结束关卡引导
    /// </summary>
    public static void CheckFirstEndRaceGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_race_end", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_race_end", -1);
            OnEvent(STEP, STEP_05);
        }
    }
    /// <summary>
    /// 第一次统计奖励开启关卡引导
    /// </summary>
    public static void CheckFirstOpenBox()
    {
        if (PlayerPrefs.GetInt("is_first_open_box", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_open_box", -1);
            OnEvent(VISIT, BOX);
        }
    }
    /// <summary>
    /// 第一次统计奖励开启VIP
    /// </summary>
    public static void CheckFirstOpenBoxVIP()
    {
        if (PlayerPrefs.GetInt("is_first_open_box_vip", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_open_box_vip", -1);
            OnEvent(VISIT, BOX_VIP);
        }
    }
    /// <summary>
    /// 第一次结束引导统计
    /// </summary>
    public static void CheckFirstEndGuide()
    {
        if (PlayerPrefs.GetInt("is_first_guide_end", 1) == 1)
        {
            PlayerPrefs.SetInt("is_first_guide_end", -1);
            OnEvent(STEP, STEP_18);
        }
    }

    /// <summary>
    /// 获取自定义时长字符串
    /// </summary>
    /// <returns></returns>
    private static string GetCustomTime()
    {
        // Uses local wall-clock time, so a clock change between start and end shifts the result
        // and can make it negative.
        endTime = new TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        // If no start method has run since the app launched, startTime is still 0 and the
        // difference is huge; the cap below turns it into 99.
        double seconds = (endTime - startTime);
        if (seconds > 99)
        {
            // Capped so the label stays two digits: 150.4 s becomes "99".
            seconds = 99;
        }
        // Rounds to the nearest second and pads to two digits: 3.6 s gives "04". A negative
        // difference gives a label such as "-03".
        return string.Format("{0:D2}", Mathf.RoundToInt((float)seconds));
    }

    /// <summary>
    /// 整理FPS-得到数据中心数值
    /// </summary>
    /// <returns></returns>
    public static string FormatFPS()
    {
        // Reads FPSCounter2's current values; the figures cover whatever period that counter has
        // collected.
        float averageFPS = FPSCounter2.averageFPS;
        float minimumFPS = FPSCounter2.minimumFPS;
        //((fps - 1) / 10)并且大于4的都归到4去
        int average = (int)(averageFPS - 1) / 10;
        if (average > 4)
        {
            average = 4;
        }
        // The minimum frame rate uses the same buckets: 9 gives 0, 33 gives 3.
        int minimum = (int)(minimumFPS - 1) / 10;
        if (minimum > 4)
        {
            minimum = 4;
        }
        // The minimum comes first, then the average: minimum 9 and average 58.7 give "0_4".
        return string.Format(TAB_X_Y, minimum, average);
    }

    /// <summary>
    /// 车辆升级统计
    /// </summary>
    /// <param name="index"></param>
    public static void CheckCarUpgrade(int index)
    {
        // Each of these helpers sends one event under a fixed group, with the index formatted into
        // the label, e.g. "Car_Id_3".
        OnEvent(CAR_UPGRADE, string.Format(CAR_UPGRADE_ID, index));
    }

    /// <summary>
    /// 通过普通碎片解锁N级车辆统计
    /// </summary>
    /// <param name="index"></param>
    public static void CheckCarUnlockViaFragment(int index)
    {
        OnEvent(CAR_UNLOCK, string.Format(CAR_UNLOCK_VIA_FRAGMENT, index));
    }

    /// <summary>
    /// 兑换解锁N级车辆统计
    /// </summary>
    /// <param name="index"></param>
    public static void CheckCarUnlockViaExchange(int index)
    {
        OnEvent(CAR_UNLOCK, string.Format(CAR_UNLOCK_VIA_EXCHANGE, index));
    }

    /// <summary>
    /// 该N级玩家扫荡某一关卡，进入某关卡情况
    /// </summary>
    /// <param name="index"></param>
    public static void CheckPlayLevelViaSweep(int index)
    {
        OnEvent(PLAY_LEVEL, string.Format(PLAY_LEVEL_VIA_SWEEP, index));
    }
    /// <summary>
    /// 该N级玩家进入某一关卡情况
    /// </summary>
    /// <param name="index"></param>
    public static void CheckPlayLevelViaPlay(int index)
    {
        OnEvent(PLAY_LEVEL, string.Format(PLAY_LEVEL_VIA_PLAY, index));
    }
    /// <summary>
    /// 进入扫荡界面后，系统自动刷新获得N级关卡
    /// </summary>
    /// <param name="index"></param>
    public static void CheckRefreshSweepLevel(int index)
    {
        OnEvent(PLAY_LEVEL, string.Format(PLAY_LEVEL_VIA_REFRESH, index));
    }
    /// <summary>
    /// 该N级玩家进入该关卡，摔倒了失败情况
    /// </summary>
    /// <param name="index"></param>
    public static void CheckLoseLevel(int index)
    {
        OnEvent(PLAY_LEVEL, string.Format(PLAY_LEVEL_LOSE, index));
    }
    /// <summary>
    /// 一通关该关卡并且BAS评级
    /// </summary>
    public static void CheckPreciousBAS()
    {
        OnEvent(PRECIOUS, PRECIOUS_BAS);
    }
    /// <summary>
    /// 通关该关卡并且A评级
    /// </summary>
    public static void CheckPreciousASOne()
    {
        OnEvent(PRECIOUS, PRECIOUS_AS_ONE);
    }
    /// <summary>
    /// 通关该关卡并且S评级
    /// </summary>
    public static void CheckPreciousASTen()
    {
        OnEvent(PRECIOUS, PRECIOUS_AS_TEN);
    }

    /// <summary>
    /// 每日第N次完成组队奖励
    /// </summary>
    /// <param name="index"></param>
    public static void CheckTeamBonusDailyCount(int index)
    {
        OnEvent(BONUS_TEAM_BONUS, string.Format(BONUS_TEAM_BONUS_COUNT, index));
    }

    /// <summary>
    /// 商店配置启动的时候统计显示
    /// </summary>
    public static void CheckShowStore()
    {
        // The store offer helpers below send a fixed label with no count, so each call adds one
        // event and repeats are not filtered out.
        OnEvent(STORE, STORE_SHOW);
    }
    /// <summary>
    /// 显示首充礼包
    /// </summary>
    public static void CheckUnlockFirstConsumption()
    {
        OnEvent(STORE, UMengConstant.STORE_FIRST_CONSUMPTION);
    }
    /// <summary>
    /// 显示限时直购
    /// </summary>
    public static void CheckUnlockLimitPresent()
    {
        OnEvent(STORE, UMengConstant.STORE_LIMIT_PRESENT);
    }
    /// <summary>
    /// 显示氮气
    /// </summary>
    public static void CheckUnlockGasLimit()
    {
        OnEvent(STORE, UMengConstant.STORE_GAS_LIMIT);
    }

    /// <summary>
    /// 显示满N2O充值
    /// </summary>
    public static void CheckUnlockFullN2O()
    {
        OnEvent(STORE, UMengConstant.STORE_FULL_N2O);
    }
    /// <summary>
    /// 显示双金币充值
    /// </summary>
    public static void CheckUnlockDoubleCoinLimit()
    {
        OnEvent(STORE, UMengConstant.STORE_DOUBLE_COIN_LIMIT);
    }
    /// <summary>
    /// 显示绝对获得
    /// </summary>
    public static void CheckUnlockAbsoluteObtainLimit()
    {
        OnEvent(STORE, UMengConstant.STORE_ABSOLUTE_OBTAIN_LIMIT);
    }
    /// <summary>
    /// 显示3N2O折扣
    /// </summary>
    public static void CheckUnlockThreeN2O()
    {
        OnEvent(STORE, UMengConstant.STORE_THREE_N2O);
    }
    /// <summary>
    /// 显示挑战地狱
    /// </summary>
    public static void CheckUnlockChallengeHellLimit()
    {
        OnEvent(STORE, UMengConstant.STORE_CHALLENGE_HELL_LIMIT);
    }

    /// <summary>
    /// 钻石包的购买情况
    /// </summary>
    public static void CheckBuyDiamondPack(int index)
    {
        OnEvent(STORE, string.Format(STORE_BUY_DIAMOND_PACK, index));
    }
    /// <summary>
    /// 金币包的购买情况
    /// </summary>
    public static void CheckBuyCoinPack(int index)
    {
        OnEvent(STORE, string.Format(STORE_BUY_COIN_PACK, index));
    }
    /// <summary>
    /// 车辆等级包的购买情况
    /// </summary>
    public static void CheckBuyCarCurrency(int index)
    {
        OnEvent(STORE, string.Format(STORE_BUY_CAR_CURRENCY_PACK, index));
    }
}
