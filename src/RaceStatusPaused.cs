/// <summary>
/// Pause state: Enter stops time, swaps the racing window for the pause window, lets the screen
/// sleep and pauses music. Help is stopped when pausing from Idle and only suspended otherwise.
/// Leave resumes music unless the next state is Idle.
/// </summary>
public class RaceStatusPaused : RaceStatusItem
{
	public RaceStatusPaused(RaceManager r, RaceStatus next)
		:base( r, RaceStatus.Paused, next)
	{
	}

	public override void Enter( RaceStatus prevStatus)
	{
		this.manager.StopTheTime();
		this.manager.m_RaceUI.HideRacingWindow();
		this.manager.m_RaceUI.ShowPauseWindow();

		manager.RestoreSleepMode();

		manager.m_SoundCrontroller.PauseBackgroundMusic();


        if (prevStatus == RaceStatus.Idle)
        {
            manager.m_RaceUI.StopHelp();
        }
        else
        {
            manager.m_RaceUI.SuspendHelp();
        }
	}
	
	public override void Leave( RaceStatus nextStatus)
	{
		if (nextStatus != RaceStatus.Idle)
		{
			manager.m_SoundCrontroller.ResumeBackgroundMusic();
		}
	}
}
