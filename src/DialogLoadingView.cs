/*
 * Shows a loading message with a spinning icon. Init stores the controller and text, and turns off
 * the scale animation when the game is slowed or paused.
 */
using UnityEngine;

/**
 * 对话框
 */
public class DialogLoadingView : AbstractView {
    private CommonController mController;

    public GameObject dialog;
    public UILabel logLabel;
    public UISprite loadingIcon;
    private bool mScaleEnble = true;

    public void Init(CommonController controller, string s) {
        this.mController = controller;
        this.logLabel.text = s;
        if (Time.timeScale < 1) {
            DisableScale();
        }
    }

    // Use this for initialization
	void Start () {

    }

    public void DisableScale() {
        dialog.GetComponent<SwitchScaleWidget>().runDelay = false;
        mScaleEnble = false;
    }

    /// <summary>
    /// FixedUpdate follows the scaled fixed timestep, so the icon turns one degree per step and
    /// stops turning while Time.timeScale is 0.
    /// </summary>
    void FixedUpdate() {
        loadingIcon.gameObject.transform.Rotate(0, 0, -1);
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
        get { return mController; }

    }

    public bool scaleEnble {
        get { return mScaleEnble; }
    }
}
