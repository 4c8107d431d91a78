/// <summary>
/// Pause screen: stops time, swaps the racing window for the pause window and lets the screen sleep
/// again.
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
		this.manager.showCourse.HideRacingWindow();
		this.manager.showCourse.ShowPauseWindow();

		manager.RestoreSleepMode();

		manager.carSound.PauseBackgroundMusic();


        // Pausing before the race ends the help; pausing later only suspends it.
        if (prevStatus == RaceStatus.BeforeRace)
        {
            manager.showCourse.StopHelp();
        }
        else
        {
            manager.showCourse.SuspendHelp();
        }
	}
	
	public override void Leave( RaceStatus nextStatus)
	{
		// Going back to the pre-race stage leaves background music paused.
		if (nextStatus != RaceStatus.BeforeRace)
		{
			manager.carSound.ResumeBackgroundMusic();
		}
	}
}
