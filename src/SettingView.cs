/*
 * Presents five on/off switches and two buttons for the settings screen. Awake sets the localized
 * labels, and Start binds the detail and privacy buttons and hides the privacy one. Each Init
 * method, called from SettingController.Start, first hands the on/off callbacks to its switch. It
 * then sets the switch position from GameSettings, where any value above 0 shows on.
 */
using UnityEngine;

public class SettingView : AbstractView
{
    //控制方法
    public SwitchButtonWidget switch_control_way;

    //运镜视角
    public SwitchButtonWidget switch_drive_view;

    //背景音乐
    public SwitchButtonWidget switch_music;

    //游戏音效
    public SwitchButtonWidget switch_sound;

    //流畅优美
    public SwitchButtonWidget switch_fluency;

    public LabelButtonWidget Bt_Detail;
    public LabelButtonWidget Bt_Privacy;
    public UIEventListener.VoidDelegate DelFinan;
    public UIEventListener.VoidDelegate DelPrivacy;
    public UIEventListener.VoidDelegate DelDetail;

    void Awake()
    {
        switch_control_way.InitLabel(i18n.GetString((int)I18nConstant.STR_SETTING_CONTRL_WAY), i18n.GetString((int)I18nConstant.STR_SETTING_CONTRL_WAY_KEY), i18n.GetString((int)I18nConstant.STR_SETTING_CONTRL_WAY_GRAVITY));
        switch_drive_view.InitLabel(i18n.GetString((int)I18nConstant.STR_SETTING_DRIVE_VIEW), i18n.GetString((int)I18nConstant.STR_SETTING_DRIVE_VIEW_STANDARD), i18n.GetString((int)I18nConstant.STR_SETTING_DRIVE_VIEW_OVERLOOK));
        switch_music.InitLabel(i18n.GetString((int)I18nConstant.STR_SETTING_MUSIC_SWITCH), i18n.GetString((int)I18nConstant.STR_SETTING_SWITCH_ON), i18n.GetString((int)I18nConstant.STR_SETTING_SWITCH_OFF));
        switch_sound.InitLabel(i18n.GetString((int)I18nConstant.STR_SETTING_SOUND_SWITCH), i18n.GetString((int)I18nConstant.STR_SETTING_SWITCH_ON), i18n.GetString((int)I18nConstant.STR_SETTING_SWITCH_OFF));
        switch_fluency.InitLabel(i18n.GetString((int)I18nConstant.STR_Fluency_QUALITY_SWITCH), i18n.GetString((int)I18nConstant.STR_SETTING_SWITCH_ON), i18n.GetString((int)I18nConstant.STR_SETTING_SWITCH_OFF));
        Bt_Detail.SetLabel(i18n.GetString((int)I18nConstant.STR_SETTING_PRIVACY_BTTON_DETAIL));
        Bt_Privacy.SetLabel(i18n.GetString((int)I18nConstant.STR_SETTING_PRIVACY_BTTON_PRIVACY));
    }

    // Use this for initialization
    void Start()
    {
        // Binding happens in Start rather than Awake because SettingController.Awake on the same
        // object fills DelDetail and DelPrivacy. Unity runs every Awake before any Start.
        Bt_Detail.SetDelegate(DelDetail);
        Bt_Privacy.SetDelegate(DelPrivacy);
        Bt_Privacy.gameObject.SetActive(false);
    }

    public void InitControlWay(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
        switch_control_way.InitDelegate(delOn, delOff);
        // Until the UI guide is complete, the stored control way is forced to KEY and, further
        // down, the switch is disabled, so the player cannot change it during the guide.
        if (!GameSettings.m_UIGuideComplete)
        {
            GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.KEY;
        }
        int nGameOperationMode = GameSettings.ControlWay;


        // On means a value above 0. SettingController passes ControlKey as delOn, so the on side
        // stands for key control.
        if (0 < nGameOperationMode)
        {
            switch_control_way.TurnOn();
        }
        else
        {
            switch_control_way.TurnOff();
        }
        if (!GameSettings.m_UIGuideComplete)
        {
            switch_control_way.Disabled();
        }
    }

    public void InitDriveView(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
        switch_drive_view.InitDelegate(delOn, delOff);
        // DriveView 1 (standard) shows on, and 0 (overlook) shows off.
        int DriveView = GameSettings.DriveView;

        if (0 < DriveView)
        {
            switch_drive_view.TurnOn();
        }
        else
        {
            switch_drive_view.TurnOff();
        }
    }

    public void InitMusicSwitch(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
        switch_music.InitDelegate(delOn, delOff);
        // Music, sound and fluency follow the same rule: a value above 0 shows on, and 0 or below
        // shows off.
        int MusicSwitch = GameSettings.MusicSwith;

        if (0 < MusicSwitch)
        {
            switch_music.TurnOn();
        }
        else
        {
            switch_music.TurnOff();
        }
    }

    public void InitSoundSwitch(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
        switch_sound.InitDelegate(delOn, delOff);
        int SoundSwitch = GameSettings.SoundSwitch;

        if (0 < SoundSwitch)
        {
            switch_sound.TurnOn();
        }
        else
        {
            switch_sound.TurnOff();
        }
    }

    public void InitFluencySwitch(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
        switch_fluency.InitDelegate(delOn, delOff);
        // On here matches SettingController selecting quality index 1.
        int nFluencySwitch = GameSettings.FluencySwitch;

        if (0 < nFluencySwitch)
        {
            switch_fluency.TurnOn();
        }
        else
        {
            switch_fluency.TurnOff();
        }
    }
}
