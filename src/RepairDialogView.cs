/*
 * Three-button repair dialog. InitDialog disables the given controller's view and binds one caller
 * callback to each button, adding no handling of its own. MoveOut shrinks and fades it out over
 * 0.2 seconds.
 */
using UnityEngine;

public class RepairDialogView : AbstractView {
    private CommonController controller;

    public UITexture texture;
    public GameObject dialog;
    public UILabel textLabel;
    public LabelButtonWidget okBut;
    public LabelButtonWidget cancelBut;
    public ImageButtonWidget closeBut;

    private bool mScaleEnble = true;
    private int mContentId = 519;
    private int mOkId = 521;
    private int mCancelId = 522;

    public void InitDialog(CommonController controller, UIEventListener.VoidDelegate Eh, UIEventListener.VoidDelegate Ch, UIEventListener.VoidDelegate Hh) {
        this.controller = controller;
        if (null != controller) {
            controller.DisableView();
        }
        // Mapping to keep in mind: Hh goes to the close button, Eh to cancel and Ch to ok, so
        // callers must pass the callbacks in that order.
        this.closeBut.SetDelegate(Hh);
        this.cancelBut.SetDelegate(Eh);
        this.okBut.SetDelegate(Ch);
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
