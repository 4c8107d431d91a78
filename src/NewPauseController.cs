/*
 * Controls the race pause screen. Start pushes it and calls UMengConstant.Pause. Each of the three
 * buttons first calls UMengConstant.Resume and then resumes the race, restarts it or loads the Car
 * scene. Back acts like the resume button.
 */
using UnityEngine;

public class NewPauseController : AbstractController
{
	private NewPauseView view;
	
	private void Awake()
    {
		view = GetComponent<NewPauseView>();
        view.mContinueFun = new UIEventListener.VoidDelegate (this.OnResumeButtonClick);
        view.mRestartFun = new UIEventListener.VoidDelegate (this.OnRestartButtonClick);
        view.mShowSettingFun = new UIEventListener.VoidDelegate (this.OnLaunchButtonClick);
    }
	
	private void Start()
    {
        PushView (this);
        UMengConstant.Pause();
	}
    
    public override void Update()
    {
        base.Update();
    }
    
	private void OnResumeButtonClick(GameObject obj)
	{
        UMengConstant.Resume();
        RaceManager.instance.m_RaceUI.ContinueRace();
	}

	private void OnRestartButtonClick (GameObject obj)
	{
        UMengConstant.Resume();
		RaceManager.instance.m_RaceUI.RestartRace ();
	}
	
    private void OnLaunchButtonClick (GameObject obj)
    {
        UMengConstant.Resume();
        SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Car);
    }

	public override void Back(GameObject obj)
    {
		OnResumeButtonClick(null);
    }
    
    public static AbstractController Create()
	{
		// The prefab is instantiated without a parent; Start pushes it once it runs.
		GameObject obj = (GameObject) Object.Instantiate(Resources.Load("Prefab/View/NewViewPause"));
		return obj.GetComponent<NewPauseController>();
	}
}
