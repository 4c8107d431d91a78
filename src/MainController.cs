/*
 * Controls the main menu. Awake checks Constant.IsDeadTime and, if it is false, fills the MainView
 * delegates that MainView.Start binds to buttons. If it is true, Start offers a dialog that opens
 * the About page or quits. Update flips GameSettings.SensorEnable on once any acceleration is
 * seen. Back either asks to exit or quits.
 */
using UnityEngine;

public class MainController : AbstractController
{
	private string levelName;
	private MainView view;
    private bool isDead = false;
	/// <summary>
	/// The flag is static, so LoadData runs once per app run even if the menu scene loads again.
	/// </summary>
	private static bool isFirstTime = true;
	public AudioClip clickSound;
	
	private void Awake()
    {
		view = GetComponent<MainView>();
		levelName = Application.loadedLevelName;
        
        isDead = Constant.IsDeadTime();
        
        if (!isDead)
        {
            
			//绑定brief View button event listener
            view.onBrief = new UIEventListener.VoidDelegate(OnBriefButtonClick);
			//绑定help View button event listener
			view.onHelp = new UIEventListener.VoidDelegate(OnHelpButtonClick);
            //绑定settings View button event listener
            view.onSettings = new UIEventListener.VoidDelegate(OnSettingsButtonClick);
            //绑定begin button event listener
            view.onBegin = new UIEventListener.VoidDelegate(OnBeginButtonClick);
			//绑定more game event listener
			if(PlatformUtil.NeedShowMoreGames())
			{
				// Only set when the platform wants it; MainView shows the button only for a
				// non-null delegate.
				view.onMoreGame = new UIEventListener.VoidDelegate(OnMoreGameButtonClick);
			}

        }
    }
	
	private void Start()
    {
        // The menu is pushed before the dead-time check, so Back reaches this controller in either
        // state.
        PushView(this);
        if(!isDead)
        {
            // Any positive isWatchVideo value is reset to exactly 1.
            if (GameSettings.isWatchVideo > 0)
            {
                GameSettings.isWatchVideo = 1;
            }

            if(isFirstTime)
            {
                LoadData();
                isFirstTime = false;
            }
            
        }
        else
        {
			// Confirming runs ConfirmDeadline, which opens the About page. Cancelling quits the
			// app.
			ComponentConstant.CreateDialog (null, this, i18n.GetString(558), ConfirmDeadline, CancelDeadline);
        }

    }
    
    public override void Back(GameObject obj)
    {   
        if (!isDead)
        {
            BackMain();
        }
        else
        {
            CancelDeadline(obj);
        }
    }

    private void LoadData()
    {
        MetaData.LoadDatas();
		AudioUtil.PlayBackgroundMusic ();
    }
    
    public override void Update()
    {
        base.Update();

        // SensorEnable becomes true as soon as Input.acceleration reads non-zero, and nothing here
        // sets it false again. ItemSettingWidget reads it to decide whether the control switch is
        // allowed.
        if (false == GameSettings.SensorEnable)
        {
            Vector3 targetDir = new Vector3(0,0,0);

            if (false == targetDir.Equals(Input.acceleration))
            {
                GameSettings.SensorEnable = true;
            }
        }

    }

    private void BackMain()
    {
        // The exit dialog is shown only when PlatformUtil.ExitExtra returns false.
        if(!PlatformUtil.ExitExtra())
        {
            //弹出确认退出对话框
			ComponentConstant.CreateDialog (null, this, i18n.GetString(557), ConfirmExit, null);
        }
    }
    
    private void ConfirmExit(GameObject obj)
    {
        Application.Quit();
    }
    
    public void ConfirmDeadline(GameObject obj)
    {
        OnBriefButtonClick(obj);
    }

    public void CancelDeadline(GameObject obj)
    {
        Application.Quit();
    }
    
    private void OnBriefButtonClick(GameObject obj)
    {
        AbstractController about = NewAboutController.Create();
        PushView(about);
    }

	private void OnHelpButtonClick(GameObject obj)
	{
		AbstractController help = NewHelpController.Create(null);
		PushView(help);
	}
	
    private void OnSettingsButtonClick(GameObject obj)
    {
        AbstractController setting = NewSettingController.Create ();
        // Enables the AudioListener on the settings page's camera. This throws if the page has no
        // child camera with that component.
        setting.GetComponentInChildren<Camera>().GetComponent<AudioListener>().enabled = true;
        PushView(setting);
    }
	
	private void OnBeginButtonClick(GameObject obj)
	{
		NGUITools.PlaySound(clickSound);
		// NGUITools.PlaySound plays at soundVolume, so the click is silent once sounds are
		// switched off.
		SceneConstant.ShowCommonScene(0);
	}
	
	private void OnMoreGameButtonClick(GameObject obj)
	{
		PlatformUtil.ShowMoreGames();
	}
}
