/*
 * Controller for the precious screen, built like the store screen. Create instantiates
 * ViewPrecious over PanelRoot, runs Init and pushes itself onto the parent's stack. Init binds the
 * three precious ShopInfo entries, by position, to three buy buttons, and each one goes through
 * BuyInfoModel.Buy with its own success handler. It also shows or hides the benefit widgets based
 * on a stored seconds timestamp, and reads a stored counter for the ten-draw label. After a
 * ten-draw purchase, both back buttons step through a result sequence, cars first and then the
 * fragment list, before they lead back out again.
 */
using UnityEngine;
using System.Collections.Generic;
using Pain;

public class PreciousController : AbstractController
{
    /// <summary>
    /// The first key holds a seconds timestamp as a string, with "-1" meaning none. The second
    /// holds an int that defaults to 10.
    /// </summary>
    private const string PLAYER_PREFS_NAME_BUY = "TagPreciousBuyASTimeCountDown";
    private const string PLAYER_PREFS_NAME_FRAGMENT = "TagPreciousBuyASTenCountDown";

    /// <summary>
    /// -1 means no timestamp.
    /// </summary>
    private long benefit_first_timestamp = -1;
    private PreciousView view;
    private CommonController commonController;

    // 上一级
    private AbstractController parentController;
    private int buyFragmentCount = 10;

    private UIEventListener.VoidDelegate mVoidDelegate;

    private List<PainCarInfo> carListWithCarCollected;
    private int carResultIndex;
    private List<PainCarInfo> fragmentCarList;

    private void Awake()
    {
        this.view = GetComponent<PreciousView>();
    }

    private void Start()
    {
        // 汽车隐藏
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
        this.mVoidDelegate = voidDel;


        ShopInfo[] preciousInfoArray = ShopInfoModel.GetShopInfoArray(ShopInfo.TypeEnum.precious.ToString());

        // Both back buttons start on Back, and the success handlers rebind them later.
        view.BackWidget.SetDelegate(Back);
        view.ResultBackWidget.SetDelegate(Back);

        // Entries 0, 1 and 2 go to BuyWidget, BuyOneWidget and BuyAsWidget. An array with fewer
        // than three entries throws IndexOutOfRangeException here.
        view.ItemShopInfo = preciousInfoArray[0];
        view.BuyWidget.SetDelegate(PreciousPayment);
        view.ItemShopInfo3 = preciousInfoArray[1];
        view.BuyOneWidget.SetDelegate(PreciousPayment3);
        view.ItemShopInfo10 = preciousInfoArray[2];
        view.BuyAsWidget.SetDelegate(PreciousPayment10);

        // 倒计时
        benefit_first_timestamp = long.Parse(PlayerPrefs.GetString(PLAYER_PREFS_NAME_BUY, "-1"));
        // Local seconds counted from DateTime's tick origin, so they use the same unit as the
        // stored timestamp.
        long currentTime = (long)new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        // With a stored value of 1000, a current time of 87400 gives a difference of 86400, which
        // is at least one day, so the key resets to "-1" and the widgets show. A current time of
        // 4600 hides them.
        if (currentTime - benefit_first_timestamp >= 24 * 60 * 60 || benefit_first_timestamp == -1)
        {
            PlayerPrefs.SetString(PLAYER_PREFS_NAME_BUY, "-1");
            view.EnableBenefitWidget();
        }
        else
        {
            view.DisableBenefitWidget();
        }

        // Defaults to 10 when nothing is stored, and goes straight into the ten-draw label.
        buyFragmentCount = PlayerPrefs.GetInt(PLAYER_PREFS_NAME_FRAGMENT, 10);
        view.UpdateBuyTenCount(buyFragmentCount);
    }

    private void PreciousPayment(GameObject go)
    {
        BuyInfoModel.Buy(view.ItemShopInfo.buyInfo, i18n.GetString(view.ItemShopInfo.nameKey), parentController, PreciousBASSucceed);
    }

    private void PreciousBASSucceed(string msgContent)
    {
        UMengConstant.CheckPreciousBAS();
        // This puts the result back button on Back again and refreshes the diamond and coin labels
        // after the spend.
        view.ResultBackWidget.SetDelegate(Back);
        view.OnChanged(null);

        // for test
        int id = UnityEngine.Random.Range(0, 10);
    }

    private void PreciousPayment3(GameObject go)
    {
        BuyInfoModel.Buy(view.ItemShopInfo3.buyInfo, i18n.GetString(view.ItemShopInfo3.nameKey), parentController, PreciousRandomCarSucceed);
    }

    private void PreciousRandomCarSucceed(string msgContent)
    {
        UMengConstant.CheckPreciousASOne();
        view.ResultBackWidget.SetDelegate(Back);
    }

    private void PreciousRandomCarSucceedDel(GameObject go)
    {
        // Adapts a GameObject-typed click delegate to the string-typed success handler by passing
        // an empty message.
        PreciousRandomCarSucceed(string.Empty);
    }

    private void PreciousPayment10(GameObject go)
    {

        BuyInfoModel.Buy(view.ItemShopInfo10.buyInfo, i18n.GetString(view.ItemShopInfo10.nameKey), parentController, PreciousRandomCarFragmentSucceed);
    }

    private void PreciousRandomCarFragmentSucceed(string msgContent)
    {
        UMengConstant.CheckPreciousASTen();
        // Until the result sequence ends, both back buttons advance it instead of leaving the
        // screen.
        view.BackWidget.SetDelegate(PreciousPayment10Result);
        view.ResultBackWidget.SetDelegate(PreciousPayment10Result);
    }

    private void PreciousPayment10Result(GameObject go)
    {
        // Resets both lists and the cursor, then runs the first step right away.
        carListWithCarCollected = new List<PainCarInfo>();
        fragmentCarList = new List<PainCarInfo>();
        carResultIndex = 0;
        PreciousPayment3_2Result(null);
    }


    private void PreciousPayment3_2Result(GameObject go)
    {

        // Trace with two cars: the first call shows car 0 and sets the cursor to 1, the second
        // shows car 1 and sets it to 2, and the third finds 2 == Count, shows the fragments and
        // restores Back. An empty car list goes straight to the fragments.
        if (carListWithCarCollected.Count > 0 && carResultIndex < carListWithCarCollected.Count)
        {
            view.ShowPanelResultCar(carListWithCarCollected[carResultIndex]);
            carResultIndex++;
            // Rebinding to this method makes each back press show the next result.
            view.BackWidget.SetDelegate(PreciousPayment3_2Result);
            view.ResultBackWidget.SetDelegate(PreciousPayment3_2Result);
        }
        else
        {
            view.ShowPanelResultFragmentList(fragmentCarList);

            view.BackWidget.SetDelegate(Back);
            view.ResultBackWidget.SetDelegate(Back);
        }
    }



    private void BackPanelResult(GameObject go)
    {
        // Invoke looks the method up by its name string and calls it after 0.1 seconds, so
        // renaming GoBackInvoke breaks this call.
        Invoke("GoBackInvoke", 0.1f);

    }

    protected void GoBackInvoke()
    {
        this.parentController.PopView();
    }

    public override void Back(GameObject go)
    {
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

        // The screen is removed before the caller's delegate runs.
        Remove();

        if (this.mVoidDelegate != null)
        {
            this.mVoidDelegate(null);
        }
    }

    public static PreciousController Create(AbstractController parentController, CommonController commonController, UIEventListener.VoidDelegate callbackVoid)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewPrecious"));
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        go.transform.parent = panelRoot.transform.parent;
        go.transform.localPosition = panelRoot.transform.localPosition;
        go.transform.localScale = panelRoot.transform.localScale;
        go.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

        go.GetComponent<PreciousController>().Init(parentController, commonController, callbackVoid);
        parentController.PushView(go.GetComponent<PreciousController>());

        return go.GetComponent<PreciousController>();
    }


}
