/*
 * Drives a pause panel with continue, settings and restart buttons, plus paired on/off buttons for
 * music and sound. The three action delegates come from outside and are bound in Start, so they
 * must be assigned before Start runs. Each pair shows one button at a time, read from GameSettings
 * at start, flipped on click, and written back to GameSettings.
 */
using UnityEngine;

/// <summary>
/// 简单暂停界面，基本跟设置界面一样
/// </summary>
public class NewPauseView : AbstractView
{
    public LabelButtonWidget mBackBtn;
    public LabelButtonWidget mSettingBtn;
    public LabelButtonWidget mRestartBtn;

    public ImageButtonWidget mCloseBtn;
    public ImageButtonWidget mSoundOnBtn;
    public ImageButtonWidget mSoundOffBtn;
    public ImageButtonWidget mMusicOnBtn;
    public ImageButtonWidget mMusicOffBtn;

    /// <summary>
    /// Set by the owner before Start; mContinueFun serves both the back and the close button.
    /// </summary>
    public UIEventListener.VoidDelegate mContinueFun;
    public UIEventListener.VoidDelegate mShowSettingFun;
    public UIEventListener.VoidDelegate mRestartFun;

    /// <summary>
    /// Object tagged SoundBackground that holds the music source; the lookup can return null, so
    /// the music handler checks it before use.
    /// </summary>
    private GameObject mbgObject;
    bool mIsMusicOn = true;
    bool mIsSoundOn = true;

    void Start()
    {
        mbgObject = GameObject.FindGameObjectWithTag("SoundBackground");
        // 绑定事件
        mBackBtn.SetDelegate(mContinueFun);
        mSettingBtn.SetDelegate(mShowSettingFun);
        mRestartBtn.SetDelegate(mRestartFun);
        mCloseBtn.SetDelegate(mContinueFun);
        mMusicOnBtn.SetDelegate(OnMusicButtonClick);
        mMusicOffBtn.SetDelegate(OnMusicButtonClick);
        mSoundOnBtn.SetDelegate(OnSoundButtonClick);
        mSoundOffBtn.SetDelegate(OnSoundButtonClick);

        // Makes the visible button of each pair match the stored switches when the panel opens.
        RefreshBtnStatus();
    }

    void RefreshBtnStatus()
    {
       
        // Any value above zero counts as on; zero or below counts as off.
        int volume = GameSettings.SoundSwitch;
        if (volume > 0)
        {
            mIsSoundOn = true;
        }
        else
        {
            mIsSoundOn = false;
        }

        volume = GameSettings.MusicSwith;
        if (volume > 0)
        {
            mIsMusicOn = true;
        }
        else
        {
            mIsMusicOn = false;
        }
        mSettingBtn.gameObject.SetActive(true);
        mMusicOnBtn.gameObject.SetActive(mIsMusicOn);
        mMusicOffBtn.gameObject.SetActive(!mIsMusicOn);
        mSoundOnBtn.gameObject.SetActive(mIsSoundOn);
        mSoundOffBtn.gameObject.SetActive(!mIsSoundOn);
    }
    void OnMusicButtonClick(GameObject go)
    {
        mIsMusicOn = !mIsMusicOn;
        mMusicOnBtn.gameObject.SetActive(mIsMusicOn);
        mMusicOffBtn.gameObject.SetActive(!mIsMusicOn);
        if (mIsMusicOn)
        {
            // Turning music on here only enables the TweenVolume component and does not call Play
            // on the audio source.
            if (null != mbgObject)
            {
                mbgObject.GetComponent<TweenVolume>().enabled = true;
            }
            GameSettings.MusicSwith = 1;
        }
        else
        {
            if (null != mbgObject)
            {
                mbgObject.audio.Stop();
            }
            GameSettings.MusicSwith = 0;
        }
    }

    void OnSoundButtonClick(GameObject go)
    {
        mIsSoundOn = !mIsSoundOn;
        mSoundOnBtn.gameObject.SetActive(mIsSoundOn);
        mSoundOffBtn.gameObject.SetActive(!mIsSoundOn);
        if (mIsSoundOn)
        {
            NGUITools.soundVolume = 1;
            GameSettings.SoundSwitch = 1;
        }
        else
        {
            NGUITools.soundVolume = 0;
            GameSettings.SoundSwitch = 0;
        }
    }
}
