/*
 * Holds the widgets and callbacks of the shared confirm dialog. InitDialog or InitAlert store the
 * caller's controller, text and ok/cancel callbacks and disable that controller's view. The
 * controller fills ah, ck and close in its Awake. Start then labels the buttons from string ids
 * and binds those delegates, so ids changed through InitText after Start has run have no effect.
 * AppendBuyInfo adds one currency icon or label plus an amount per call, stacked in rows.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * 对话框
 */
public class DialogCommonView : AbstractView {
    private CommonController controller;

    public UITexture texture;
    public GameObject dialog;
    public UILabel contentLabel;
    public UILabel textLabel;
    public LabelButtonWidget okBut;
    public LabelButtonWidget cancelBut;
    public ImageButtonWidget closeBut;
	public UIAtlas atlas;
	public Font dampFont;

    public UIEventListener.VoidDelegate ah;
    public UIEventListener.VoidDelegate ck;
    public UIEventListener.VoidDelegate close;

    public UIEventListener.VoidDelegate eh;
    public UIEventListener.VoidDelegate ch;

    private bool mScaleEnble = true;
    /// <summary>
    /// Counts rows placed by AppendBuyInfo; it sets the vertical offset of the next row.
    /// </summary>
    private int mBuyInfoCount = 0;
    /// <summary>
    /// String ids read in Start; InitText may replace any of them beforehand.
    /// </summary>
    private int mContentId = 519;
    private int mOkId = 521;
    private int mCancelId = 522;

    public void InitDialog(CommonController controller, string s, UIEventListener.VoidDelegate Eh, UIEventListener.VoidDelegate Ch) {
        this.controller = controller;
        this.textLabel.text = s;
        if (null != controller) {
            controller.DisableView();
        }
        this.eh = Eh;
        this.ch = Ch;
        // When the game is slowed or paused, the scale animation's delay is turned off and
        // scaleEnble becomes false, so the controller removes the dialog at once instead of
        // animating out.
        if (Time.timeScale < 1) {
            DisableScale();
        }
    }

    public void InitAlert(CommonController controller, string content, UIEventListener.VoidDelegate eh, UIEventListener.VoidDelegate ch) {
        this.InitDialog(controller, content, eh, ch);
        cancelBut.Remove();
        //将ok按钮移到中心
        var v = okBut.transform.localPosition;
        // Keeps the ok button's y and z and only zeroes x, centering it horizontally once the
        // cancel button is gone.
        okBut.transform.localPosition = new Vector3(0, v.y, v.z);
    }

    public void InitText(int? contentId, int? okId, int? cancelId) {
        if (contentId.HasValue) mContentId = contentId.Value;
        if (okId.HasValue) mOkId = okId.Value;
        if (cancelId.HasValue) mCancelId = cancelId.Value;
    }

    public void InitTextSize(int? contentTextSize, int? okTextSize, int? cancelTextSize) {
        if (contentTextSize.HasValue) contentLabel.fontSize = contentTextSize.Value;
        if (okTextSize.HasValue) okBut.SetLabelSize(okTextSize.Value);
        if (cancelTextSize.HasValue) cancelBut.SetLabelSize(cancelTextSize.Value);
    }

    public void InitContent(string content) {
        textLabel.text = content;
    }

    public void AppendBuyInfo(BuyInfo buyInfo) {
        Transform tickTran = null;
        var ct = buyInfo.PayType;
        // PayType is compared with the enum names as strings. An RMB price shows a localized text
        // label, and coin or diamond prices show a 50 by 50 sprite. Any other pay type adds
        // nothing and leaves the row count unchanged.
        if (ct.Equals(GameData.CurrencyTypeEnum.RMB.ToString())) {
            UILabel rmb = NGUITools.AddWidget<UILabel>(dialog);
            rmb.trueTypeFont = dampFont;
            rmb.fontSize = 20;
            rmb.fontStyle = FontStyle.Italic;
            rmb.text = i18n.GetString(569);
            rmb.overflowMethod = UILabel.Overflow.ResizeFreely;
            rmb.depth = texture.depth + 11;
            tickTran = rmb.transform;
        } else {
            UISprite uis = null;
            if (ct.Equals(GameData.CurrencyTypeEnum.COI.ToString())) {
                uis = NGUITools.AddSprite(dialog, atlas, GameData.ItemImgEnum.item_coin.ToString());
            } else if (ct.Equals(GameData.CurrencyTypeEnum.DIA.ToString())) {
                uis = NGUITools.AddSprite(dialog, atlas, GameData.ItemImgEnum.item_diamond.ToString());
            }
            if (null != uis) {
                uis.width = 50;
                uis.height = 50;
                uis.depth = texture.depth + 9;
            }
            if (null != uis) tickTran = uis.transform;
        }
        if (null != tickTran) {
            // Each call places its widgets one 50-unit row below the previous call's, so several
            // currencies are listed one under another.
            float rowY = -50 * mBuyInfoCount++;
            // Example: on the second successful call the count is 1, so rowY is -50, the icon sits
            // at y -91 and the amount label at y -92.
            tickTran.localPosition = new Vector3(-20, -41 + rowY, 0);
            UILabel uil = NGUITools.AddWidget<UILabel>(dialog);
            uil.trueTypeFont = dampFont;
            uil.fontSize = 20;
            uil.fontStyle = FontStyle.Italic;
            uil.text = buyInfo.Value.ToString();
            uil.overflowMethod = UILabel.Overflow.ResizeFreely;
            uil.pivot = UIWidget.Pivot.Left;
            // Labels are drawn 11 depth steps and sprites 9 steps above the background texture, so
            // both render over it.
            uil.depth = texture.depth + 11;
            uil.transform.localPosition = new Vector3(0, -42 + rowY, 0);
        }
    }

    public void DisableScale() {
        dialog.GetComponent<SwitchScaleWidget>().runDelay = false;
        mScaleEnble = false;
    }

    // Use this for initialization
    void Start() {
        // Ids are read here rather than at init, so InitText calls made between creation and the
        // first frame still apply.
        contentLabel.text = i18n.GetString(mContentId);
        this.okBut.SetLabel(mOkId);
        this.cancelBut.SetLabel(mCancelId);
        this.okBut.SetDelegate(ah);
        this.cancelBut.SetDelegate(ck);
        this.closeBut.SetDelegate(close);
    }

    public void MoveOut() {
        this.dialog.GetComponent<SwitchScaleWidget>().Out();
        TweenAlpha tween = this.gameObject.AddComponent<TweenAlpha>();
        tween.from = 1;
        tween.to = 0;
        tween.duration = 0.2f;
        tween.method = UITweener.Method.EaseOut;
    }

    public CommonController backController {
        get { return controller; }

    }

    public bool scaleEnble {
        get { return mScaleEnble; }
    }
}
