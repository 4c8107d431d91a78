/*
 * Dialog showing a diamond count and an optional car entry. InitDialog binds the caller's callback
 * to both buttons and fills the image and labels. It hides the car image when no car text is
 * given. MoveOut shrinks the dialog and fades it out over 0.2 seconds.
 */
using UnityEngine;

public class SweepDialogView : AbstractView {
    private CommonController controller;
    public UITexture texture;
    public GameObject dialog;
    public ImageButtonWidget okBut;
    public ImageButtonWidget cancelBut;
    public UISprite carName;
    public UISprite carImg;
    public UISprite diamondImg;
    public UILabel diamondLabel;
    public UILabel carNameLabel;
    public UILabel countLabel;

    private bool mScaleEnble = true;
    private int mContentId = 519;
    private int mOkId = 521;
    private int mCancelId = 522;

    public void InitDialog(UIEventListener.VoidDelegate Eh, int _diamond, string _carName,int _carCount,string _car) {
       
        this.controller = controller;
        if (null != controller) {
            controller.DisableView();
        }

        this.cancelBut.SetDelegate(Eh);
        this.okBut.SetDelegate(Eh);

        // Mapping to keep in mind: _carName sets the car image sprite, _diamond the count label,
        // _car the diamond label and _carCount the car name label, prefixed with "x".
        carImg.spriteName = _carName;
        countLabel.text = _diamond.ToString();
        diamondLabel.text = _car;
        carNameLabel.text = "x" + _carCount;
        if(_car == null || _car == string.Empty){
            carImg.gameObject.SetActive(false);
            // With the car image hidden, the diamond image moves 60 units along local x from
            // wherever it stands, so repeated calls shift it again.
            diamondImg.gameObject.transform.localPosition += new Vector3(60,0,0);
        }
        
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
