/*
 * Shows five two-state switches and the feedback and restore buttons. Init wires each switch to a
 * pair of handlers and sets the switch from GameSettings. Each handler writes GameSettings,
 * applies side effects such as audio, sound volume or quality level, and then reports a key and
 * value to the listener. Callback tells the listener the page is being left.
 */
using UnityEngine;
using System;

public class ItemSettingWidget : AbstractWidget
{
    /// <summary>
    /// The options page calls OnSettingChanged after each switch change, with keys such as
    /// "music_switch" and values 0 or 1. It calls OnSettingBack when the page closes.
    /// </summary>
    public interface SettingChangedListener
    {
        void OnSettingChanged(string key, int val);
        void OnSettingBack();
    }

    public SwitchButtonWidget controlWay;
	public SwitchButtonWidget driveView;
	public SwitchButtonWidget musicSwitch;
	public SwitchButtonWidget soundSwitch;
	public SwitchButtonWidget fluencySwitch;
	
    public LabelButtonWidget debugButton;
	public LabelButtonWidget feedbackButton;
    public LabelButtonWidget restoreButton;
    
	/// <summary>
	/// The background music object and whether a pause view exists are both captured once in Awake,
	/// so they reflect the scene at the moment this widget was created.
	/// </summary>
	private GameObject objBackground;
    public SettingChangedListener listener;
	
	bool isPause = true;
	
	private void Awake()
    {
        // The restore button is hidden as soon as the widget wakes.
        restoreButton.gameObject.SetActive (false);
		
		objBackground = GameObject.FindGameObjectWithTag("SoundBackground");
        
        if ((bool)GameObject.FindGameObjectWithTag("ViewPause"))
        {
            isPause = true;
        }
        else
        {
            isPause = false;
        }
        
		controlWay.InitLabel(i18n.GetString(415), i18n.GetString(420), i18n.GetString(421));
		driveView.InitLabel(i18n.GetString(416), i18n.GetString(422), i18n.GetString(423));
		musicSwitch.InitLabel(i18n.GetString(417), i18n.GetString(424), i18n.GetString(425));
		soundSwitch.InitLabel(i18n.GetString(418), i18n.GetString(424), i18n.GetString(425));
		fluencySwitch.InitLabel(i18n.GetString(419), i18n.GetString(424), i18n.GetString(425));
		debugButton.SetLabel(426);
		feedbackButton.SetLabel(i18n.GetString(427));
		restoreButton.SetLabel(i18n.GetString(428));
	}
	
	public override void Start()
    {
        UMengConstant.CheckFirstSettingView();
    }

    /// <summary>
    /// A positive ControlWay turns the switch on; zero or less turns it off. The value forced for a
    /// missing sensor is written before this check, so the switch reflects it.
    /// </summary>
    public void InitControlWay(UIEventListener.VoidDelegate onBack, UIEventListener.VoidDelegate onCancel)
    {
		controlWay.InitDelegate (onBack, onCancel);
		// Without accelerometer input the control mode is forced to keys and the switch is disabled.
		if(!GameSettings.SensorEnable)
		{
			GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.KEY;
		}
		if (GameSettings.ControlWay > 0) {
			controlWay.TurnOn();
		} else {
			controlWay.TurnOff();
		}
		if(!GameSettings.SensorEnable) controlWay.Disabled();
		
    }
	
	/// <summary>
	/// The two handlers wired in Init set DriveView to 1 (standard) or 0 (overlook). A value of 1
	/// shows the switch as on.
	/// </summary>
	public void InitDriveView(UIEventListener.VoidDelegate onBack, UIEventListener.VoidDelegate onCancel)
	{
		driveView.InitDelegate (onBack, onCancel);
		if (GameSettings.DriveView > 0) {
			driveView.TurnOn();
		} else {
			driveView.TurnOff();
		}
	}
	
	public void InitMusicSwitch(UIEventListener.VoidDelegate onBack, UIEventListener.VoidDelegate onCancel)
	{
		musicSwitch.InitDelegate (onBack, onCancel);
		if (GameSettings.MusicSwith > 0) {
			musicSwitch.TurnOn();
		} else {
			musicSwitch.TurnOff();
		}
	}

	public void InitSoundSwitch(UIEventListener.VoidDelegate onBack, UIEventListener.VoidDelegate onCancel)
	{
		soundSwitch.InitDelegate (onBack, onCancel);
		if (GameSettings.SoundSwitch > 0) {
			soundSwitch.TurnOn();
		} else {
			soundSwitch.TurnOff();
		}
	}
	
	public void InitFluencySwitch(UIEventListener.VoidDelegate onBack, UIEventListener.VoidDelegate onCancel)
	{
		fluencySwitch.InitDelegate (onBack, onCancel);
		if (GameSettings.FluencySwitch > 0) {
			fluencySwitch.TurnOn();
		} else {
			fluencySwitch.TurnOff();
		}
	}
	
	/// <summary>
	/// Each handler writes GameSettings before reporting, so a listener that reads GameSettings
	/// sees the new value.
	/// </summary>
	public void ControlKey(GameObject obj)
	{
        GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.KEY;
		OnSettingChanged ("control_way", GameSettings.ControlWay);
	}
	
	public void ControlGravity(GameObject obj)
	{
        GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.GRAVITY;
		OnSettingChanged ("control_way", GameSettings.ControlWay);
	}

	public void DriveViewStandard (GameObject obj)
	{
        GameSettings.DriveView = 1;
		OnSettingChanged ("drive_view", GameSettings.DriveView);
	}
	
	public void DriveViewOverlook(GameObject obj)
	{
        GameSettings.DriveView = 0;
		OnSettingChanged ("drive_view", GameSettings.DriveView);
	}
	
	/// <summary>
	/// The music only starts at once when a background object exists and no pause view is open.
	/// This assumes that object carries a TweenVolume. Either way, MusicSwith is stored as 1.
	/// </summary>
	public void MusicSwitchOn(GameObject obj)
	{
        if(null != objBackground && !isPause)
        {
          TweenVolume tweenVolume = objBackground.GetComponent<TweenVolume>();
          tweenVolume.enabled = true;
          objBackground.audio.Play();
        }
        GameSettings.MusicSwith = 1;
        OnSettingChanged ("music_switch", GameSettings.MusicSwith);
	}
	
	/// <summary>
	/// The track is stopped under the same conditions; MusicSwith becomes 0 in every case.
	/// </summary>
	public void MusicSwitchOff (GameObject obj)
	{
        if (null != objBackground && !isPause)
        {
            objBackground.audio.Stop();
        }
        GameSettings.MusicSwith = 0;
        OnSettingChanged ("music_switch", GameSettings.MusicSwith);
	}
	
	/// <summary>
	/// NGUITools.soundVolume scales sounds played through NGUITools.PlaySound, such as the start
	/// button click.
	/// </summary>
	public void SoundSwitchOn(GameObject obj)
	{
		NGUITools.soundVolume = 1f;
        GameSettings.SoundSwitch = 1;
        OnSettingChanged ("sound_switch", GameSettings.SoundSwitch);
	}
	
	public void SoundSwitchOff (GameObject obj)
	{
		NGUITools.soundVolume = 0f;
        GameSettings.SoundSwitch = 0;
        OnSettingChanged ("sound_switch", GameSettings.SoundSwitch);
	}
	
	/// <summary>
	/// On selects quality level 1 and Off selects level 2; these are indices into the project's
	/// quality levels.
	/// </summary>
	public void FluencySwitchOn(GameObject obj)
	{
		QualitySettings.SetQualityLevel(1);
        GameSettings.FluencySwitch = 1;
        OnSettingChanged ("fluency_switch", GameSettings.FluencySwitch);
	}
	
	public void FluencySwitchOff(GameObject obj)
	{
		QualitySettings.SetQualityLevel(2);
        GameSettings.FluencySwitch = 0;
        OnSettingChanged ("fluency_switch", GameSettings.FluencySwitch);
	}
	
	private void FeedbackButtonClick(GameObject obj)
	{
        OptionView view = transform.parent.GetComponent<OptionView>();
        if (null != view) 
        {
            // Tab 4 is the feedback tab in OptionController.
            view.SetSelected((int)OptionController.OptionEnum.FEEDBACK);
        }
	}
    
    private void RestoreButtonClick(GameObject obj)
    {
    }
    
    protected void RestoreFinish()
    {
        ComponentConstant.RemoveDialogLoading();
    }
    
    /// <summary>
    /// With no listener, a change is only stored in GameSettings.
    /// </summary>
    private void OnSettingChanged(string key, int val)
    {
        if (null != listener) 
        {
            listener.OnSettingChanged(key, val);
        }
    }

    /// <summary>
    /// The listener is stored before the switches are wired. Any handler that runs from here on can
    /// then report to it.
    /// </summary>
    public void Init(SettingChangedListener listener)
    {
        AdaptView();
        
        this.listener = listener;
        
        InitControlWay(ControlKey, ControlGravity);
        InitDriveView(DriveViewStandard, DriveViewOverlook);
        InitMusicSwitch(MusicSwitchOn, MusicSwitchOff);
        InitSoundSwitch(SoundSwitchOn, SoundSwitchOff);
        InitFluencySwitch(FluencySwitchOn, FluencySwitchOff);
        feedbackButton.SetDelegate(FeedbackButtonClick);
        restoreButton.SetDelegate(RestoreButtonClick);
    }
    
    /// <summary>
    /// OptionController.Back calls this on closing, before it removes the page.
    /// </summary>
    public void Callback()
    {
        if (null != listener) 
        {
            listener.OnSettingBack();
        }
    }
    
    /// <summary>
    /// OptionController passes its static settingChangedListener here. The widget keeps the value
    /// it received at creation, even if that listener is changed later.
    /// </summary>
    public static ItemSettingWidget Create (GameObject objParent, SettingChangedListener listener)
    {
        GameObject obj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Component/ItemSetting"));
        obj.transform.parent = objParent.transform;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = objParent.transform.localScale;
        obj.transform.localEulerAngles = objParent.transform.localEulerAngles;
        
        ItemSettingWidget item = obj.GetComponent<ItemSettingWidget>();
        item.Init(listener);
        return item;
    }
}
