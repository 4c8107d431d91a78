/*
 * Runs a purchase flow as a chain of static calls that share static state, so a new outer Buy
 * overwrites a purchase still in progress. Buy stores the item and callbacks and may show a
 * confirm dialog. BuyConfirm then deducts coins or diamonds, or hands real-money items to Payment,
 * whose result returns through BuyConfirmResult. On success GetItem grants the item. When coins or
 * diamonds run short, a suitable shop pack is offered and bought through a nested Buy, and
 * BuyLackCurrencySuccess then retries the item that was short. The origin fields remember the item
 * the outer call asked for, so success is routed back to it and its callbacks after one or more
 * pack purchases.
 */
using UnityEngine;

public class BuyInfoModel
{
    private static Constant.VoidStringDelegate _onSucceed;
    private static UIEventListener.VoidDelegate _onCancel;
    private static AbstractController _controller;
    private static string _buyName;
    private static BuyInfo _buyInfo;
    private static BuyInfo _originBuyInfo;
    private static Constant.VoidStringDelegate _lackOnSucceed;
    private static AbstractController _lackController;
    private static int _buyCount;
    private static ShopInfo _shopInfo;
    private static UIEventListener.VoidDelegate _lackOnCancel;
    private static AbstractController _originController;
    private static Constant.VoidStringDelegate _originOnSucceed;
    private static UIEventListener.VoidDelegate _originOnCancel;
    private static bool _isLackPay;
    private static string _originBuyName;
    private static BuyInfo _lackBuyInfo;
    private static string _lackBuyName;
    /// <summary>
    /// Set true by every outer Buy and false by inner ones; ShowPayLoading passes it to
    /// Payment.Pay.
    /// </summary>
    private static bool _isOuterBuy = true;

    public static BuyInfo GetInfo(int id)
    {
        // Negative ids mean no item; Buy then treats the purchase as succeeded with a null
        // message.
        if (id < 0)
        {
            return null;
        }
        return BuyInfoData.mAll[id];
    }

    public static void Buy(int buyid, string name, AbstractController controller, Constant.VoidStringDelegate onSucceed, UIEventListener.VoidDelegate onCancel = null, params object[] args)
    {
        BuyInfo info = GetInfo(buyid);
        Buy(info, name, controller, onSucceed, onCancel, args);
    }

    public static void Buy(BuyInfo info, string name, AbstractController controller, Constant.VoidStringDelegate onSucceed, UIEventListener.VoidDelegate onCancel = null, params object[] args)
    {
        _buyInfo = info;
        _buyName = name;
        _controller = controller;
        _onSucceed = onSucceed;
        _onCancel = onCancel;
        // An empty args array marks a call from outside this class, which starts a fresh flow: it
        // clears the retry counter and the lack-pay flag and records this item and its callbacks
        // as the origin. Internal calls pass "InnerBuy" so the origin survives the nested pack
        // purchases.
        if (args.Length <= 0)
        {
            _isOuterBuy = true;
            _buyCount = 0;
            _isLackPay = false;
            _originBuyInfo = _buyInfo;
            _originBuyName = _buyName;
            _originController = _controller;
            _originOnSucceed = _onSucceed;
            _originOnCancel = _onCancel;
        }
        else
        {
            _isOuterBuy = false;
        }
        if (info != null)
        {
            if (_buyInfo.PayType.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
            {
                UMengConstant.OnEvent("Pay", string.Format("Goods_{0}_Start_{1}", Utils.FormatDoubleDigit(PaymentSettings.GetPayPointFromBuyID(_buyInfo.ID)), Payment.curPayWayStr));
            }
            if (info.dialogId >= 0)
            {
                // Real-money items skip the confirm dialog when Payment says none is needed and go
                // straight to payment.
                if (_buyInfo.PayType.Equals(GameData.CurrencyTypeEnum.RMB.ToString()) && !Payment.NeedShowConfirmDialog())
                {
                    ShowPayLoading();
                }
                else
                {
                    ComponentConstant.CreateDialog(SceneConstant.CommonController, controller, string.Format(i18n.GetString(info.dialogId), _buyName), BuyConfirm, BuyCancel).AppendBuyInfo(info);
                }
            }
            else
            {
                // A negative dialogId means the purchase needs no confirmation.
                BuyConfirm(null);
            }
        }
        else if (_onSucceed != null)
        {
            // With no item to buy, success is reported at once with a null message.
            _onSucceed(null);
        }
    }

    protected static void BuyConfirm(GameObject go)
    {
        bool flag = false;
        // Reason codes read by BuyConfirmResult: -100 means too few coins and -101 too few
        // diamonds; any other pay type keeps -1000 and ends in the generic alert.
        int reason = -1000;
        int needCount = _buyInfo.Value;
        if (_buyInfo.PayType.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
        {
            flag = GameSettings.SubCountCoin(needCount);
            if (!flag)
            {
                reason = -100;
            }
            else
            {
                ConsumptionManager.Consumption(GameData.CurrencyTypeEnum.COI, needCount);
                UMengConstant.Buy(_buyInfo.GoodsId, 1, needCount);
            }
        }
        else if (_buyInfo.PayType.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
        {
            flag = GameSettings.SubCountDiamond(needCount);
            if (!flag)
            {
                reason = -101;
            }
            else
            {
                ConsumptionManager.Consumption(GameData.CurrencyTypeEnum.DIA, needCount);
                // Diamond spending is reported in coin terms, at 300 coins per diamond as in
                // ExchangeCurrency.
                UMengConstant.Buy(_buyInfo.GoodsId, 1, needCount * 300);
            }
        }
        else if (_buyInfo.PayType.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
        {
            // Real-money purchases finish asynchronously: Payment calls BuyConfirmResult later
            // with its own result and reason.
            ShowPayLoading();
            return;
        }
        BuyConfirmResult(flag, reason);
    }

    public static void BuyConfirmResult(bool result, int reason)
    {
        if (result)
        {
            // CarId serves as the quantity granted; GetItem adds it and builds the message passed
            // to the success callback.
            string message = GetItem(_buyInfo.Type, _buyInfo.CarId);
            // A positive _buyCount means BuyItemEnough has retried after a pack purchase. If the
            // item just bought is not the origin item, it was an intermediate pack, so the origin
            // becomes the lack target and BuyLackCurrencySuccess checks whether the origin can now
            // be afforded. Example: item X needs coins, the coin pack needs diamonds, and a
            // diamond pack is paid with money; once the coin pack succeeds here, the flow returns
            // to X.
            if (_buyCount >= 1 && _originBuyInfo != null)
            {
                if (_originBuyInfo.ID != _buyInfo.ID)
                {
                    _lackBuyInfo = _originBuyInfo;
                    _lackBuyName = _originBuyName;
                    _lackController = _originController;
                    _lackOnSucceed = _originOnSucceed;
                    _lackOnCancel = _originOnCancel;
                    BuyLackCurrencySuccess(null);
                }
                else if (_onSucceed != null)
                {
                    _onSucceed(message);
                }
            }
            else if (_onSucceed != null)
            {
                _onSucceed(message);
            }
        }
        else
        {
            CommonController commonController = SceneConstant.CommonController;
            // While an object tagged ViewGuide exists, a failed purchase shows no dialog and calls
            // no callback.
            if (!GameObject.FindGameObjectWithTag("ViewGuide"))
            {
                if (reason == -100)
                {
                    UMengConstant.OnEvent("Lack", string.Format("{0}", _buyInfo.GoodsId));
                    // The shortfall picks the pack: needing 500 coins while holding 200 asks the
                    // shop model for a coin pack suited to 300.
                    int remainCount = _buyInfo.Value - GameSettings.CountCoin;
                    _shopInfo = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.coin.ToString(), remainCount);
                    if (_shopInfo.buyInfo.PayType.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
                    {
                        int exchangeResult = _shopInfo.buyInfo.Value;
                        // If that pack's diamond price exceeds the diamonds held, the dialog shows
                        // the CarId of a diamond pack suited to that price instead.
                        if (exchangeResult > GameSettings.CountDiamond)
                        {
                            exchangeResult = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.diamond.ToString(), exchangeResult).buyInfo.CarId;
                        }
                        // The current item is recorded as the origin again so the later retry
                        // returns to it.
                        _originBuyInfo = _buyInfo;
                        _originBuyName = _buyName;
                        _originController = _controller;
                        _originOnSucceed = _onSucceed;
                        _originOnCancel = _onCancel;
                        ComponentConstant.CreateDialog(commonController, _controller, string.Format(i18n.GetString(538), exchangeResult, i18n.GetString(_shopInfo.nameKey)), BuyLackCurrencyConfirm, BuyLackCurrencyCancel);
                    }
                    else if (_shopInfo.buyInfo.PayType.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
                    {
                        // After a failed retry has set _isLackPay, the confirmation is skipped and
                        // the pack is bought directly.
                        if (Payment.NeedShowConfirmDialog4ItemLack2Pay() && !_isLackPay)
                        {
                            ComponentConstant.CreateDialog(commonController, _controller, string.Format(i18n.GetString(540), i18n.GetString(5), _shopInfo.buyInfo.CarId, i18n.GetString(5)), BuyLackCurrencyConfirm, BuyLackCurrencyCancel);
                        }
                        else
                        {
                            BuyLackCurrencyConfirm(null);
                        }
                    }
                }
                else if (reason == -101)
                {
                    UMengConstant.OnEvent("Lack", string.Format("{0}", _buyInfo.GoodsId));
                    int remainDiamond = _buyInfo.Value - GameSettings.CountDiamond;
                    _shopInfo = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.diamond.ToString(), remainDiamond);
                    if (Payment.NeedShowConfirmDialog4ItemLack2Pay() && !_isLackPay)
                    {
                        ComponentConstant.CreateDialog(commonController, _controller, string.Format(i18n.GetString(540), i18n.GetString(6), _shopInfo.buyInfo.CarId, i18n.GetString(6)), BuyLackCurrencyConfirm, BuyLackCurrencyCancel);
                    }
                    else
                    {
                        BuyLackCurrencyConfirm(null);
                    }
                }
                else if (reason == 10)
                {
                    // Reason 10 cancels quietly, with no alert.
                    BuyCancel(null);
                }
                else
                {
                    // Any other reason shows one alert whose two buttons both cancel.
                    ComponentConstant.CreateAlert(commonController, _controller, i18n.GetString(562), BuyCancel, BuyCancel);
                }
            }
        }
    }

    protected static void BuyCancel(GameObject go)
    {
        if (_onCancel != null)
        {
            _onCancel(null);
        }
    }

    private static void ShowPayLoading()
    {
        if (Payment.NeedShowPayLoading())
        {
            // Existing loading dialogs are destroyed before a new one is created, so repeated
            // payments do not stack them.
            GameObject[] objArray = GameObject.FindGameObjectsWithTag("DialogLoading");
            for (int i = 0; i < objArray.Length; i++)
            {
                Object.DestroyImmediate(objArray[i]);
            }
            ComponentConstant.CreateDialogLoading(SceneConstant.CommonController, null, _controller, i18n.GetString(560));
        }
        // ObjPay is created once and reused while it exists.
        if (!GameObject.FindGameObjectWithTag("ObjPay"))
        {
            Object.Instantiate(Resources.Load("Prefab/Component/ObjPay")).name = "ObjPay";
        }
        // Payment receives the outer/inner flag, the origin item and the current id, and reports
        // back through BuyConfirmResult.
        Payment.Pay(_isOuterBuy, _originBuyInfo, _buyInfo.ID, BuyConfirmResult, null);
    }

    protected static void BuyLackCurrencyConfirm(GameObject go)
    {
        UMengConstant.OnEvent("Lack", string.Format("{0}_OK", _buyInfo.GoodsId));
        // The item that was short becomes the lack target before the pack purchase overwrites the
        // current fields; BuyLackCurrencySuccess is then the pack's success callback.
        _lackBuyInfo = _buyInfo;
        _lackBuyName = _buyName;
        _lackController = _controller;
        _lackOnSucceed = _onSucceed;
        _lackOnCancel = _onCancel;
        Buy(_shopInfo.buyInfo, i18n.GetString(_shopInfo.nameKey), _controller, BuyLackCurrencySuccess, _onCancel, new object[] { "InnerBuy" });
    }

    protected static void BuyLackCurrencySuccess(string id)
    {
        int needCount = _lackBuyInfo.Value;
        bool flag = false;
        string currencyKeyString = string.Empty;
        int remainCount = 0;
        ShopInfo info = null;
        // Only checks whether the balance now covers the lack item's price; nothing is deducted
        // here. The shortfall, such as 500 - 450 = 50, is kept for the message if the balance is
        // still short.
        if (_lackBuyInfo.PayType.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
        {
            flag = GameSettings.CountCoin >= needCount;
            currencyKeyString = i18n.GetString(5);
            remainCount = needCount - GameSettings.CountCoin;
            info = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.coin.ToString(), remainCount);
        }
        else if (_lackBuyInfo.PayType.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
        {
            flag = GameSettings.CountDiamond >= needCount;
            currencyKeyString = i18n.GetString(6);
            remainCount = needCount - GameSettings.CountDiamond;
            info = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.diamond.ToString(), remainCount);
        }
        // Enough: clear _isLackPay and retry the lack item, either at once or after a confirm
        // dialog, depending on Payment.AutoPayAfterCharge.
        if (flag)
        {
            _isLackPay = false;
            if (Payment.AutoPayAfterCharge())
            {
                BuyItemEnough(null);
            }
            else
            {
                ComponentConstant.CreateDialog(SceneConstant.CommonController, _controller, string.Format(i18n.GetString(542), currencyKeyString, _lackBuyName), BuyItemEnough, BuyCancel);
            }
        }
        else
        {
            // Still short: _isLackPay makes the next shortage skip its confirm dialog, and the
            // alert offers to start the origin item again.
            _isLackPay = true;
            string currencyName = string.Empty;
            if (_shopInfo.buyInfo.Type.Equals(GameData.ItemTypeEnum.coin.ToString()))
            {
                currencyName = i18n.GetString(5);
            }
            else if (_shopInfo.buyInfo.Type.Equals(GameData.ItemTypeEnum.diamond.ToString()))
            {
                currencyName = i18n.GetString(6);
            }
            // If the pack's type is neither coin nor diamond, no alert appears and no callback
            // runs.
            if (!string.IsNullOrEmpty(currencyName))
            {
                ComponentConstant.CreateAlert(SceneConstant.CommonController, _controller, string.Format(i18n.GetString(543), new object[] { _shopInfo.buyInfo.CarId, currencyName, remainCount, currencyName, _originBuyName }), ContinueBuyItemConfirm, ContinueBuyItemCancel);
            }
        }
    }

    protected static void BuyLackCurrencyCancel(GameObject go)
    {
        UMengConstant.OnEvent("Lack", string.Format("{0}_Cancel", _buyInfo.GoodsId));
        BuyCancel(go);
    }

    protected static void BuyItemEnough(GameObject go)
    {
        // Counting the retry tells BuyConfirmResult that a later success follows a pack purchase.
        _buyCount++;
        Buy(_lackBuyInfo, _lackBuyName, _lackController, _lackOnSucceed, _lackOnCancel, new object[] { "InnerBuy" });
    }

    protected static void ContinueBuyItemConfirm(GameObject go)
    {
        // Restarts the origin item as an inner buy, so the origin record and _isLackPay are kept.
        Buy(_originBuyInfo, _originBuyName, _controller, _originOnSucceed, _originOnCancel, new object[] { "InnerBuy" });
    }

    protected static void ContinueBuyItemCancel(GameObject go)
    {
        if (_originOnCancel != null)
        {
            _originOnCancel(null);
        }
    }

    /// <summary>
    /// outputUnit selects the result's unit: 2 for coins, 1 for diamonds, 0 for real money, with 1 diamond
    /// worth 300 coins and 1 money unit worth 10 diamonds. Example: 2 money units in coins gives
    /// 2*300*10 = 6000. Any other outputUnit returns 0.
    /// </summary>
    public static float ExchangeCurrency(string currencyKey, int amount, int outputUnit)
    {
        // An unknown currency key leaves coins at 0, so the result is 0 for every unit.
        int coins = 0;
        if (currencyKey.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
        {
            coins = amount;
        }
        else if (currencyKey.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
        {
            coins = amount * 300;
        }
        else if (currencyKey.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
        {
            coins = (amount * 300) * 10;
        }
        switch (outputUnit)
        {
            case 2:
                return (float) coins;

            case 1:
                return (((float) coins) / 300f);

            case 0:
                return ((((float) coins) / 300f) / 10f);
        }
        return 0f;
    }

    public static string GetItem(string type, int count)
    {
        string currencyKeyString = string.Empty;
        // reCount is the count shown in the message; repair items report 1 whatever the count.
        int reCount = count;
        string USPString = string.Empty;
        if (type.Equals(GameData.ItemTypeEnum.coin.ToString()))
        {
            GameSettings.AddCountCoin(count);
            currencyKeyString = i18n.GetString(5);
        }
        else if (type.Equals(GameData.ItemTypeEnum.diamond.ToString()))
        {
            GameSettings.AddCountDiamond(count);
            currencyKeyString = i18n.GetString(6);
        }
        else if (type.Equals(GameData.ItemTypeEnum.gas.ToString()))
        {
            GameSettings.AddCountGas(count);
            currencyKeyString = i18n.GetString(7);
        }
        else if (type.Equals(GameData.ItemTypeEnum.n2o.ToString()))
        {
            GameSettings.AddCountN2O(count);
            currencyKeyString = i18n.GetString(8);
        }
        else if (type.Equals(GameData.ItemTypeEnum.dash.ToString()))
        {
            GameSettings.AddCountDash(count);
            currencyKeyString = i18n.GetString(9);
        }
        else if (type.Equals(GameData.ItemTypeEnum.magnet.ToString()))
        {
            GameSettings.AddCountMagnet(count);
            currencyKeyString = i18n.GetString(10);
        }
        else if ((((!type.Equals(GameData.ItemTypeEnum.car.ToString()) && !type.Equals(GameData.ItemTypeEnum.upgrade.ToString())) && (!type.Equals(GameData.ItemTypeEnum.paint.ToString()) && !type.Equals(GameData.ItemTypeEnum.gift.ToString()))) && (!type.Equals(GameData.ItemTypeEnum.level.ToString()) && !type.Equals(GameData.ItemTypeEnum.treasure.ToString()))))
        {
            // Cars, upgrades, paints, gifts, levels and treasures are not granted here and leave
            // the label empty; other unlisted types land in this branch, and only repair changes
            // the shown count.
            if (type.Equals(GameData.ItemTypeEnum.repair.ToString()))
            {
                reCount = 1;
            }
        }
        // The title bar is refreshed after every grant except level rewards.
        if (!type.Equals(GameData.ItemTypeEnum.level.ToString()))
        {
            NewTitleBarInfoWidget.UpdateDataAfterGetReward();
        }
        // The message is built from text 563 with the label and count, for example the coin label
        // and 300.
        if (string.IsNullOrEmpty(USPString))
        {
            return string.Format(i18n.GetString(563), currencyKeyString, reCount);
        }
        return USPString;
    }
}
