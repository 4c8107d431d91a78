/// <summary>
/// Device, payment and UMeng analytics calls the game makes through one interface so each platform
/// can supply its own.
/// </summary>
public interface PlatformInterface
{
    /// <summary>
    /// 取得手机型号
    /// </summary>
    string GetModel();

    /// <summary>
    /// 取得游戏版本
    /// </summary>
    string GetVersionName();

    /// <summary>
    /// 取得IMSI码(需要 android.permission.READ_PHONE_STATE)
    /// </summary>
    string GetIMSI();

    /// <summary>
    /// 复制内容到系统剪贴板
    /// </summary>
    void CopyText(string text);

    /// <summary>
    /// 拨打电话
    /// </summary>
    void CallPhone(string number);

    /// <summary>
    /// 显示系统文本编辑框
    /// </summary>
    /// <param name="maxLength">输入最大长度</param>
    void ShowTextEditor(int maxLength);

    /// <summary>
    /// 转到应用市场评分页面
    /// </summary>
    void Comment();

    /// <summary>
    /// 取一个可用的支付组件ID(WO.CM在SIM2卡上不予支持)
    /// </summary>
    /// <returns>
    /// 枚举组件ID
    /// </returns>
    int Pay_GetPluginID();

    /// <summary>
    /// 取得上一次支付的组件ID
    /// </summary>
    int Pay_GetActivePluginID();

    /// <summary>
    /// 取得更多游戏是否可用
    /// </summary>
    bool Pay_getSettingMoreGames();

    /// <summary>
    /// 显示更多游戏,注：此接口中打开的页面，返回时会统计次数
    /// </summary>
    void Pay_ShowMoreGames();

    /// <summary>
    /// 购买道具
    /// </summary>
    /// <param name="arg1">item</param>
    /// <param name="arg2">itemName</param>
    /// <param name="arg3">itemPrice暂时忽略</param>
    /// <param name="arg4">itemName暂时忽略</param>
    void Pay_Oder(string arg1, string arg2 = "", string arg3 = "", string arg4 = "");

    /// <summary>
    /// 退出支付组件,unity中调用此方法界面上会出现系统运营商提供的退出框
    /// </summary>
    bool Pay_Exit();

    /// <summary>
    /// Channel IDs are returned as strings for UMeng reporting.
    /// </summary>
    string Pay_GetUMengMainChannelID();

    string Pay_GetUMengChannelID();

    /// <summary>
    /// Forward level, payment, purchase and use events to UMeng analytics.
    /// </summary>
    void UMeng_OnEvent(string eventId, string label);
    void UMeng_ShowFeedBack();
    void UMeng_StartLevel(string level);
    void UMeng_FailLevel(string level);
    void UMeng_FinishLevel(string level);
    /// <summary>
    /// Two overloads: one records money and coin, the other an item bought with money.
    /// </summary>
    void UMeng_Pay(double money, double coin, int source);
    void UMeng_Pay(double money, string item, int number, double price, int source);
    void UMeng_Buy(string item, int number, double price);
    void UMeng_Use(string item, int number, double price);
    void UMeng_Bonus(string item, int num, double price, int trigger/* 1为系统奖励*/);
    void UMeng_FlushData();
    string UMeng_GetConfigParams(string key);
}
