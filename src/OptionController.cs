/*
 * Hosts the options page with five tabs: setting, profile, help, about and feedback. Create builds
 * it beside PanelRoot, calls Init and pushes it onto the calling controller's stack. Init binds
 * each tab to a handler and selects the starting tab. Each handler hides every page, then shows
 * its own page or builds it the first time. Back runs page callbacks, restores the views around it
 * and removes itself.
 */
using UnityEngine;

public class OptionController : AbstractController
{
	/// <summary>
	/// Localized label ids indexed by OptionEnum value. OptionView.Awake reads one per tab, so it
	/// may hold at most five tabs.
	/// </summary>
	public static int[] TAB_LABELS = {414, 429, 432, 397, 459};
	
	public enum OptionEnum
	{
		SETTING = 0,
		PROFILE = 1,
		HELP = 2,
		ABOUT = 3,
		FEEDBACK = 4,
		DEFAULT = SETTING
	}

    private CommonController commonController;

    private bool isPause;
	
	private OptionView view;
	
	private ItemSettingWidget itemSetting;
    /// <summary>
    /// Static and cleared on every Init, so SetSettingListener must be called after Init to reach a
    /// settings page built later.
    /// </summary>
    private static ItemSettingWidget.SettingChangedListener settingChangedListener;
	
	private ItemProfileWidget itemProfile;
	
	private ItemHelpWidget itemHelp;
	
	private ItemAboutWidget itemAbout;
	
	private void Awake()
	{
		view = GetComponent<OptionView>();
        view.onBack = new UIEventListener.VoidDelegate (this.Back);
    }
	
	private void Start()
	{
        // isPause is set here, which runs after Create has already called Init.
        if ((bool)GameObject.FindGameObjectWithTag("ViewPause"))
        {
            isPause = true;
        }
        else
        {
            isPause = false;
        }
        
        if (null != commonController) 
        {
            commonController.HideCarView();
        }
        
	}

    public static void SetSettingListener(ItemSettingWidget.SettingChangedListener settingChangedListener)
    {
        OptionController.settingChangedListener = settingChangedListener;
    }

	/// <summary>
	/// The settings page is built on first use and then only shown again. The same holds for the
	/// profile, help and about tabs.
	/// </summary>
	private void SettingTab (GameObject obj) 
	{
		ClearSelectedTab();
		if (null != itemSetting) 
		{
            itemSetting.Show();
		} else 
		{
            itemSetting = ItemSettingWidget.Create(gameObject, settingChangedListener);
        }
	}
	
	private void ProfileTab (GameObject obj) 
	{
		ClearSelectedTab();
		if (null != itemProfile) 
		{
            itemProfile.Show();
		} else 
		{
            itemProfile = ItemProfileWidget.Create(gameObject);
		}
	}

	private void HelpTab (GameObject obj)
	{
		ClearSelectedTab();
		if (null != itemHelp) 
		{
            itemHelp.Show();
		} else 
		{
            itemHelp = ItemHelpWidget.Create(gameObject);
		}
	}

	private void AboutTab (GameObject obj)
	{
		ClearSelectedTab();
		if (null != itemAbout) 
		{
            itemAbout.Show();
		} else 
		{
            itemAbout = ItemAboutWidget.Create(gameObject);
        }
	}

	/// <summary>
	/// Feedback has no page of its own. The platform feedback screen opens at once when a pause
	/// view was found, otherwise after half a second.
	/// </summary>
	private void FeedbackTab (GameObject obj)
	{
        //意见反馈页面首次进入
        UMengConstant.CheckFirstFeedbackView();
        
		ClearSelectedTab();
		if (isPause) 
		{
			ShowFeedbackInvoke();
		} else
		{
			Invoke("ShowFeedbackInvoke", 0.5f);
		}
	}
	
	protected void ShowFeedbackInvoke()
	{
		PlatformUtil.ShowFeedBack();
	}
	
	private void ClearSelectedTab()
	{
        if (null != itemSetting) 
        {
            itemSetting.Hide();
        }
        if (null != itemProfile) 
        {
            itemProfile.Hide();
        }
        if (null != itemHelp) 
        {
            itemHelp.Hide();
        }
        if (null != itemAbout) 
        {
            itemAbout.Hide();
        }
	}
    

    public void Init(int currentTab, CommonController commonController)
    {
        HideLevelView();
        
        this.commonController = commonController;
        
        settingChangedListener = null;

		view.SetDelegate ((int)OptionEnum.SETTING, SettingTab);
		view.SetDelegate ((int)OptionEnum.PROFILE, ProfileTab);
		view.SetDelegate ((int)OptionEnum.HELP, HelpTab);
		view.SetDelegate ((int)OptionEnum.ABOUT, AboutTab);
		view.SetDelegate ((int)OptionEnum.FEEDBACK, FeedbackTab);
		view.SetSelected (currentTab);
    }
    
    public override void Back(GameObject obj)
    {
        ShowLevelView();
        
        if (null != itemSetting) 
        {
            itemSetting.Callback();
        }
        if (null != itemProfile) 
        {
            itemProfile.Callback();
        }
        
        if (null != commonController && IsNeedSwitchCarView() && null == GameObject.FindGameObjectWithTag("ViewStore"))
        {
			commonController.ShowCarView();
		}

        Remove();
    }

	/// <summary>
	/// Placed as a sibling of PanelRoot with PanelRoot's position, scale and rotation. Init runs
	/// before the push, so the starting tab is already selected.
	/// </summary>
	public static OptionController Create(AbstractController currentView, int currentTab, CommonController commonController)
	{
		GameObject obj = (GameObject) Object.Instantiate(Resources.Load("Prefab/View/ViewOption"));
		GameObject parent = GameObject.FindGameObjectWithTag("PanelRoot");
		obj.transform.parent = parent.transform.parent;
		
		obj.transform.localPosition = parent.transform.localPosition;
		obj.transform.localScale = parent.transform.localScale;
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;
		obj.GetComponent<OptionController>().Init (currentTab, commonController);
		
		currentView.PushView(obj.GetComponent<OptionController>());
		return obj.GetComponent<OptionController>();
	}
}
