/*
 * Controls the in-race pause panel: Awake hands four handlers to the PauseView before its Start
 * binds them, and Start pushes this controller and reports the pause through UMengConstant. Each
 * handler first calls UMengConstant.Resume to close that pause, then tells the race UI to
 * continue, restart or show settings, or leaves to a common scene; Back behaves like continue.
 */
using UnityEngine;
public class PauseController : AbstractController
{
    private PauseView pauseView;
    void Awake()
    {
        pauseView = GetComponent<PauseView>();
        pauseView.mContinueFun = ContinueRace;
        pauseView.mStartFun = RestartRace;
        pauseView.mShowSettingFun = ShowSetting;
        pauseView.mEndRaceFun = EndRace;
    }
    void Start()
    {
        PushView(this);

        UMengConstant.Pause();

    }
   
    public override void Update()
    {
        base.Update();
    }

    /**暂停后继续游戏*/
    private void ContinueRace(GameObject sender)
    {
        UMengConstant.Resume();

        //通知比赛管理器继续游戏
        RaceManager.instance.m_RaceUI.ContinueRace();
    }

    /**重新开始游戏*/
    private void RestartRace(GameObject sender)
    {
        UMengConstant.Resume();

        //通知比赛管理器重新开始游戏
        RaceManager.instance.m_RaceUI.RestartRace();
    }

    /**暂停打开设置*/
    private void ShowSetting(GameObject sender)
    {
        UMengConstant.Resume();

        RaceManager.instance.m_RaceUI.ShowSettingWindow();
    }

    /**直接退出比赛*/
    private void EndRace(GameObject sender)
    {

        UMengConstant.Resume();

        SceneConstant.ShowCommonScene(2);
    }

    /**重载后退函数*/
    public override void Back(GameObject sender)
    {
        // Passing null is harmless since ContinueRace never reads its sender.
        ContinueRace(null);
    }

    /**静态方法，创建Pause界面*/
    public static AbstractController Create()
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewPause"));
        return obj.GetComponent<PauseController>();
    }
}
