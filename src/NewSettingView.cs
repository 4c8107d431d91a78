/*
 * Runs a settings panel with a close button and paired on/off buttons for music and sound.
 * mContinueFun must be set before Start binds it to the close button. Toggle state is read from
 * GameSettings in Start, flipped on each click and saved back, and sound also sets
 * NGUITools.soundVolume to 1 or 0.
 */
using UnityEngine;

/// <summary>
/// 简单设置界面
/// </summary>
public class NewSettingView : AbstractView
{
    public ImageButtonWidget mCloseBtn;
    public ImageButtonWidget mSoundOnBtn;
    public ImageButtonWidget mSoundOffBtn;
    public ImageButtonWidget mMusicOnBtn;
    public ImageButtonWidget mMusicOffBtn;
    public UIEventListener.VoidDelegate mContinueFun;

    /// <summary>
    /// Music source found by the SoundBackground tag; null-checked before use because the lookup
    /// may find nothing.
    /// </summary>
    private GameObject mbgObject;
    bool mIsMusicOn = true;
    bool mIsSoundOn = true;

    void Start()
    {
        mbgObject = GameObject.FindGameObjectWithTag("SoundBackground");
        // 绑定事件
        mCloseBtn.SetDelegate(mContinueFun);
        mMusicOnBtn.SetDelegate(OnMusicButtonClick);
        mMusicOffBtn.SetDelegate(OnMusicButtonClick);
        mSoundOnBtn.SetDelegate(OnSoundButtonClick);
        mSoundOffBtn.SetDelegate(OnSoundButtonClick);
        
        RefreshBtnStatus();
    }

    void RefreshBtnStatus()
    {
        // Values above zero mean on, anything else means off.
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
        mMusicOnBtn.gameObject.SetActive(mIsMusicOn);
        mMusicOffBtn.gameObject.SetActive(!mIsMusicOn);
        mSoundOnBtn.gameObject.SetActive(mIsSoundOn);
        mSoundOffBtn.gameObject.SetActive(!mIsSoundOn);
    }
    void OnMusicButtonClick(GameObject go)
    {
        // Flip first, then show only the button for the new state so each pair stays mutually
        // exclusive.
        mIsMusicOn = !mIsMusicOn;
        mMusicOnBtn.gameObject.SetActive(mIsMusicOn);
        mMusicOffBtn.gameObject.SetActive(!mIsMusicOn);
        if (mIsMusicOn)
        {
            if (null != mbgObject)
            {
                // Turning music on both enables the volume tween and starts playback on the
                // background object.
                mbgObject.GetComponent<TweenVolume>().enabled = true;
                mbgObject.audio.Play();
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
            // Sets the global NGUI sound volume at once and persists the switch for later screens.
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
