/*
 * Sell-car dialog. InitDialog keeps the car info and one callback, binds that callback to all
 * three buttons, and fills the description from a localized format string.
 */
using UnityEngine;

public class SellCarDialogView : AbstractView
{
    private CommonController controller;
    public UITexture texture;
    public GameObject dialog;
    public ImageButtonWidget okBut;
    public ImageButtonWidget okBut2;
    public ImageButtonWidget closeBut;
    public UISprite carName;
    public UISprite carImg;
    public UILabel priceLabel;
    public UILabel descLabel;
    public PainCarInfo painCarInfo;

    private UIEventListener.VoidDelegate eh;
    private bool mScaleEnble = true;

    public void InitDialog(UIEventListener.VoidDelegate Eh, PainCarInfo info)
    {
        this.painCarInfo = info;
        this.eh = Eh;
        this.okBut2.SetDelegate(Eh);
        this.closeBut.SetDelegate(Eh);
        this.okBut.SetDelegate(delegate(GameObject go)
        {
            // okBut calls the stored callback with null instead of the clicked object, while
            // okBut2 and closeBut pass the clicked object.
            eh(null);
        });
        // Uses priceLabel's current text as the format argument; this method does not set that
        // label.
        this.descLabel.text = string.Format(i18n.GetString(1018),priceLabel.text);
    }

    public void MoveOut()
    {
        this.dialog.GetComponent<SwitchScaleWidget>().Out();
        TweenAlpha tween = this.gameObject.AddComponent<TweenAlpha>();
        tween.from = 1;
        tween.to = 0;
        tween.duration = 0.2f;
        tween.method = UITweener.Method.EaseOut;
    }
}
