/*
 * Controller for the coin store screen. Create instantiates ViewNewStore, gives it the local
 * transform of the object tagged PanelRoot under that object's parent, runs Init, and pushes
 * itself onto the parent controller's view stack. Init hides the level view, wires the back
 * button, and builds one ItemNewStoreGoodsWidget per coin ShopInfo, each refreshing the diamond
 * label after a purchase. The back button asks the parent to PopView. Back restores the level and
 * car views, removes this screen and calls the delegate passed to Create.
 */
using UnityEngine;

public class NewStoreController : AbstractController
{
    private NewStoreView view;
    private CommonController commonController;

    // 上一级
    private AbstractController parentController;

    private System.Collections.Generic.List<ItemNewStoreGoodsWidget> goodsList;

    public UIEventListener.VoidDelegate mVoidDelegate;

    private void Awake()
    {
        // For an active prefab, Awake runs during Instantiate, so the view is already cached when
        // Create calls Init.
        this.view = GetComponent<NewStoreView>();
    }

    /// <summary>
    /// Start runs after Init, so the commonController stored by Init is visible here.
    /// </summary>
    private void Start()
    {
        // 车库隐藏
        if (null != commonController)
        {
            commonController.HideCarView();
        }
    }

    public void Init(AbstractController parentController, CommonController commonController, UIEventListener.VoidDelegate voidDel)
    {
        HideLevelView();


        this.parentController = parentController;
        this.commonController = commonController;

        // add delegate
        this.view.SetBackDelegate(BackBtnDel);


        ShopInfo[] storeCoinInfoArray = ShopInfoModel.GetShopInfoArray(ShopInfo.TypeEnum.coin.ToString());

        goodsList = new System.Collections.Generic.List<ItemNewStoreGoodsWidget>();

        for (int i = 0; i < storeCoinInfoArray.Length; i++)
        {
            // Each tile gets parentController, not this controller, as the controller passed on to
            // BuyInfoModel.Buy.
            ItemNewStoreGoodsWidget itemSGW = ItemNewStoreGoodsWidget.Create(parentController, this.view.goodsPar, storeCoinInfoArray[i], i, storeCoinInfoArray.Length);

            itemSGW.callbackBuyVoid = this.view.OnChanged;

            goodsList.Add(itemSGW);
        }

        // voidDelegate
        this.mVoidDelegate = voidDel;
    }

    private void BackBtnDel(GameObject go)
    {
        GoBackInvoke();
    }

    protected void GoBackInvoke()
    {
        this.parentController.PopView();
    }

    public override void Back(GameObject go)
    {
        // The level view hidden in Init is shown again before the car view is reconsidered.
        ShowLevelView();
        // 车库切换显示
        if (null != commonController)
        {
            commonController.EnableView();
            // 是否需要开启车库视图
            if (IsNeedSwitchCarView())
            {
                commonController.ShowCarView();
            }
        }

        // The screen is removed before the delegate runs, so the callback sees the store already
        // gone.
        Remove();

        if (this.mVoidDelegate != null)
        {
            this.mVoidDelegate(null);
        }
    }

    /// <summary>
    /// 创建
    /// </summary>
    /// <param name="parentController"></param>
    public static NewStoreController Create(AbstractController parentController, CommonController commonController, UIEventListener.VoidDelegate callbackVoid)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewNewStore"));
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        // Sitting beside PanelRoot with identical local position, scale and rotation makes the
        // store occupy the same screen area.
        go.transform.parent = panelRoot.transform.parent;
        go.transform.localPosition = panelRoot.transform.localPosition;
        go.transform.localScale = panelRoot.transform.localScale;
        go.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

        go.GetComponent<NewStoreController>().Init(parentController, commonController, callbackVoid);
        parentController.PushView(go.GetComponent<NewStoreController>());

        return go.GetComponent<NewStoreController>();
    }
}
