using UnityEngine;

/// <summary>
/// Windows and messages the race controller drives during a race; Setup is given the manager before
/// other calls.
/// </summary>
public interface RaceUI {
    void Setup(RaceManager mgr);
    void Reset();
    void ContinueRace();
    void RestartRace();

    void ShowCountDown(int clock);  // 比赛倒计时，比赛真正开始
    void ShowSettingWindow(); // 显示调校窗口
    void HideSettingWindow(); // 隐藏调校窗口

    void ShowRacingWindow(bool showGo);   // 显示比赛进行中操作工具窗口
    void HideRacingWindow();  // 隐藏比赛进行中操作工具窗口

    void ShowPauseWindow(); // 显示暂停窗口
    void HidePauseWindow(); // 隐藏暂停窗口

    void ShowFinishedWindow();  // 显示比赛结束界面
    void HideFinishedWindow(); // 隐藏比赛结束界面

    void NewLap(int lap);  // 开始转圈

    bool ShowHelp(); // 显示帮助文件
    void StopHelp();
    void SuspendHelp();
    void ContinueHelp();

    void FlashScreen(UIEventListener.VoidDelegate hdlr); // 加这个的目的是为了让调试的时候有个反应
    /// <summary>
    /// Shows a message for a hero event such as a crash or overtake.
    /// </summary>
    void ShowShitMessage(StrategyManager.HeroEvent evt);
}
