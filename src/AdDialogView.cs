/*
 * Sets up an advertisement dialog for one shop offer. InitDialog stores the offer and both
 * callbacks. It wires the close button and the ad image to the success callback and the goto
 * button to a purchase attempt. It also picks a caption sprite when the offer's key matches one of
 * two offers from PainCarInfoManager. MoveOut shrinks the dialog and fades the whole object out
 * over 0.2 seconds.
 */
using UnityEngine;

public class AdDialogView : AbstractView {
    private CommonController controller;
    public UITexture ad;
    public GameObject dialog;
    public ImageButtonWidget gotoBtn;
    public ImageButtonWidget close;

    public UISprite adText;

    public ShopInfo shopinfo;

    private UIEventListener.VoidDelegate buySuccessedHandler;
    private Constant.VoidStringDelegate buyFailedHandler;
    private bool mScaleEnble = true;

    public void InitDialog(UIEventListener.VoidDelegate buySuccessedHandler, Constant.VoidStringDelegate buyFailedHandler, ShopInfo shopinfo) {
        this.shopinfo = shopinfo;
        this.buySuccessedHandler = buySuccessedHandler;
        this.buyFailedHandler = buyFailedHandler;
        close.SetDelegate(buySuccessedHandler);
        gotoBtn.SetDelegate(new UIEventListener.VoidDelegate(OnGotoHandler));
        if (PainCarInfoManager.GetFullN2OShopInfo().key == shopinfo.key)
        {
            adText.spriteName = "AdFullN2O";
        }
        if (PainCarInfoManager.GetThreeN2OShopInfo().key == shopinfo.key)
        {
            adText.spriteName = "AdThreeN2O";
        }
        UIEventListener.Get(ad.gameObject).onClick = buySuccessedHandler;
    }

    /// <summary>
    /// Starts a purchase of the stored offer, shown under its localized name, and hands over the
    /// failure and success callbacks stored by InitDialog.
    /// </summary>
    private void OnGotoHandler(GameObject o){
        BuyInfoModel.Buy(shopinfo.buyInfo, i18n.GetString(shopinfo.nameKey), null, buyFailedHandler, buySuccessedHandler);
    }

    public void MoveOut() {
        dialog.GetComponent<SwitchScaleWidget>().Out();
        TweenAlpha tween = this.gameObject.AddComponent<TweenAlpha>();
        tween.from = 1;
        tween.to = 0;
        tween.duration = 0.2f;
        tween.method = UITweener.Method.EaseOut;
    }

}
