/*
 * View for the precious screen. It switches among three top-level groups, benefit, lighting and
 * result, and every switching method here leaves exactly one of them active. Each ShopInfo
 * property setter writes the entry's buyInfo.Value into its price labels, so the assigned value
 * and its buyInfo must be non-null. Awake shows the currency totals and resets to the benefit
 * group, whose claim button moves to the lighting group. The ShowPanelResult methods open the
 * result group with either the car sub-panel or the fragment sub-panel.
 */
using UnityEngine;
using System.Collections.Generic;
using Pain;

public class PreciousView : AbstractView
{
    public ImageButtonWidget BackWidget;
    public UILabel RedLabel;
    public UILabel BlueLabel;

    private ShopInfo itemShopInfo;
    private ShopInfo itemShopInfo3;
    private ShopInfo itemShopInfo10;

    public GameObject goBenefit;
    public GameObject goBenefitResult;
    public GameObject goClaim;
    public ImageButtonWidget ClaimWidget;
    public UILabel labelDiaINFO;
    public UISprite spriteCoinINFO;
    public GameObject goLimit;
    public UILabel labelLimit;
    public GameObject goLightCar;
    public UILabel labelLightCar;
    public ImageButtonWidget BuyWidget;
    public UILabel labelDiaBuy;
    public UISprite spriteDiaIconBuy;
    public ImageButtonWidget BuyOneWidget;
    public UILabel labelDiaBuyOne;
    public UISprite spriteDiaIconBuyOne;
    public GameObject goLighting;
    public UILabel labelLighting;
    public ImageButtonWidget BuyAsWidget;
    public UILabel labelDiaBuyAs;
    public UISprite spriteDiaIconBuyAs;

    public GameObject goResult;
    public GameObject goResultCar;
    public UILabel labelResultCar;
    public GameObject goResultFragment;
    public UILabel labelResultFragment;

    public UISprite spriteLeveling;
    public UISprite spriteLeveling2;
    public ImageButtonWidget ResultBackWidget;

    /// <summary>
    /// Holds the last count given to UpdateBuyTenCount.
    /// </summary>
    private int itemCount = 10;
    private void Awake()
    {
        // Awake runs before the controller's Init, so the currency labels are filled as soon as
        // the prefab is instantiated.
        OnChanged(null);

        hideAllResult();
    }

    private void hideAllResult()
    {
        goBenefit.SetActive(true);
        goLighting.SetActive(false);
        goResult.SetActive(false);

        // The claim button is wired here rather than by the controller, and it only switches
        // panels.
        ClaimWidget.SetDelegate(claimCarResult);
    }

    public ShopInfo ItemShopInfo
    {
        get { return itemShopInfo; }
        set
        {
            itemShopInfo = value;
            // The same price appears both in the limit label and on the buy button.
            labelLimit.text = itemShopInfo.buyInfo.Value.ToString();
            labelDiaBuy.text = itemShopInfo.buyInfo.Value.ToString();
        }
    }

    public ShopInfo ItemShopInfo3
    {
        get { return itemShopInfo3; }
        set
        {
            itemShopInfo3 = value;
            // The light-car label shows the price of the ItemShopInfo3 entry.
            labelLightCar.text = itemShopInfo3.buyInfo.Value.ToString();
            // labelDiaBuyOne sits beside BuyOneWidget, which buys ItemShopInfo3.
            labelDiaBuyOne.text = itemShopInfo3.buyInfo.Value.ToString();
        }
    }

    public ShopInfo ItemShopInfo10
    {
        get { return itemShopInfo10; }
        set
        {
            itemShopInfo10 = value;
            // The ten-draw button label shows the price of the third precious entry.
            labelDiaBuyAs.text = itemShopInfo10.buyInfo.Value.ToString();
        }
    }

    // 显示光效
    private void claimCarResult(GameObject go)
    {
        goBenefit.SetActive(false);
        goLighting.SetActive(true);
        goResult.SetActive(false);
    }

    public void ShowPanelResultCar(PainCarInfo painCarInfo)
    {
        goBenefit.SetActive(false);
        goLighting.SetActive(false);
        goResult.SetActive(true);
        goResultCar.SetActive(true);
        goResultFragment.SetActive(false);
        // Adds the large light effect on spriteLeveling2's object each time a car result is shown.
        ParticleConstant.ShowEffectItemLightBig(spriteLeveling2.gameObject, spriteLeveling2.GetComponent<UIWidget>());
    }

    public void ShowPanelResultFragment(PainCarInfo painCarInfo)
    {
        goBenefit.SetActive(false);
        goLighting.SetActive(false);
        goResult.SetActive(true);
        goResultCar.SetActive(false);
        goResultFragment.SetActive(true);
    }

    public void ShowPanelResultFragmentList(List<PainCarInfo> carList)
    {
        goBenefit.SetActive(false);
        goLighting.SetActive(false);
        goResult.SetActive(true);
        goResultCar.SetActive(false);
        goResultFragment.SetActive(true);


        // Writes one log line per entry, and an empty list only switches panels.
        for (int i = 0; i < carList.Count; i++)
        {
            UnityEngine.Debug.Log("Show Fragment list");
        }
    }

    public void OnChanged(GameObject go)
    {
        // Both labels read GameSettings each time, so calling this after any purchase keeps them
        // current.
        RedLabel.text = GameSettings.CountDiamond.ToString();
        BlueLabel.text = GameSettings.CountCoin.ToString();
    }

    public void EnableBenefitWidget()
    {
        // The claim, limit and light-car groups are toggled together, following the controller's
        // timestamp check.
        goClaim.SetActive(true);
        goLimit.SetActive(true);
        goLightCar.SetActive(true);
    }

    public void DisableBenefitWidget()
    {
        goClaim.SetActive(false);
        goLimit.SetActive(false);
        goLightCar.SetActive(false);
    }

    public void UpdateBuyTenCount(int count)
    {
        itemCount = count;
        // Localized format string 885 receives the count, and the result goes to labelResultCar.
        labelResultCar.text = string.Format(i18n.GetString(885), itemCount);
    }
}
