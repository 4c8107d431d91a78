/*
 * Single-button hint dialog. InitDialog stores the controller and disables its view, binds the
 * caller's callback to the ok button and shows the given text. MoveOut shrinks the dialog and
 * fades it out over 0.2 seconds.
 */
using UnityEngine;

/**
 * 库存预警弹框
 */
public class NewDialogHintView : AbstractView {
    private CommonController controller;
    public UITexture texture;
    public GameObject dialog;
    public UILabel contentLabel;
    public ImageButtonWidget okBut;

    private bool mScaleEnble = true;
    private int mContentId = 519;
    private int mOkId = 521;
    private int mCancelId = 522;

    public void InitDialog(CommonController controller, UIEventListener.VoidDelegate eh ,string content) {
        this.controller = controller;
        if (null != controller) {
            controller.DisableView();
        }
        // The callback is bound straight to the button; nothing in this view closes the dialog
        // itself.
        okBut.SetDelegate(eh);
        // content must not be null, or ToString throws.
        contentLabel.text = content.ToString();
    }

    public void MoveOut() {
        this.dialog.GetComponent<SwitchScaleWidget>().Out();
        TweenAlpha tween = this.gameObject.AddComponent<TweenAlpha>();
        tween.from = 1;
        tween.to = 0;
        tween.duration = 0.2f;
        tween.method = UITweener.Method.EaseOut;
    }
}
