/*
 * Holds the game's shared constants and a little static state: screen heights, scene and
 * scene-object names, UI names, prefab paths, guide-completion and data key strings, mode and
 * result codes, and delegate types. The GetKey methods join fixed text with a level, car, paint,
 * chapter, task, gift or mode value to build per-item key strings; for example,
 * GetKeyLevelLocked(3) gives "LEVEL_LOCKED_3". The two scene helpers store scene names in static
 * fields before loading. Those names survive the scene switch and can be read back through
 * replaceFromScene and replaceToScene. Assigning timeEndOfLock recomputes the time-lock flags from
 * the given end time.
 */
using System;
using UnityEngine;

/// <summary>
/// Static class, so every member is reached as Constant.X and its static fields keep their values
/// across scene loads for the life of the process.
/// </summary>
public static class Constant
{
    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// 游戏分辨率---手游的标准屏幕高度为800
    ////////////////////////////////////////////////////////////////////////////////////////////////
    public const float HD_HEIGHT = 800f;
    /// <summary>
    /// The lower of the two reference heights; 450 / 800 = 0.5625 of HD_HEIGHT.
    /// </summary>
    public const float SD_HEIGHT = 450f;

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// 关卡场景名称
    ////////////////////////////////////////////////////////////////////////////////////////////////
    // 动画场景
    public const string SCENE_ANIMATION = "AnimationScene";
    // 预加载场景
    public const string SCENE_PRELOAD = "PreloadScene";
    // 公共场景
    public const string SCENE_COMMON = "CommonScene";
    // 加载场景
    public const string SCENE_LOADING = "LoadingScene";
    // 主场景
    public const string SCENE_MAIN = "MainScene";
    // 关卡场景
    public const string SCENE_LEVEL = "LevelScene";
    // 车场景
    public const string SCENE_CAR = "CarScene";
    // 设置场景
    public const string SCENE_SETTING = "SettingScene";
    // 赛车选择场景
    public const string SCENE_CAR_SEL = "CarSelScene";
    // 战役挑战场景
    public const string SCENE_LEVEL_SEL = "LevelScene";
    // 赛车场景
    public const string SCENE_RACE = "RaceScene";

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// 其他场景物体名称
    ////////////////////////////////////////////////////////////////////////////////////////////////
    // 摄像机背景
    public const string CAMERA_BG = "CameraBG";
    // 背景音乐
    public const string SOUND_BACKGROUND = "SoundBackground";
    // 游戏音效
    public const string SOUND_EFFECT = "SoundEffect";
    // 顶部信息条
    public const string TITLE_BAR_INFO = "TitleBarInfo";

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// UI名称
    ////////////////////////////////////////////////////////////////////////////////////////////////
    // UI根目录
    public const string UI_ROOT = "UIRoot";
    // 面板根目录
    public const string UI_PANEL_ROOT = "PanelRoot";
    // 签到界面
    public const string UI_VIEW_SIGN_IN = "ViewSignIn";
    // 【帮助】
    public const string UI_VIEW_ABOUT = "ViewAbout";

    // 【弹窗】提示框
    public const string UI_DIALOG_ALERT = "DialogAlert";
    // 【弹窗】操作框
    public const string UI_DIALOG_COMMON = "DialogCommon";
    // 【弹窗】修理框
    public const string UI_DIALOG_REPAIR = "DialogRepair";
    // 【弹窗】出售框
    public const string UI_DIALOG_SELL_CAR = "DialogSellCar";
    // 【弹窗】扫荡框
    public const string UI_DIALOG_SWEEP = "DialogSweep";
    // 【弹窗】加载框
    public const string UI_DIALOG_LOADING = "DialogLoading";
    // 【弹窗】广告框
    public const string UI_DIALOG_AD = "DialogAd";

    // 【帮助】
    public const string UI_VIEW_HELP = "ViewHelp";
    // 【设置】
    public const string UI_VIEW_SETTING = "ViewSetting";
    // 【关卡详情】
    public const string UI_VIEW_LEVEL_DETAIL = "ViewLevelDetail";
    // 【暂停】
    public const string UI_VIEW_PAUSE = "ViewPause";
    // 【商店】
    public const string UI_VIEW_STORE = "ViewStore";
    // 【活动】
    public const string UI_VIEW_ACTIVITY = "ViewActivity";
    // 【精品推荐】
    public const string UI_VIEW_PRECIOUS = "ViewPrecious";
    // 【新商店】
    public const string UI_VIEW_NEW_STORE = "ViewNewStore";
    // 【充值结算界面】
    public const string UI_VIEW_FIRST_CONSUMPTION = "ViewFirstConsumption";
    // 【VIP界面】
    public const string UI_VIEW_VIP = "ViewVIP";
    // 【引导界面】
    public const string UI_VIEW_GUIDE = "ViewGuide";
    // 【失败界面】
    public const string UI_VIEW_RESULT_AFTER_LOSE = "ViewResultAfterLose";
    // 【改装界面】
    public const string UI_VIEW_CAR_EQUIP = "ViewCarEquip";

    // 【遮罩】
    public const string UI_ITEM_MASK = "ItemMask";
    // 【向导】
    public const string UI_ITEM_GUIDE = "ItemGuide";
    // 【支付】
    public const string UI_OBJ_PAY = "ObjPay";
    // 【新弹窗提示框】
    public const string UI_NEW_DIALOG_HINT = "NewDialogHint";

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// 预设物体路径
    ////////////////////////////////////////////////////////////////////////////////////////////////  
    // 主页
    public const string RES_PRIMARY = "Prefab/View/ViewPrimary";
    // 关卡
    public const string RES_LEVEL = "Prefab/View/ViewLevel";
    // 章节
    public const string RES_CHAPTER = "Prefab/View/ViewChapter";
    // VIP
    public const string RES_VIP = "Prefab/View/ViewVIP";
    // 擂台赛
    public const string RES_SOLO = "Prefab/View/ViewSolo";
    // 车场
    public const string RES_CAR = "Prefab/View/ViewCar";
    // 入口
    public const string RES_ENTRY = "Prefab/View/ViewEntry";
    // 选项
    public const string RES_OPTION = "Prefab/View/ViewOption";
    // 商店
    public const string RES_STORE = "Prefab/View/ViewStore";
    // 新商店
    public const string RES_NEW_STORE = "Prefab/View/ViewNewStore";
    // 活动界面
    public const string RES_ACTIVITY = "Prefab/View/ViewActivity";
    // 充值结算界面
    public const string RES_FIRST_CONSUMPTION = "Prefab/View/ViewFirstConsumption";
    // 精品推荐
    public const string RES_PRECIOUS = "Prefab/View/ViewPrecious";

    // 签到
    public const string RES_SIGN_IN = "Prefab/View/ViewSignIn";
    // 帮助
    public const string RES_ABOUT = "Prefab/View/ViewAbout";
    // 新版帮助界面
    public const string RES_NEW_ABOUT = "Prefab/View/NewViewAbout";

    // 关卡详情
    public const string RES_LEVEL_DETAIL = "Prefab/View/ViewLevelDetail";
    // 装备
    public const string RES_CAR_EQUIP = "Prefab/View/ViewCarEquip";
    // 改色
    public const string RES_CAR_PAINT = "Prefab/View/ViewCarPaint";
    // 升级
    public const string RES_CAR_UPGRADE = "Prefab/View/ViewCarUpgrade";

    // 暂停
    public const string RES_PAUSE = "Prefab/View/ViewPause";
    // 暂停界面
    public const string RES_NEW_PAUSE = "Prefab/View/NewViewPause";
    // 设置
    public const string RES_NEW_SETTING = "Prefab/View/NewViewSetting";
    // 结果
    public const string RES_NEW_RESULT = "Prefab/View/NewViewResult";
    // 失败
    public const string RES_RESULT_AFTER_LOSE = "Prefab/View/ViewResultAfterLose";
    // 胜利
    public const string RES_RESULT_AFTER_WIN = "Prefab/View/ViewResultAfterWin";

    // 帮助
    public const string RES_HELP = "Prefab/View/ViewHelp";
    // 帮助
    public const string RES_NEW_HELP = "Prefab/View/NewViewHelp";
    // 设置
    public const string RES_SETTING = "Prefab/View/ViewSetting";
    // 个人信息
    public const string RES_PERSONAL_INFO = "Prefab/View/ViewPersonalInfo";
    // 辅助辅助
    public const string RES_ASSISTANT_UPGRADE = "Prefab/View/ViewAssistantUpgrade";
    // 礼包界面
    public const string RES_GIFT = "Prefab/View/ViewGift";
    // 引导界面
    public const string RES_GUIDE = "Prefab/View/ViewGuide";
    // 任务界面
    public const string RES_TASK = "Prefab/View/ViewTask";
    // 客服界面
    public const string RES_SERVICE = "Prefab/View/ViewService";

    // 赛车教程
    public const string RES_RACE_TUTORIAL = "Prefab/Race/_RaceTutorial";

    // 【弹窗】Alert
    public const string RES_DIALOG_ALERT = "Prefab/DialogAlert";
    // 【弹窗】Quit
    public const string RES_DIALOG_QUIT = "Prefab/DialogQuit";
    // 【弹窗】Common
    public const string RES_DIALOG_COMMON = "Prefab/Component/DialogCommon";
    // 【弹窗】Repair
    public const string RES_DIALOG_REPAIR = "Prefab/Component/DialogRepair";
    // 【弹窗】SellCar
    public const string RES_DIALOG_SELL_CAR = "Prefab/Component/DialogSellCar";
    // 【弹窗】Ad
    public const string RES_DIALOG_AD = "Prefab/Component/DialogAd";
    // 【弹窗】Sweep
    public const string RES_DIALOG_SWEEP = "Prefab/Component/DialogSweep";
    // 【新弹窗提示框】
    public const string RES_NEW_DIALOG_HINT = "Prefab/Component/NewDialogHint";
    // 【弹窗】Loading
    public const string RES_DIALOG_LOADING = "Prefab/Component/DialogLoading";


    // 子项
    // 【帮助】
    public const string RES_ITEM_QA = "Prefab/Component/ItemQA";
    // 【奖励 连续登录、充值返利】
    public const string RES_ITEM_CONSUMPTION_BENEFIT = "Prefab/Component/ItemConsumptionBenefit";
    // 【奖励 每日礼包】
    public const string RES_ITEM_DAILY_BENEFIT = "Prefab/Component/ItemDailyBenefit";
    // 【任务】
    public const string RES_ITEM_TASK = "Prefab/Component/ItemTask";
    // 【签到】
    public const string RES_ITEM_SIGN_IN = "Prefab/Component/ItemSignIn";
    // 【特殊赠送的碎片信息Widget】
    public const string RES_ITEM_FRAGMENT_WIDGET = "Prefab/Component/ItemFragmentWidget";
    // 【章节】
    public const string RES_ITEM_CHAPTER = "Prefab/Component/ItemChapter";
    // 【关卡】
    public const string RES_ITEM_LEVEL = "Prefab/Component/ItemLevel";
    // 【VIP】
    public const string RES_ITEM_VIP = "Prefab/Component/ItemVIP";
    // 【新关卡】
    public const string RES_NEW_ITEM_LEVEL = "Prefab/Component/NewItemLevel";
    // 【赛车】
    public const string RES_ITEM_SOLO = "Prefab/Component/ItemSolo";
    // 【赛车动作】
    public const string RES_ITEM_SOLO_ACTION = "Prefab/Component/ItemSoloAction";
    // 【设置选项】
    public const string RES_ITEM_SETTING = "Prefab/Component/ItemSetting";
    // 【个人信息】
    public const string RES_ITEM_PROFILE = "Prefab/Component/ItemProfile";
    // 【帮助】
    public const string RES_ITEM_ABOUT = "Prefab/Component/ItemAbout";
    // 【帮助】
    public const string RES_ITEM_HELP = "Prefab/Component/ItemHelp";
    // 【个人信息-选择列表项】
    public const string RES_ITEM_PLAYER = "Prefab/Component/ItemPlayer";
    // 【奖励】
    public const string RES_ITEM_AWARD = "Prefab/Component/ItemAward";
    // 【赛车类型页签】
    public const string RES_ITEM_CLASS_TAB = "Prefab/Component/ItemClassTab";
    // 【赛车装备项】
    public const string RES_ITEM_EQUIPMENT = "Prefab/Component/ItemEquipment";
    // 【赛车涂装项】
    public const string RES_ITEM_PAINT = "Prefab/Component/ItemPaint";
    // 【比赛结果 个人信息】
    public const string RES_ITEM_PLAYER_RESULT = "Prefab/Component/ItemPlayerResult";
    // 【比赛结果 obj奖励 金币】
    public const string RES_ITEM_RESULT_AWARD_COIN = "Prefab/Component/ItemResultAwardCoin";
    // 【比赛结果 obj奖励 宝箱】
    public const string RES_ITEM_RESULT_AWARD_TREASURE = "Prefab/Component/ItemResultAwardTreasure";
    // Toast子项
    public const string RES_ITEM_TOAST = "Prefab/Component/ItemToast";
    // 助手升级界面
    public const string RES_ITEM_ASSISTANT = "Prefab/Component/ItemAssistant";
    // 【赛车battlestart中大标题条】
    public const string RES_ITEM_TITLE_BAR_INFO = "Prefab/Component/TitleBarInfo";
    // 【商店商品】
    public const string RES_ITEM_STORE_GOODS = "Prefab/Component/ItemStoreGoods";
    // 【精品商品】
    public const string RES_ITEM_PRECIOUS_GOODS = "Prefab/Component/ItemPreciousGoods";
    // 【新商店商品】
    public const string RES_ITEM_NEW_STORE_GOODS = "Prefab/Component/ItemNewStoreGoods";
    // 【限时双倍】
    public const string RES_ITEM_LIMIT_DOUBLE = "Prefab/Component/ItemLimitDouble";
    // 充值界面子界面
    public const string RES_VIEW_CONSUMPTION_BENEFIT = "Prefab/Component/ViewConsumptionBenefit";
    // 每日礼包
    public const string RES_VIEW_DAILY_BENEFIT = "Prefab/Component/ViewDailyBenefit";
    // 【限时送】
    public const string RES_ITEM_LIMIT_PRESENT = "Prefab/Component/ItemLimitPresent";
    // 【车队奖励】
    public const string RES_ITEM_TEAM_BONUS = "Prefab/Component/ItemTeamBonus";
    // 【可以滚动的商店商品】
    public const string RES_ITEM_STORE_GOODS_SCROLL = "Prefab/Component/ItemStoreGoodsScroll";
    // 【提醒】
    public const string RES_ITEM_MASK = "Prefab/Component/ItemMask";
    // 【礼包】
    public const string RES_ITEM_GIFT = "Prefab/Component/ItemGift";
    // 【向导】
    public const string RES_ITEM_GUIDE = "Prefab/Component/ItemGuide";
    // 【右上角的标志】
    public const string RES_ITEM_MARK_CORNER = "Prefab/Component/ItemMarkCorner";
    // 【支付】
    public const string RES_OBJ_PAY = "Prefab/Component/ObjPay";

    // 模型
    public const string RES_VEHICLES = "Prefab/Vehicles/";

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// 提示界面
    ////////////////////////////////////////////////////////////////////////////////////////////////

    public const string ANI_ITEM_TOAST = "AniItemToast";

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// 引导完成
    ////////////////////////////////////////////////////////////////////////////////////////////////

    // 【比赛/竞速】完成
    public const string GUIDE_FINISHED_RACING = "guide_finished_racing";
    // 第一/二/三手段经过
    public const string GUIDE_FINISHED_ONE = "guide_finished_one";
    /// <summary>
    /// Shares the comment above with GUIDE_FINISHED_ONE; the three keys differ only in the trailing
    /// word.
    /// </summary>
    public const string GUIDE_FINISHED_TWO = "guide_finished_two";
    /// <summary>
    /// Third of the one/two/three series; like the others it is a plain string, so the same text
    /// used elsewhere refers to the same entry.
    /// </summary>
    public const string GUIDE_FINISHED_THREE = "guide_finished_three";

    // 赛后简要结果完成 胜利
    public const string GUIDE_FINISHED_SIMPLE_RESULT_WIN = "guide_finished_simple_result_win";

    // 【主场景-简要关卡界面】完成
    public const string GUIDE_FINISHED_SIMPLE_LEVEL = "guide_finished_simple_level";
    // 【主场景-简要关卡界面】完成2
    public const string GUIDE_FINISHED_SIMPLE_LEVEL2 = "guide_finished_simple_level2";
    // 【主场景-简要入口界面】完成
    public const string GUIDE_FINISHED_SIMPLE_ENTRY = "guide_finished_simple_entry";
    // 【主场景-简要入口界面】完成2
    public const string GUIDE_FINISHED_SIMPLE_ENTRY2 = "guide_finished_simple_entry2";
    // 【主场景-简要宝藏入口界面】完成
    public const string GUIDE_FINISHED_SIMPLE_PRECIOUS_ENTRY = "guide_finished_simple_precious_entry";
    // 【主场景-简要宝藏界面】完成
    public const string GUIDE_FINISHED_SIMPLE_PRECIOUS = "guide_finished_simple_precious";
    // 【主场景-简要赛车入口界面】完成
    public const string GUIDE_FINISHED_SIMPLE_SOLO_ENTRY = "guide_finished_simple_solo_entry";
    // 【主场景-简要赛车入口界面】完成2
    public const string GUIDE_FINISHED_SIMPLE_SOLO_ENTRY2 = "guide_finished_simple_solo_entry2";
    // 【主场景-简要结果界面】完成
    public const string GUIDE_FINISHED_SIMPLE_RESULT = "guide_finished_simple_result";
    // 【主场景-简要结果界面】完成2
    public const string GUIDE_FINISHED_SIMPLE_RESULT2 = "guide_finished_simple_result2";
    // 【赛车场景-简要结果界面】完成
    public const string GUIDE_FINISHED_SIMPLE_SOLO_RESULT = "guide_finished_simple_solo_result";
    /// <summary>
    /// Second-stage counterpart of GUIDE_FINISHED_SIMPLE_SOLO_RESULT, marked by the trailing "2" in
    /// the same way as the other "...2" guide keys.
    /// </summary>
    public const string GUIDE_FINISHED_SIMPLE_SOLO_RESULT2 = "guide_finished_simple_solo_result2";
    // 碎片获得弹窗
    public const string GUIDE_FINISHED_FRAGMENT = "guide_finished_fragment";
    // 【赛车场景-简要游戏界面】完成
    public const string GUIDE_FINISHED_SIMPLE_SOLO = "guide_finished_simple_solo";
    // 【主场景-简要赛车界面】完成2
    public const string GUIDE_FINISHED_SIMPLE_SOLO2 = "guide_finished_simple_solo2";
    // 【主场景-简要车库界面】完成
    public const string GUIDE_FINISHED_SIMPLE_CAR = "guide_finished_simple_car";
    // 【赛车场景-简要车库界面】完成
    public const string GUIDE_FINISHED_SIMPLE_SOLO_CAR = "guide_finished_simple_solo_car";
    // 【赛车场景-简要改装界面】完成
    public const string GUIDE_FINISHED_SIMPLE_CAR_EQUIP = "guide_finished_simple_car_equip";
    // 【主场景-简要信息界面】完成
    public const string GUIDE_FINISHED_SIMPLE_MAIN = "guide_finished_simple_main";

    /// <summary>
    /// The bare text that every GUIDE_FINISHED_SIMPLE_* key above starts with; it is its own
    /// separate key and is not combined with them by any code shown.
    /// </summary>
    public const string GUIDE_FINISHED_SIMPLE = "guide_finished_simple";

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// 数据KEY
    ////////////////////////////////////////////////////////////////////////////////////////////////
    #region 配置
    // 第一次游戏
    public const string KEY_IS_FIRST_GAME = "is_first_game";
    // 已获得充值奖励
    public const string KEY_IS_CHARGED = "is_charged";

    #endregion

    #region 低频设置
    /// <summary>
    /// Only Fastest has an explicit value, so the rest count up from it: Fast = 1, Simple = 2, Good
    /// = 3, Beautiful = 4, Fantastic = 5. Casting a member to int gives that index. The six names
    /// match Unity's default quality level names in the same order.
    /// </summary>
    public enum QualityLevelEnum
    {
        /// <summary>
        /// 最快（开发期间）
        /// </summary>
        Fastest = 0,
        /// <summary>
        /// 超快
        /// </summary>
        Fast,
        /// <summary>
        /// 简洁白
        /// </summary>
        Simple,
        /// <summary>
        /// 良好
        /// </summary>
        Good,
        /// <summary>
        /// 漂亮
        /// </summary>
        Beautiful,
        /// <summary>
        /// 终极（发布期间）
        /// </summary>
        Fantastic
    }
    // 控制方式
    public const string KEY_CONTROL_WAY = "control_way";
    // 视角模式
    public const string KEY_DRIVE_VIEW = "drive_view";

    // 背景音乐开关
    public const string KEY_MUSIC_SWITCH = "music_switch";
    // 声音特效开关
    public const string KEY_SOUND_SWITCH = "sound_switch";
    // 流畅开关
    public const string KEY_FLUENCY_SWITCH = "fluency_switch";
    #endregion

    #region 个人
    // 金币数量
    public const string KEY_COIN_COUNT = "count_coin";
    // 磁铁数量
    public const string KEY_MAGNET_COUNT = "count_magnet";
    // 钻石数量
    public const string KEY_DIAMOND_COUNT = "count_diamond";
    // N2O数量
    public const string KEY_N2O_COUNT = "count_n2o";
    // 冲刺数量
    public const string KEY_DASH_COUNT = "count_dash";
    // 能量数量
    public const string KEY_GAS_COUNT = "count_gas";
    // 能量恢复时间
    public const string KEY_GAS_RECOVER_TIME = "gas_recover_time";
    // 主角名字
    public const string KEY_HERO_NAME = "hero_name";
    // 主角头像
    public const string KEY_HERO_HEAD = "hero_head";
    // 手机型号
    public const string KEY_PHONE_MODEL = "phone_model";
    // 首次启动时间
    public const string KEY_FIRST_LAUNCH_TIME = "first_launch_time";
    // 手机启动时间（可信）
    public const string KEY_LAUNCH_TIME = "launch_time";
    // 签到时间
    public const string KEY_SIGNIN_DATE_TIME = "signin_date_time";
    // 签到次数
    public const string KEY_COUNT_SIGNIN = "count_signin";
    // 连续签到次数
    public const string KEY_COUNT_SIGNIN_CONTINUE = "count_signin_continue";
    // 勋章数量
    public const string KEY_COUNT_MEDAL = "count_medal";
    // 已达成过关条件的任意关卡
    public const string KEY_ANY_RACE_LEVEL_PASSED = "any_race_level_passed";
    // 已达成过关条件的最大关卡
    public const string KEY_MAX_RACE_LEVEL_PASSED = "max_race_level_passed";
    // 【Level界面】当前页
    public const string KEY_INDEX_LEVEL_PAGE = "index_level_page";
    // 选关时当前的页索引
    public const string KEY_INDEX_LEVEL_PAGE2 = "index_level_page";
    // 【Solo界面】当前页
    public const string KEY_INDEX_SOLO_PAGE = "index_solo_page";
    // 选关时的LevelId
    public const string KEY_INDEX_LEVEL_ITEM = "index_level_item";
    // 选关时的车的类型
    public const string KEY_INDEX_CAR_CLASS = "index_car_class";
    // 选关时的车的位置
    public const string KEY_INDEX_CAR_ITEM = "index_car_item";
    // 助手等级
    public const string KEY_ASSISTANT_LEVEL = "assistant_level";
    // 是否有试驾机会
    public const string KEY_HAS_TEST_CHANCE = "has_test_chance";
    // 试驾礼包时间
    public const string KEY_TEST_DRIVE_GIFT_TIME = "test_drive_gift_time";
    // 试驾的车型
    public const string KEY_TEST_CAR_ID = "test_car_id";
    // 真实购买的车型
    public const string KEY_MAIN_CAR_ID = "main_car_id";
    //最新的章节 
    public const string KEY_CHAPTER_NEW = "chapter_new";
    // 正常模式章节里通过的关卡个数
    public const string KEY_PASS_LEVEL_COUNT_NORMAL = "pass_level_count_normal";
    // 特殊模式章节里通过的关卡个数
    public const string KEY_PASS_LEVEL_COUNT_SPECIAL = "pass_level_count_special";
    // 死亡
    public const string KEY_IS_DEAD = "is_dead";

    #endregion

    #region 引导
    // 第一次启动
    public const string KEY_IS_FIRST_LAUNCH = "is_first_launch";
    // 第一次发布正版渠道
    public const string KEY_IS_FIRST_UPLOAD_CRACK_CHANNEL = "is_first_upload_crack_channel";

    // 第一次启动
    public const string KEY_IS_FIRST_GUIDE_RACE_START = "is_first_guide_race_start";
    // 第一次退出
    public const string KEY_IS_FIRST_GUIDE_RACE_QUIT = "is_first_guide_race_quit";
    // 第一次结束
    public const string KEY_IS_FIRST_GUIDE_RACE_END = "is_first_guide_race_end";
    // 第一次启动
    public const string KEY_IS_FIRST_GUIDE_REWARD_START = "is_first_guide_reward_start";
    // 第一次结束
    public const string KEY_IS_FIRST_GUIDE_REWARD_END = "is_first_guide_reward_end";

    // 开始第一次游戏
    public const string KEY_IS_FIRST_GUIDE_LEVEL_START = "is_first_guide_level_start";
    // 完成第一次游戏
    public const string KEY_IS_FIRST_GUIDE_LEVEL_END = "is_first_guide_level_end";

    // 开始第一次选车
    public const string KEY_IS_FIRST_GUIDE_CAR_START = "is_first_guide_car_start";
    // 完成第一次选车
    public const string KEY_IS_FIRST_GUIDE_CAR_END = "is_first_guide_car_end";

    // 开始第一次改装
    public const string KEY_IS_FIRST_GUIDE_EQUIP_START = "is_first_guide_equip_start";
    // 完成第一次改装
    public const string KEY_IS_FIRST_GUIDE_EQUIP_END = "is_first_guide_equip_end";

    // 开始第一次初始化
    public const string KEY_IS_FIRST_GUIDE_MAIN_START = "is_first_guide_main_start";
    // 完成第一次初始化
    public const string KEY_IS_FIRST_GUIDE_MAIN_END = "is_first_guide_main_end";

    // 【跳过】引导
    public const string KEY_IS_FIRST_GUIDE_SKIP = "is_first_guide_skip";
    // 第一次游戏 完成
    public const string KEY_IS_FIRST_GUIDE_END = "is_first_guide_end";

    // 第一次进主界面
    public const string KEY_IS_FIRST_MAIN_VIEW = "is_first_main_view";
    // 第一次访问主界面
    public const string KEY_IS_FIRST_VISIT_MAIN_VIEW = "is_first_visit_main_view";

    // 第一次打开【帮助】界面
    public const string KEY_IS_FIRST_ABOUT_VIEW = "is_first_about_view";
    // 第一次打开帮助界面
    public const string KEY_IS_FIRST_HELP_VIEW = "is_first_help_view";
    // 第一次打开客服界面
    public const string KEY_IS_FIRST_FEEDBACK_VIEW = "is_first_feedback_view";
    // 第一次打开任务界面
    public const string KEY_IS_FIRST_TASK_VIEW = "is_first_task_view";
    // 第一次打开试驾界面
    public const string KEY_IS_FIRST_TRY_VIEW = "is_first_try_view";
    // 第一次打开车库界面从试驾界面
    public const string KEY_IS_FIRST_TRY_VIEW_FROM_GARAGE = "is_first_try_view_from_garage";
    // 第一次打开礼包界面
    public const string KEY_IS_FIRST_GIFT_VIEW = "is_first_gift_view";
    // 第一次打开设置界面
    public const string KEY_IS_FIRST_SETTING_VIEW = "is_first_setting_view";
    // 第一次点击【关卡】
    public const string KEY_IS_FIRST_CLICK_LEVEL = "is_first_click_level";
    // 第一次进入关卡
    public const string KEY_IS_FIRST_INTO_LEVEL = "is_first_into_level";
    // 第一次进入关卡后的详情界面
    public const string KEY_IS_FIRST_LEVEL_DETAIL_VIEW = "is_first_level_detail_view";
    // 第一次点击车库
    public const string KEY_IS_FIRST_CLICK_CAR = "is_first_click_car";
    // 第一次进入车库
    public const string KEY_IS_FIRST_INTO_CAR = "is_first_into_car";
    // 第一次点击装备界面
    public const string KEY_IS_FIRST_CAR_EQUIP_VIEW = "is_first_car_equip_view";
    // 第一次点击车库界面
    public const string KEY_IS_FIRST_GARAGE_VIEW = "is_first_garage_view";
    // 第一次打开礼包界面
    public const string KEY_IS_FIRST_CAR_PACKAGE = "is_first_car_package";
    // 第一次打开【个人信息】界面
    public const string KEY_IS_FIRST_PERSONAL_VIEW = "is_first_personal_view";
    // 第一次修改头像
    public const string KEY_IS_FIRST_CHANGE_HEAD = "is_first_change_head";
    // 第一次修改名字
    public const string KEY_IS_FIRST_CHANGE_NAME = "is_first_change_name";
    // 第一次打开【商店】界面
    public const string KEY_IS_FIRST_STORE_VIEW = "is_first_store_view";
    // 打开商店界面tab 01
    public const string KEY_IS_FIRST_STORE_TAB_01 = "is_first_store_tab_01";
    // 打开商店界面tab 02
    public const string KEY_IS_FIRST_STORE_TAB_02 = "is_first_store_tab_02";
    // 打开商店界面tab 03
    public const string KEY_IS_FIRST_STORE_TAB_03 = "is_first_store_tab_03";
    // 打开商店界面tab 04
    public const string KEY_IS_FIRST_STORE_TAB_04 = "is_first_store_tab_04";
    // 第一次打开【助手】界面
    public const string KEY_IS_FIRST_ASSIST_VIEW = "is_first_assist_view";
    // 第一次确认【助手】升级
    public const string KEY_IS_FIRST_ASSIST_UP = "is_first_assist_up";
    // 第一次金币购买
    public const string KEY_IS_FIRST_COIN_BUY = "is_first_coin_buy";
    // 第一次打开【车辆】升级界面
    public const string KEY_IS_FIRST_CAR_UP_VIEW = "is_first_car_up_view";
    // 第一次确认【车辆】升级
    public const string KEY_IS_FIRST_CAR_UP_OK = "is_first_car_up_ok";
    // 第一次点击START
    public const string KEY_IS_FIRST_CLICK_START = "is_first_click_start";
    // 第一次进入赛车前的动画
    public const string KEY_IS_FIRST_INTO_RACE_BEFORE_ANIMATION = "is_first_into_race_before_animation";
    // 第一次进入赛车后的动画
    public const string KEY_IS_FIRST_INTO_RACE_AFTER_ANIMATION = "is_first_into_race_after_animation";
    // 第一次使用氮气
    public const string KEY_IS_FIRST_USE_N2O = "is_first_use_n2o";
    // 第一次使用冲刺
    public const string KEY_IS_FIRST_USE_SPURT = "is_first_use_spurt";
    // 第一次使用磁铁
    public const string KEY_IS_FIRST_USE_MAGNET = "is_first_use_magnet";
    // 第一次切换控制
    public const string KEY_IS_FIRST_SWITCH_CONTROL = "is_first_switch_control";
    // 第一次切换镜头
    public const string KEY_IS_FIRST_SWITCH_VIEW = "is_first_switch_view";
    //第一次暂停
    public const string KEY_IS_FIRST_PAUSE = "is_first_pause";
    //第一次签到
    public const string KEY_IS_FIRST_CHECKIN = "is_first_checkin";
    //第一次结束比赛
    public const string KEY_IS_FIRST_END_RACE = "is_first_end_race";
    // 第一次是非正常退出界面
    public const string KEY_IS_NORMAL_QUIT = "normal_quit";
    // 第一次修改名字
    public const string KEY_IS_NAME_CHANGED = "name_changed";
    // 第一次修改头像
    public const string KEY_IS_HEAD_CHANGED = "head_changed";

    // 引导完成
    public const string KEY_GUIDE_FINISHED = "guide_finished";
    // 使用key完成引导
    public const string KEY_GUIDE_FINISHED4KEY = "guide_finished4key";
    // 使用gravity完成引导
    public const string KEY_GUIDE_FINISHED4GRAVITY = "guide_finished4gravity";
    //是否注册
    public const string KEY_IS_REGISTERED = "is_registered";
    //是否试玩
    public const string KEY_IS_EXPERIENCED = "is_experienced";
    // 总充值金额
    public const string KEY_TOTAL_PAY_MONEY = "total_pay_money";
    // 解锁最高难度要求的历史起点
    public const string KEY_MAX_LEVEL_START = "max_level_start";
    // 第一次打开改色界面
    public const string KEY_IS_FIRST_COLOR = "is_first_color";
    // 第一次打开改色界面
    public const string KEY_IS_FIRST_COLOR_OK = "is_first_color_ok";
    // 第一次打开开箱界面
    public const string KEY_IS_FIRST_OPEN_BOX = "is_first_open_box";
    // 第一次打开vip开箱界面
    public const string KEY_IS_FIRST_OPEN_BOX_VIP = "is_first_open_box_vip";
    //评论界面打开时间
    public const string KEY_COMMENT_TIME = "comment_time";
    //评论是否评论
    public const string KEY_COMMENT_STATUS = "comment_status";
    #endregion

    ////////////////////////////////////////////////////////////////////////////////////////////////
    /// 枚举类型
    ////////////////////////////////////////////////////////////////////////////////////////////////
    // 关卡模式定义
    public const int MODE_MAIN_CAREER = 0;	// 主线挑战
    /// <summary>
    /// Mode codes run 0 to 3 and are plain ints, not an enum, so any int can be passed where a mode
    /// is expected. The mode-based key builders below embed the number directly; for example,
    /// GetKeyLevelIndex(MODE_SPECIAL_CAREER) gives "1_LEVEL_INDEX".
    /// </summary>
    public const int MODE_SPECIAL_CAREER = 1;	// 战役挑战
    /// <summary>
    /// Value 2; GetKeySkipModeIntroduce(MODE_RANK_CAREER) gives "skip_mode_introduce_2".
    /// </summary>
    public const int MODE_RANK_CAREER = 2;	// 竞速挑战
    /// <summary>
    /// Highest mode value; GetKeyFirstRaceOfMode(MODE_FRAGMENT_CAREER) gives
    /// "first_race_of_mode_3".
    /// </summary>
    public const int MODE_FRAGMENT_CAREER = 3;	// 碎片积分赛

    // 比赛结果状态定义
    public const int RESULT_WIN = 1;		// 胜出
    /// <summary>
    /// Result codes start at 1, so 0 is not a result value here.
    /// </summary>
    public const int RESULT_LOSE = 2;		// 失败
    /// <summary>
    /// Third result state, alongside win (1) and lose (2).
    /// </summary>
    public const int RESULT_UNCOMPLISHED = 3;		// 未完成

    //三态类型
    public enum TruthEnum
    {
        /// <summary>
        /// TRUE and FALSE sit at +1 and -1 so that 0, kept as INVALID_THREE_TRUTH below, can be the
        /// third "not set" state.
        /// </summary>
        TRUE = 1,   //真值
        /// <summary>
        /// default(TruthEnum) is 0, which matches neither member and equals INVALID_THREE_TRUTH, so
        /// an unassigned TruthEnum field reads as the invalid state.
        /// </summary>
        FALSE = -1, //假值
    }
    // 无效值
    public const int INVALID_VALUE = -1;
    // 无效的三态
    public const int INVALID_THREE_TRUTH = 0;    // 无效的三态    

    // 无效的开启php平台
    public const string INVALID_OPEN_PHPC = "unknown";
    // 无效触发点ID
    public const int INVALID_POINT_ID = 4;

    // 版本号
    public const string VERSION_CODE = "1.0.00";
    // 无效昵称 默认为Hero
    public const string DEFAULT_HERO_NAME = "Hero";
    // 默认主角头像
    public const string DEFAULT_HERO_HEAD = "userHead01";
    // 无效手机型号
    public const string INVALID_PHONE_MODEL = "unknown";

    /// <summary>
    /// Backing field for replaceFromScene; it is null until the first assignment and keeps its
    /// value across scene loads because it is static.
    /// </summary>
    private static string m_replaceFromScene;
    /// <summary>
    /// Backing field for replaceToScene. It is written only by ReplaceSceneWithLoading (when
    /// toScene is non-empty) or through the property setter.
    /// </summary>
    private static string m_replaceToScene;

    /// <summary>
    /// Mutable static ratios starting at 1, so multiplying by any of them changes nothing until
    /// another value is assigned.
    /// </summary>
    public static float hpScreenRatio = 1;
    /// <summary>
    /// Same default of 1 as hpScreenRatio. It is a public static field, so any code can overwrite
    /// it at any time.
    /// </summary>
    public static float vpScreenRatio = 1;
    /// <summary>
    /// Starts at 1, a neutral scale until assigned.
    /// </summary>
    public static float uiScale = 1;

    // 支付开关：购买一律经过支付插件
    public const bool IS_EXIST_PAY = true;
    /// <summary>
    /// As a const bool, this value is copied into each place that uses it when that code is built,
    /// so changing it needs those callers rebuilt.
    /// </summary>
    public const bool IS_USE_DEBUG = false;
    /// <summary>
    /// Const like IS_USE_DEBUG, so callers use whatever value was present when they were built.
    /// </summary>
    public const bool IS_USE_TEST = false;
    // 特效线复位时保留的横向位移比例为(1 - SKILLUPMAXEFF)
    public const float SKILLUPMAXEFF = 1f;

    // 联系方式(占位，并非真实联系方式)
    public const string PLAYER_ID = "000-0000-0000";
    /// <summary>
    /// Contact strings are consts; their text is copied into callers when those callers are built.
    /// </summary>
    public const string CELL_QQ = "00000000";
    public const string QQ_GROUP = "00000000";
    public const string E_MAIL = "support@example.com";
    public const string CONTACT_US_URL = "www.example.com";

    /// <summary>
    /// Public static flag that the timeEndOfLock setter below does not touch; the setter drives
    /// timeLocked instead.
    /// </summary>
    public static bool isTimeLocked = false;
    /// <summary>
    /// Set by the timeEndOfLock setter: true only while a non-null end time has not yet been
    /// reached according to Utils.IsTimeArrived.
    /// </summary>
    public static bool timeLocked = false;
    /// <summary>
    /// Always the opposite of timeLocked after each timeEndOfLock assignment; it starts true,
    /// matching the unlocked default.
    /// </summary>
    public static bool isRespectTimeNow = true;
    /// <summary>
    /// Reset to false on every timeEndOfLock assignment, whatever value is assigned.
    /// </summary>
    public static bool isCheckOnce = false;
    /// <summary>
    /// Nullable, so null can mean "no lock end time"; the setter treats null the same as an end
    /// time that has already arrived.
    /// </summary>
    private static DateTime? mTimeEndOfLock;

    /// <summary>
    /// Write-only property with no getter, so the stored end time can only be read inside this
    /// class. In the code shown, it is read only inside this setter.
    /// </summary>
    public static DateTime? timeEndOfLock
    {
        // Each assignment recomputes the lock flags from scratch, so assigning the same value
        // again repeats the check against the current time.
        set
        {
            // The new value is stored first so that the checks below read the value just assigned.
            mTimeEndOfLock = value;
            // A null end time means there is no lock, and it takes the same unlocked path as an
            // end time that has passed.
            if (mTimeEndOfLock == null)
            {
                // Unlocked state: timeLocked is false and isRespectTimeNow is true.
                timeLocked = false;
                // Paired with timeLocked = false; the two flags are always set together as
                // opposites.
                isRespectTimeNow = true;
            }
            else
            {
                // .Value is safe here because the null case was handled in the branch above.
                // Utils.IsTimeArrived decides whether the end time is already due.
                if (Utils.IsTimeArrived(mTimeEndOfLock.Value))
                {
                    // The lock end time has been reached, so the flags are set the same way as for
                    // a null end time.
                    timeLocked = false;
                    // Matches the null branch so that both "no lock" outcomes leave the same flag
                    // state.
                    isRespectTimeNow = true;
                }
                else
                {
                    // The end time is still ahead, so the lock is active.
                    timeLocked = true; 
                    // While the lock is active, isRespectTimeNow is false, keeping it the opposite
                    // of timeLocked.
                    isRespectTimeNow = false;
                }
            }
            // Runs after every branch, so every assignment leaves isCheckOnce false, locked or
            // not.
            isCheckOnce = false;
        }
    }

    /// <summary>
    /// Static field initializers run when the class is first initialized, so these four strings are
    /// fetched from i18n by id once and not refreshed afterwards. If i18n.GetString throws here,
    /// the whole Constant class fails to initialize.
    /// </summary>
    static public string strTaskCompleted = i18n.GetString(405);
    /// <summary>
    /// Fetched once at class initialization, like strTaskCompleted. Being a public static field
    /// rather than a const, it can be reassigned at run time.
    /// </summary>
    static public string strTaskGet = i18n.GetString(407);
    /// <summary>
    /// Looked up by id from i18n once, when the class is initialized.
    /// </summary>
    static public string strGiftGot = i18n.GetString(409);
    /// <summary>
    /// The last of the four text fields that are fixed when the class is first initialized.
    /// </summary>
    static public string strGiftGet = i18n.GetString(411);

    /// <summary>
    /// Builds one key per task level. For example, taskLevel 3 gives "TASK_COMPLETED_3", and
    /// INVALID_VALUE (-1) gives "TASK_COMPLETED_-1".
    /// </summary>
    public static string GetKeyTaskCompleted(int taskLevel)
    {
        // The int is converted to its decimal text and appended after the underscore.
        return "TASK_COMPLETED_" + taskLevel;
    }

    /// <summary>
    /// Companion key to GetKeyTaskCompleted for the same task level; 3 gives "TASK_GOT_3".
    /// </summary>
    public static string GetKeyTaskGot(int taskLevel)
    {
        // Uses the same numbering as the completed key, so a task's two keys differ only in their
        // prefix.
        return "TASK_GOT_" + taskLevel;
    }

    /// <summary>
    /// Gift-level key; 2 gives "GIFT_GOT_2".
    /// </summary>
    public static string GetKeyGiftGot(int giftLevel)
    {
        // Prefix plus decimal level, built the same way as the task keys.
        return "GIFT_GOT_" + giftLevel;
    }


    /// <summary>
    /// The mode goes in front rather than at the end; MODE_MAIN_CAREER (0) gives "0_LEVEL_INDEX".
    /// </summary>
    public static string GetKeyLevelIndex(int mode)
    {
        // Any int is accepted, including values outside the four defined mode codes.
        return mode + "_LEVEL_INDEX";
    }
    /// <summary>
    /// Per-level key; levelId 12 gives "LEVEL_FIRST_INTO12".
    /// </summary>
    public static string GetKeyLevelFirstInto(int levelId)
    {
        // There is no separator between the prefix and the id.
        return "LEVEL_FIRST_INTO" + levelId;
    }
    /// <summary>
    /// Takes the level id as a string, so the text is used exactly as passed: "07" gives
    /// "LEVEL_FIRST_FPS_07", not "..._7".
    /// </summary>
    public static string GetKeyLevelFirstFPS(string levelId)
    {
        // C# string concatenation treats null as empty, so a null levelId gives "LEVEL_FIRST_FPS_"
        // without throwing.
        return "LEVEL_FIRST_FPS_" + levelId;
    }
    /// <summary>
    /// Int-id form of a first-pass key; 5 gives "LEVEL_FIRST_PASS_5".
    /// </summary>
    public static string GetKeyLevelFirstPass(int levelId)
    {
        // The shared prefix "LEVEL_FIRST_PASS_" is also the start of GetKeyLevelFirstPassResult's
        // output; the two keys are still different strings.
        return "LEVEL_FIRST_PASS_" + levelId;
    }
    /// <summary>
    /// Keys first-pass results per level and car type; ("5", "2") gives
    /// "LEVEL_FIRST_PASS_RESULT_5_2".
    /// </summary>
    public static string GetKeyLevelFirstPassResult(string levelId, string car_type)
    {
        // Either argument may be null, which concatenation turns into an empty segment, such as
        // "LEVEL_FIRST_PASS_RESULT__2".
        return "LEVEL_FIRST_PASS_RESULT_" + levelId + "_" + car_type;
    }
    /// <summary>
    /// 关卡进入次数(赛后结算+1)
    /// </summary>
    public static string GetKeyLevelPlayCount(int levelId)
    {
        // Level 4 gives "LEVEL_PLAY_COUNT_4".
        return "LEVEL_PLAY_COUNT_" + levelId;
    }

    // 关卡 New状态
    public static string GetKeyLevelNew(int levelId)
    {
        // Level 4 gives "LEVEL_NEW_4"; GetKeyLevelNewUnlock builds the matching
        // "LEVEL_NEW_UNLOCK_4".
        return "LEVEL_NEW_" + levelId;
    }
    // 关卡 New状态消除
    public static string GetKeyLevelNewUnlock(int levelId)
    {
        // A separate key from GetKeyLevelNew, so setting one does not change the other.
        return "LEVEL_NEW_UNLOCK_" + levelId;
    }

    // 关卡 已显示礼包状态
    public static string GetKeyLevelShowedGift(int levelId,int car_id)
    {
        // Two ids make the key: level 3 with car 7 gives "LEVEL_SHOWED_GIFT_3_7".
        return "LEVEL_SHOWED_GIFT_" + levelId + "_" + car_id;
    }


    // 关卡 锁定状态
    public static string GetKeyLevelLocked(int levelId)
    {
        // Level 3 gives "LEVEL_LOCKED_3".
        return "LEVEL_LOCKED_" + levelId;
    }

    /// <summary>
    /// Per-level medal key; 3 gives "LEVEL_MEDAL_3".
    /// </summary>
    public static string GetKeyLevelMedal(int levelId)
    {
        // Built from the level id alone, with no mode or car, so each level id maps to a single
        // medal key.
        return "LEVEL_MEDAL_" + levelId;
    }

    /// <summary>
    /// Chapter counterpart of GetKeyLevelLocked; chapter 2 gives "CHAPTER_LOCKED_2".
    /// </summary>
    public static string GetKeyChapterLocked(int chapterId)
    {
        // Prefix plus decimal chapter id.
        return "CHAPTER_LOCKED_" + chapterId;
    }

    /// <summary>
    /// String-id level key; "7" gives "LEVEL_PASS7".
    /// </summary>
    public static string GetKeyLevelPass(string levelId)
    {
        // There is no underscore between the prefix and the id.
        return "LEVEL_PASS" + levelId;
    }

    /// <summary>
    /// Keyed by map name rather than by number; "Desert" gives "MAP_LOCKEDDesert".
    /// </summary>
    public static string GetKeyMapLocked(string mapName)
    {
        // The name is appended as-is, so keys are case-sensitive: "desert" and "Desert" give
        // different keys.
        return "MAP_LOCKED" + mapName;
    }

    /// <summary>
    /// Car 9 gives "CAR_LOCKED_9".
    /// </summary>
    public static string GetKeyCarLocked(int carId)
    {
        // Prefix plus decimal car id.
        return "CAR_LOCKED_" + carId;
    }
    /// <summary>
    /// Per-car paint index key; car 9 gives "CAR_PAINT_INDEX_9".
    /// </summary>
    public static string GetKeyCarPaintIndex(int carId)
    {
        // Keyed by car id, so each car has its own paint index entry.
        return "CAR_PAINT_INDEX_" + carId;
    }
    /// <summary>
    /// Keyed by paint id rather than car id; paint 4 gives "CAR_PAINT_LOCKED_4".
    /// </summary>
    public static string GetKeyCarPaintLocked(int paintId)
    {
        // Paint ids share one key space across all cars, because no car id appears in this key.
        return "CAR_PAINT_LOCKED_" + paintId;
    }

    /// <summary>
    /// Suffix form: "12" gives "12_RANK".
    /// </summary>
    public static string GetKeyLevelRank(string levelId)
    {
        // The id comes first, so the key begins with whatever text the caller passes.
        return levelId + "_RANK";
    }
    // 同一车型的赛车在以同一种控制模式下以流畅视效完成同一关卡时获得的积分，用于排行榜对比
    public static string GetKeyLevelRecord(int levelId)
    {
        // Level 6 gives "LEVEL_RECORD_6"; the key carries only the level id.
        return "LEVEL_RECORD_" + levelId;
    }
    /// <summary>
    /// Level 6 gives "LEVEL_MAX_SPEED_6".
    /// </summary>
    public static string GetKeyLevelMaxspeed(int levelId)
    {
        // Prefix plus decimal level id, built like the other per-level stat keys.
        return "LEVEL_MAX_SPEED_" + levelId;
    }
    /// <summary>
    /// Level 6 gives "LEVEL_ACCELE_6".
    /// </summary>
    public static string GetKeyLevelAccele(int levelId)
    {
        // Same shape as the max-speed key, with a different prefix.
        return "LEVEL_ACCELE_" + levelId;
    }
    /// <summary>
    /// Level 6 gives "LEVEL_CONTROL_6".
    /// </summary>
    public static string GetKeyLevelControl(int levelId)
    {
        // Prefix plus decimal level id.
        return "LEVEL_CONTROL_" + levelId;
    }
    /// <summary>
    /// Level 6 gives "LEVEL_CRASH_6".
    /// </summary>
    public static string GetKeyLevelCrash(int levelId)
    {
        // The last of the per-level stat keys, all built as prefix plus level id.
        return "LEVEL_CRASH_" + levelId;
    }
    /// <summary>
    /// Lower-case prefix, unlike most builders; MODE_SPECIAL_CAREER (1) gives
    /// "skip_mode_introduce_1".
    /// </summary>
    public static string GetKeySkipModeIntroduce(int mode)
    {
        // Any int mode is accepted; the method does not check it against the four mode constants.
        return "skip_mode_introduce_" + mode;
    }

    /// <summary>
    /// MODE_MAIN_CAREER (0) gives "first_race_of_mode_0".
    /// </summary>
    public static string GetKeyFirstRaceOfMode(int mode)
    {
        // Prefix plus decimal mode.
        return "first_race_of_mode_" + mode;
    }


    /// <summary>
    /// Named after their signature (return type, then parameter type), so each can hold any method
    /// of that shape.
    /// </summary>
    public delegate void VoidVoidDelegate();
    /// <summary>
    /// The parameter name userName is only a label; any string-taking void method fits this type.
    /// </summary>
    public delegate void VoidStringDelegate(string userName);

    /// <summary>
    /// Takes one bool and returns nothing.
    /// </summary>
    public delegate void VoidBoolDelegate(bool action);

    /// <summary>
    /// Takes nothing and returns a float.
    /// </summary>
    public delegate float FloatVoidDelegate();

    /// <summary>
    /// Takes an int level and returns a float.
    /// </summary>
    public delegate float FloatIntDelegate(int level);

    /// <summary>
    /// Plain pass-through. Unlike ReplaceScene, assigning here also accepts null or empty values.
    /// </summary>
    public static string replaceFromScene
    {
        // Returns null if nothing has been stored yet.
        get { return m_replaceFromScene; }
        // Writes the backing field directly, with no check.
        set { m_replaceFromScene = value; }
    }

    /// <summary>
    /// Holds the intended destination while the loading scene is the one actually loaded.
    /// </summary>
    public static string replaceToScene
    {
        // Returns null until a destination has been stored.
        get { return m_replaceToScene; }
        // Direct write, with no empty check.
        set { m_replaceToScene = value; }
    }

    /// <summary>
    /// Loads toScene directly and records only where the switch came from; replaceToScene is left
    /// unchanged.
    /// </summary>
    public static void ReplaceScene(string fromScene, string toScene)
    {
        // A null or empty fromScene keeps the previously recorded origin instead of clearing it.
        if (!string.IsNullOrEmpty(fromScene))
        {
            // Stored before the load so the name is in place when the next scene starts.
            m_replaceFromScene = fromScene;
        }
        // Loads the scene by name through Unity's Application.LoadLevel, replacing the current
        // scene.
        Application.LoadLevel(toScene);
    }

    /// <summary>
    /// Records both ends, then loads the loading scene instead of toScene, so the destination has
    /// to be read later from replaceToScene.
    /// </summary>
    public static void ReplaceSceneWithLoading(string fromScene, string toScene)
    {
        // An empty fromScene leaves the previous origin in place, as in ReplaceScene.
        if (!string.IsNullOrEmpty(fromScene))
        {
            // Stored before the load, like in ReplaceScene.
            m_replaceFromScene = fromScene;
        }
        // An empty toScene keeps the previous destination. For example, after a call with
        // "RaceScene", a later call with "" still points at "RaceScene".
        if (!string.IsNullOrEmpty(toScene))
        {
            // Must be set before the load below, because this field is the only record of the real
            // target.
            m_replaceToScene = toScene;
        }
        // Always loads SCENE_LOADING ("LoadingScene"), whatever toScene is.
        Application.LoadLevel(SCENE_LOADING);
    }


    //检查后台预取的死亡时间
    public static bool IsDeadTime()
    {
        return false;
    }
}
