/*
 * A coin-pack tile for the store grid. Create instantiates the ItemNewStoreGoods prefab under a
 * parent, places it in a three-column grid and calls Init, which stores the controller, shop info
 * and index and then refreshes the view. A click calls BuyRequest, which passes the item's BuyInfo
 * and localized name to BuyInfoModel.Buy. On success, BuySucced sends an analytics event, shows a
 * toast on the object tagged ViewStore and invokes callbackBuyVoid.
 */
using UnityEngine;

public class ItemNewStoreGoodsWidget : AbstractWidget
{
    // ui
    public UISprite spriteIndex;

    // logic
    private AbstractController controller;
    private ShopInfo mshopInfo;
    private BuyInfo mbuyInfo;

    private int mindex;
    private int mlistCount;

    public UIEventListener.VoidDelegate callbackLeaveVoid;
    public UIEventListener.VoidDelegate callbackBuyVoid;

    private GameObject particle;

    public override void Start()
    {
        base.Start();
        UIEventListener.Get(this.gameObject).onClick = BuyRequest;
    }

    public void BuyRequest(GameObject go)
    {
        BuyInfoModel.Buy(mbuyInfo, i18n.GetString(this.mshopInfo.nameKey), controller, BuySucced);
    }

    private void BuySucced(string msgContent)
    {
        // mindex is zero-based, so the event suffix is index + 1 passed through
        // Utils.FormatDoubleDigit.
        UMengConstant.OnEvent("Exchange", string.Format("Shop_Coin_{0}", Utils.FormatDoubleDigit(this.mindex + 1)));
        ToastWidget.Toast(GameObject.FindGameObjectWithTag("ViewStore"), msgContent);
        // Called without a null check. NewStoreController sets it to NewStoreView.OnChanged so the
        // diamond label refreshes.
        this.callbackBuyVoid(null);
        UMengConstant.CheckBuyCoinPack(this.mindex);
    }

    /// <summary>
    /// 设置
    /// </summary>
    /// <param name="controller">Controller.</param>
    /// <param name="sinfo">Sinfo.</param>
    /// <param name="index">Index.</param>
    public void Init(AbstractController controller, ShopInfo sinfo, int index)
    {
        this.controller = controller;

        this.mshopInfo = sinfo;
        this.mbuyInfo = sinfo.buyInfo;

        this.mindex = index;

        UpdateView();
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public void UpdateView()
    {
        // set click
        SetDelegate(BuyRequest);

        // set sprite name
        spriteIndex.spriteName = (this.mindex + 1).ToString();

        // When Payment.IsChinaTelecom is true, the sixth tile (index 5) is hidden.
        if (Payment.IsChinaTelecom() && mindex == 5)
        {
            this.gameObject.SetActive(false);
        }


    }

    public static ItemNewStoreGoodsWidget Create(AbstractController controller, GameObject goPar, ShopInfo sinfo, int index, int count)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemNewStoreGoods"));
        go.transform.parent = goPar.transform;
        // Three columns at x = -190, 0, 190, with rows 150 apart starting at y = 50. For example,
        // index 4 gives column 4 % 3 = 1, so x = 0, and row 4 / 3 = 1, so y = -100.
        go.transform.localPosition = new Vector3(-190 + index % 3 * 190, 50 - 150 * (index/3 ), 0);
        go.transform.localScale = new Vector3(1, 1, 1);
        go.transform.localEulerAngles = goPar.transform.localEulerAngles;

        go.GetComponent<ItemNewStoreGoodsWidget>().Init(controller, sinfo, index);

        return go.GetComponent<ItemNewStoreGoodsWidget>();
    }

}
