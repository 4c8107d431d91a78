/// <summary>
/// 计费插件基类，每个渠道一个子类；结果经 ObjPay 的 onPayResult 回到 PayResult
/// </summary>
public abstract class AbstractPayPlugin
{
    /// <summary>
    /// Returns nothing: the outcome of a payment arrives later through the callback, not from this
    /// call.
    /// </summary>
    public abstract void Pay(int payPoint);

    public abstract bool HandleSuccessCode(string successCode);

    public abstract int HandleFailedCode(string failedCodeStr);

    //人民币购买前先弹游戏内确认框
    public virtual bool ShowConfirmDialog()
    {
        // By default every dialog and loading box is shown and no purchase follows a charge; a
        // channel overrides only what differs.
        return true;
    }

    //货币不足时先询问是否充值
    public virtual bool ShowConfirmDialog4ItemLack2Pay()
    {
        return true;
    }

    //支付期间显示加载框
    public virtual bool ShowPayLoading()
    {
        return true;
    }

    //充值成功后不自动购买原物品，先询问
    public virtual bool AutoPayAfterCharge()
    {
        return false;
    }
}
