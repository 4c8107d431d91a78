/*
 * Serves as the base for the in-race UI. It turns tilt or on-screen controls into values read
 * through PE_IUserInput, and opens and closes the pause, setting and settlement windows around a
 * RaceManager. Setup must run before Update. Update acts on a pause request on the frame after it
 * is raised, does nothing unless the race is Ready or Racing, and otherwise refreshes tilt input
 * and calls UpdateControls for subclasses. The Switch methods write GameSettings.ControlWay, and
 * UpdateControlWay maps it back to a mode. Each window controller is created lazily and kept in
 * one field until its Hide method removes it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

//比赛流程中的UI。包含输入界面和各种控制按钮。
public abstract class RaceUIBase : AbstractController, ItemSettingWidget.SettingChangedListener, PE_IUserInput, RaceUI
{
    /// <summary>
    /// These values do not match GameSettings.ControlWay: controlType 0 selects SensorMode, 1
    /// ScreenMode and 2 ScreenMode2.
    /// </summary>
    public enum InputMode
    {
        ScreenMode = 0,
        ScreenMode2 = 1,
        SensorMode = 2
    };

    /// <summary>
    /// Set by Setup. Update and the window methods dereference it, so Setup must come first.
    /// </summary>
    protected RaceManager mGameLogic = null;
    protected WMCar mWatchCar = null;

    /// <summary>
    /// Raised by Escape or OnApplicationPause and consumed by the next Update. That Update pauses
    /// the race and skips input for the frame.
    /// </summary>
    protected bool mIsPauseReq = false;

    protected InputMode mInputMode;

    /// <summary>
    /// Cleared in each active Update before UpdateControls runs. It stays true only for frames in
    /// which SoftBrake is called again.
    /// </summary>
    protected bool mIsSoftBraking;
    protected float mAccelerateValue;

	protected int mRanking;

    protected abstract void ShowInputScreen();
	protected abstract void ShowInputScreen2();
	protected abstract void ShowInputSensor();
	public abstract void ShowShitMessage (StrategyManager.HeroEvent evt);
	//是否启动help步骤
	public abstract bool ShowHelp();
	public abstract void StopHelp();
	public abstract void SuspendHelp();
	public abstract void ContinueHelp();
	
	public abstract void NewLap (int lap);
	
	public abstract void HideRacingWindow();

	public abstract void NitroFire();

	public abstract void SwitchCameraView();

    /// <summary>
    /// Tilt dead zone: accelerometer x within ±0.05 reads as zero.
    /// </summary>
    const float sSenserRange = 0.05f;
	
	static StringBuilder mFormatSecondsStringBuilder = new StringBuilder();
	/// <summary>
	/// Formats v hundredths of a second as mm:ss.hh, with a leading minus for negative values; h is
	/// not read. For example, v = -7525 gives minutes 1, remainder 1525, seconds 15 and hundredths
	/// 25, so "-01:15.25". Minutes above 99 print all their digits.
	/// </summary>
	public static string FormatSeconds(int h, int v)
	{
		mFormatSecondsStringBuilder.Remove(0, mFormatSecondsStringBuilder.Length);
		if (v < 0)
		{
			mFormatSecondsStringBuilder.Append("-");
			v = -v;
		}
		//minute
		int minutes = v / 6000;
		// Removes whole minutes, leaving v below 6000, that is, seconds and hundredths only.
		v -= minutes * 6000;
		
		//second
		int seconds = v / 100;
		
		//hundredth of a second
		int hundredths = v % 100;
		
		if (minutes > 9)
		{
			mFormatSecondsStringBuilder.Append(minutes);
		}
		else
		{
			mFormatSecondsStringBuilder.Append("0");
			mFormatSecondsStringBuilder.Append(minutes);
		}
		
		mFormatSecondsStringBuilder.Append(":");
		
		if (seconds > 9)
		{
			mFormatSecondsStringBuilder.Append(seconds);
		}
		else
		{
			mFormatSecondsStringBuilder.Append("0");
			mFormatSecondsStringBuilder.Append(seconds);
		}
		
		mFormatSecondsStringBuilder.Append(".");
		
		if (hundredths > 9)
		{
			mFormatSecondsStringBuilder.Append(hundredths);
		}
		else
		{
			mFormatSecondsStringBuilder.Append("0");
			mFormatSecondsStringBuilder.Append(hundredths);
		}
		
		return mFormatSecondsStringBuilder.ToString();
	}
	
	public enum HelpStep
	{
		HelpAccel = 0,
		HelpTurn,
		HelpBrake,
		HelpNitro,
		HelpInput,
	};

    protected float mSenserValue;
	protected int countDown;

    public override void Update()
    {
        if (mIsPauseReq)
        {
            mIsPauseReq = false;
            mGameLogic.Pause();
            return;
        }
        
        // In any other status the input values are left as they were.
        if (mGameLogic.CurrentStatus != RaceStatus.Racing
            && mGameLogic.CurrentStatus != RaceStatus.Ready)
        {
            return;
        }
		
		mIsSoftBraking = false;
        // Other modes zero the tilt value, so aspectTurn reads 0 unless UpdateControls sets it.
        if (mInputMode == InputMode.SensorMode)
        {
            UpdateSensorMode();
        }
        else
        {
            mSenserValue = 0;
        }
       
		UpdateControls();
        // 按下了回退
		if(UnityEngine.Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape requests a pause only during a running race that is not already suspended.
            if ((mGameLogic.CurrentStatus == RaceStatus.Racing) && !mGameLogic.IsSuspended())
            {
                mIsPauseReq = true;
            }
        }
    }
	
	protected virtual void UpdateControls()
	{
	}
	
    void OnApplicationPause()
    {
        // Only Idle, Ready and Racing queue a pause and stop the sound. Input values are reset in
        // every status.
        switch (mGameLogic.CurrentStatus)
        {
            case RaceStatus.Idle:
            case RaceStatus.Ready:
            case RaceStatus.Racing:
                if (!mGameLogic.IsSuspended())
                {
                    mIsPauseReq = true;
                    mGameLogic.m_SoundCrontroller.OnPauseGame();
                    mGameLogic.m_SoundCrontroller.StopBackgroundMusic();
                }
                break;

        }

        ResetValue();
    }

    /// <summary>
    /// With force, the Show method runs even when the mode is unchanged, which rebuilds the input
    /// widgets.
    /// </summary>
    protected void SwitchInputMode(InputMode mode, bool force)
    {
        if (!force && mode == mInputMode)
        {
            return;
        }

        mInputMode = mode;

        switch (mode)
        {
            case InputMode.ScreenMode:
                ShowInputScreen();
                break;
            case InputMode.SensorMode:
                ShowInputSensor();
                break;
			case InputMode.ScreenMode2:
				ShowInputScreen2();
				break;
        }
    }
    

    public void ResetCar()
    {
    }

    public void PauseRace()
    {
        mGameLogic.Pause();
    }

    public void OnSettingBack()
    {
        HideSettingWindow();
        ShowPauseWindow();
    }

    /// <summary>
    /// Only drive_view has an effect: a value of 1 passes true to SetCameraView. The other keys
    /// listed are only logged.
    /// </summary>
    public void OnSettingChanged(string settingKey, int value)
    {
        Debug.Log("OnSettingChanged:" + settingKey +"="+value.ToString());
        if (settingKey.Equals("control_way"))
        {
        }
        else if (settingKey.Equals("music_switch"))
        {
        }
        else if (settingKey.Equals("sound_switch"))
        {
        }
        else if (settingKey.Equals("drive_view"))
        {
            mGameLogic.SetCameraView(value == 1, true);
        }
    }

    public void SwitchInputScreen()
    {
        // The setting is written before switching, so a later UpdateControlWay restores the same
        // mode.
        GameSettings.ControlWay = 1;
        SwitchInputMode(InputMode.ScreenMode, false);
    }

    public void SwitchInputScreen2()
    {
        GameSettings.ControlWay = 2;
        SwitchInputMode(InputMode.ScreenMode2, false);
    }

    public void SwitchInputSensor()
    {
        GameSettings.ControlWay = 0;
        SwitchInputMode(InputMode.SensorMode, false);
    }

    public void SoftBrake()
    {
        mIsSoftBraking = true;
    }

    public virtual void Setup(RaceManager logic)
    {
        mGameLogic = logic;
        mWatchCar = mGameLogic.GetWatchCar();
    }
    
    public virtual void ResetValue()
    {
        mIsSoftBraking = false;
        mSenserValue = 0f;
    }

    ///重置…主logic也会调用…
    public virtual void Reset()
    {
    }

    public void ContinueRace()
    {
        HidePauseWindow();
        mGameLogic.Resume();
    }

    public void RestartRace()
    {
        // Order: the pause window closes, then the subclass Reset runs, then the race logic
        // restarts.
        HidePauseWindow();
        Reset();
        mGameLogic.RestartGame();
    }

    public virtual void ShowCountDown(int num)
    {
        countDown = num;
    }


    OptionController mSettingController;
    AbstractController mPauseController;
    AbstractController mSettlementController;

    public void ShowSettingWindow()
    {
        // Created only while the field is null. A second call while the window is open does
        // nothing.
        if (null == mSettingController)
        {
            mSettingController = OptionController.Create(mPauseController, (int)OptionController.OptionEnum.SETTING, null);
            OptionController.SetSettingListener(this);
        }
    }

    public void HideSettingWindow()
    {
        if (null != mSettingController)
        {
            mSettingController.Remove();
            mSettingController = null;
        }
    }

    public virtual void ShowRacingWindow(bool ignoreSameSetting)
    {
        // Passing false rebuilds the input widgets only if the stored ControlWay maps to a
        // different mode.
        UpdateControlWay(false);
    }


    public void UpdateControlWay(bool force)
    {
        // Any ControlWay other than 0, 1 or 2 falls back to ScreenMode.
        InputMode mode = InputMode.ScreenMode;
        switch (GameSettings.ControlWay)
        {
            case 1:
                mode = InputMode.ScreenMode;
                break;
			case 2:
				mode = InputMode.ScreenMode2;
				break;
            case 0:
                mode = InputMode.SensorMode;
                break;
        }
				
        SwitchInputMode(mode, force);
    }

    public virtual void ShowPauseWindow()
    {
        if (mPauseController == null)
        {
            mPauseController = NewPauseController.Create();
        }
    }

    public void HidePauseWindow()
    {
        if (mPauseController != null)
        {
            mPauseController.Remove();
            mPauseController = null;
        }
    }

    public virtual void ShowFinishedWindow()
    {
        // The settlement window opens only from the flash callback, after the camera switches to
        // the finish observer.
        FlashScreen(delegate(GameObject go)
        {
            mGameLogic.m_CarCamrea.StartFinishedCarObserver();
            ShowSettlementWindow();
        });
    }

    public virtual void ShowSettlementWindow()
    {
        if (mSettlementController == null)
        {
			mSettlementController = NewResultController.Create(mGameLogic.m_registers);
        }
    }

    public void HideFinishedWindow()
    {
        if (null != mSettlementController)
        {
            mSettlementController.Remove();
            mSettlementController = null;
        }
    }

    public abstract void FlashScreen(UIEventListener.VoidDelegate function);

    
    /// <summary>
    /// Subtracts the dead zone rather than cutting at it, so the output rises from 0 at the edge.
    /// For example, x = 0.25 gives (0.25 - 0.05) * 3 = 0.6, and x = -0.03 gives 0.
    /// </summary>
    void UpdateSensorMode()
    {
        float x = Input.acceleration.x;
        
        if (x < -sSenserRange)
        {
            x += sSenserRange;
        }
        else if (x > sSenserRange)
        {
            x -= sSenserRange;
        }
        else
        {
            x = 0;
        }
        
        mSenserValue = x * 3f;
    }

    #region PE_IUserInput implementation
    public bool isSoftBraking { get { return mIsSoftBraking; } }

    /// <summary>
    /// aspectTurn and senserValue both return the same tilt value.
    /// </summary>
    public float aspectTurn { get { return mSenserValue; } }
    public float senserValue { get { return mSenserValue; }  }
	public int rankingValue
	{
		get
		{
			return mRanking;
		}
	}
    #endregion

	public WMCar watchCar {
		get {
			return this.mWatchCar;
		}
	}
	
	public InputMode GetInputMode()
	{
		return mInputMode;
	}
}
