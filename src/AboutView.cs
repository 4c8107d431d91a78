/*
 * Fills the about screen's labels from localized strings in Awake, connects its buttons in Start
 * to delegate fields that the controller fills, and shows a hint when asked.
 */
using UnityEngine;

public class AboutView : AbstractView
{
    #region Variable
    public LabelButtonWidget feedbackButton;
    public GameObject mSettingButton;
    
    public UIEventListener.VoidDelegate backBtnDel;
    public UIEventListener.VoidDelegate mSettingBtnDel;
    public UIEventListener.VoidDelegate mFeedbackBtnDel;
    public UIEventListener.VoidDelegate mHomeLinkBtnDel;

    public UILabel mPilotTitleLabel;
    public UILabel mPilotLabel;
    public UILabel mGameDesignerLabel;

    public UILabel mGameDesignerLabelX;
    public UILabel mArtistLabel;
    public UILabel mOtherLabel;
    public UILabel mFeedBackLabel;

    public UILabel hintLabel;
    #endregion

    #region MonoBehaviour
    void Awake()
    {
        mPilotLabel.text = i18n.GetString(398);

        mGameDesignerLabel.text = i18n.GetString(399);
        mGameDesignerLabelX.text = i18n.GetString(400);

        mArtistLabel.text = i18n.GetString(401);
        mOtherLabel.text = i18n.GetString(402);
        mFeedBackLabel.text = i18n.GetString(403);

        hintLabel.text = i18n.GetString(403);
    }

	void Start ()
    {
        // Start runs after every Awake, so the controller's handlers are already in the fields.
        // The delegate value is copied here, so handlers added later do not reach the buttons.
        UIEventListener.Get(mSettingButton).onClick = mSettingBtnDel;
        feedbackButton.SetDelegate(mFeedbackBtnDel);
        // The feedback label's tap opens the home link, not the feedback call.
        UIEventListener.Get(mFeedBackLabel.gameObject).onClick = mHomeLinkBtnDel;
    }
    #endregion

    public void SetHint(string hint)
    {
        // White marks the hint as shown: the first call replaces the text and turns it white, and
        // later calls change nothing while it stays white.
        if (hintLabel.color != new Color(1.0f, 1.0f, 1.0f))
        {
            hintLabel.text = hint;
            hintLabel.color = new Color(1.0f, 1.0f, 1.0f);
        }
    }
}
