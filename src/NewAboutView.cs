/*
 * Fills the about screen's labels in Awake, each from two localized strings joined together, and
 * picks a platform label by the main channel id. In Start it attaches the controller's delegates
 * to the back button, the website label and the background texture.
 */
using UnityEngine;

public class NewAboutView : AbstractView
{
    #region Variable

    public UIEventListener.VoidDelegate backBtnDel;
    public UIEventListener.VoidDelegate mWebsiteBtnDel;

    public UILabel mThanksLabel;
    public UILabel mEmailLabel;
    public UILabel mWebsiteLabel;
    public UILabel mWebsiteLabelBtn;
    public UILabel mVersionLabel;
    public UILabel mPlatformLabel;

    public UITexture moreGameBack;
    public ImageButtonWidget backButton;

    #endregion

    #region MonoBehaviour

    void Awake()
    {
        mVersionLabel.text = i18n.GetString(404) + i18n.GetString(405);
        mEmailLabel.text = i18n.GetString(410) + i18n.GetString(411);
        mWebsiteLabel.text = i18n.GetString(406) + i18n.GetString(407);
        mWebsiteLabelBtn.text = i18n.GetString(408) + i18n.GetString(409);

        string channelId = PlatformUtil.GetMainChannelId();
        // Only an exact match of the channel id gets the first platform string; every other id,
        // null included, gets the second.
        if ("MM_2200145562".Equals(channelId))
        {
            Debug.Log(PlatformUtil.GetMainChannelId());
            mPlatformLabel.text = i18n.GetString(1027);
        }
        else
        {
            mPlatformLabel.text = i18n.GetString(1028);
        }
    }

	void Start ()
    {
        backButton.SetDelegate(backBtnDel);
        UIEventListener.Get(mWebsiteLabelBtn.gameObject).onClick = mWebsiteBtnDel;
        // Tapping the background texture goes back, the same as the back button.
        UIEventListener.Get(moreGameBack.gameObject).onClick = backBtnDel;

    }
    #endregion

}
