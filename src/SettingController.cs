/*
 * Connects the settings screen's switches to GameSettings. Each switch callback stores the new
 * value, applies any immediate effect (music playback, NGUI sound volume, Unity quality level) and
 * reports the key and value to an optional SettingChangedListener. The controller runs either
 * standalone, pushing itself as a view and running the base Update, or as a child opened through
 * Create, where the parent controller holds it. Awake hands the view its button delegates before
 * Start sets each switch from the stored settings.
 */
using UnityEngine;

public class SettingController : AbstractController
{

    public interface SettingChangedListener
    {
        void OnSettingChanged(string key, int val);
        void OnSettingBack();
    }

    /// <summary>
    /// Back invokes this first, with null.
    /// </summary>
    public UIEventListener.VoidDelegate delAfterBack;
    /// <summary>
    /// When false, Back removes this controller and the music switches also play or stop
    /// MusicBackground. When true, neither happens.
    /// </summary>
    public bool quitOnBack = true;

    public SettingChangedListener Listener;

    private SettingView view;
    private AbstractController mParent;
    private GameObject MusicBackground;

    // Use this for initialization
    void Awake()
    {
        view = GetComponent<SettingView>();
        // This is null when no object carries the "SoundBackground" tag, and the music switches
        // then only store the setting.
        MusicBackground = GameObject.FindGameObjectWithTag("SoundBackground");

        view.DelFinan = new UIEventListener.VoidDelegate(Back);
        view.DelDetail = new UIEventListener.VoidDelegate(OnDetailClick);
        view.DelPrivacy = new UIEventListener.VoidDelegate(OnPrivacyClick);
    }

    // Use this for initialization
    void Start()
    {
        // Create sets mParent right after instantiation, before Unity calls Start. A controller
        // made through Create with a parent therefore skips this self-push.
        if (null == mParent)
        {
            PushView(this);
        }

        view.InitControlWay(ControlKey, ControlGravity);
        view.InitDriveView(DriveViewStandard, DriveViewOverlook);
        view.InitMusicSwitch(MusicSwitchOn, MusicSwitchOff);
        view.InitSoundSwitch(SoundSwitchOn, SoundSwitchOff);
        view.InitFluencySwitch(FluencySwitchOn, FluencySwitchOff);
    }

    public override void Update()
    {
        // As a child, this controller leaves base Update to its parent's setup and skips it here.
        if (null == mParent)
        {
            base.Update();
        }
    }

    public void ControlKey(GameObject go)
    {
        GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.KEY;
        _OnSettingChanged("control_way", GameSettings.ControlWay);
    }

    public void ControlGravity(GameObject go)
    {
        GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.GRAVITY;
        _OnSettingChanged("control_way", GameSettings.ControlWay);
    }

    public void DriveViewStandard(GameObject go)
    {
        // 1 is the standard view. InitDriveView shows the switch on for any value above 0.
        GameSettings.DriveView = 1;
        _OnSettingChanged("drive_view", GameSettings.DriveView);
    }

    public void DriveViewOverlook(GameObject go)
    {
        GameSettings.DriveView = 0;
        _OnSettingChanged("drive_view", GameSettings.DriveView);
    }

    public void MusicSwitchOn(GameObject go)
    {
        if (null != MusicBackground && !quitOnBack)
        {
            MusicBackground.GetComponent<TweenVolume>().enabled = true;
            MusicBackground.audio.Play();
        }
        GameSettings.MusicSwith = 1;
        _OnSettingChanged("music_switch", GameSettings.MusicSwith);
    }

    public void MusicSwitchOff(GameObject go)
    {
        if (null != MusicBackground && !quitOnBack)
        {
            MusicBackground.audio.Stop();
        }
        GameSettings.MusicSwith = 0;
        _OnSettingChanged("music_switch", GameSettings.MusicSwith);
    }

    public void SoundSwitchOn(GameObject go)
    {
        // The NGUI volume takes effect at once for sounds NGUI plays; the stored switch is what
        // InitSoundSwitch reads the next time the screen opens.
        NGUITools.soundVolume = 1;
        GameSettings.SoundSwitch = 1;
        _OnSettingChanged("sound_switch", GameSettings.SoundSwitch);
    }

    public void SoundSwitchOff(GameObject go)
    {
        NGUITools.soundVolume = 0;
        GameSettings.SoundSwitch = 0;
        _OnSettingChanged("sound_switch", GameSettings.SoundSwitch);
    }

    public void FluencySwitchOn(GameObject go)
    {
        // Fluency on selects quality index 1, and fluency off selects index 2.
        QualitySettings.SetQualityLevel(1);
        GameSettings.FluencySwitch = 1;
        _OnSettingChanged("fluency_switch", GameSettings.FluencySwitch);
    }

    public void FluencySwitchOff(GameObject go)
    {
        QualitySettings.SetQualityLevel(2);
        GameSettings.FluencySwitch = 0;
        _OnSettingChanged("fluency_switch", GameSettings.FluencySwitch);
    }

    public override void Back(GameObject go)
    {
        // delAfterBack runs first. The controller is removed only when quitOnBack is false, and
        // the listener hears OnSettingBack last, even after removal.
        if (delAfterBack != null)
        {
            delAfterBack(null);
        }
        // 退出
        if (!quitOnBack)
        {
            Remove();
        }

        if (Listener != null)
        {
            Listener.OnSettingBack();
        }
    }

    private void OnDetailClick(GameObject go)
    {
        // Without a parent, this controller itself becomes the parent of the personal info screen.
        AbstractController parent = mParent;
        if (null == parent)
            parent = this;

        PersonalInfoController.Create(parent, null);
    }

    private void OnPrivacyClick(GameObject go)
    {

    }

    protected void RestoreFinish()
    {
        ComponentConstant.RemoveDialogLoading();
    }

    public static SettingController Create(AbstractController controller, UIEventListener.VoidDelegate delAfterBack)
    {

        // Awake runs during Instantiate, so the view delegates are already bound. The back
        // delegate and parent are set next, still before Start.
        GameObject goPrefab = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewSetting"));

        SettingController settingController = goPrefab.GetComponent<SettingController>();
        settingController.SetDelAfterBack(delAfterBack);
        settingController.SetParentController(controller);
        if (null != controller)
        {
            controller.PushView(settingController);
        }

        return settingController;
    }

    private void _OnSettingChanged(string key, int val)
    {
        // Every switch handler reports through here. With no listener set, changes are only stored
        // in GameSettings.
        if (Listener != null)
        {
            Listener.OnSettingChanged(key, val);
        }
    }

    public void SetParentController(AbstractController parent)
    {
        mParent = parent;
    }

    public void SetDelAfterBack(UIEventListener.VoidDelegate del)
    {
        delAfterBack = del;
    }

}
