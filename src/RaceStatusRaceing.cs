/// <summary>
/// Racing state. On entry it restores normal time, shows the racing window and volumes, and freezes
/// the cars unless the race is coming back from Paused. Update refreshes the standings about every
/// 0.3 seconds. Suspend and Continue stop and restart time through the manager, and a suspend that
/// is still flagged when the state is entered again is applied again, stopping the time that
/// ResumeTheTime just restarted.
/// </summary>
public class RaceStatusRaceing : RaceStatusItem
{
	private bool m_suspended;

	public RaceStatusRaceing(RaceManager r, RaceStatus racestatus) : base(r, RaceStatus.Racing, racestatus)
	{
	}

	public override void Enter(RaceStatus formerstatus)
	{
		this.manager.ResumeTheTime();
		this.manager.m_RaceUI.ShowRacingWindow(RaceStatus.Ready == formerstatus);
		this.manager.ScreenNeverSleep();
		// Cars are stopped where they stand at a real start; coming back from Paused they keep
		// their speed.
		if (RaceStatus.Paused != formerstatus)
		{
			this.manager.FreezeCars();
		}
		this.manager.m_SoundCrontroller.SetBackgroundMusicVol(this.manager.m_SoundCrontroller.backgroundVolume);
		this.manager.m_SoundCrontroller.SetEngineAudioVol(this.manager.m_SoundCrontroller.engineVolume);
		if (!RaceConst.bDebugWithOutTouch)
		{
			this.manager.m_RaceUI.runningsprint.SetActive(true);
		}
		if (RaceStatus.Paused == formerstatus)
		{
			this.manager.m_RaceUI.ContinueHelp();
		}
		else
		{
			this.manager.OnRaceStart();
		}
		if (this.m_suspended)
		{
			this.Suspend();
		}
	}

	public override void Leave(RaceStatus racestatus)
	{
		this.manager.m_RaceUI.HideRacingWindow();
	}

	public override void Update()
	{
		this.manager.UpdateStandings(false);
	}

	public override void Suspend()
	{
		this.m_suspended = true;
		this.manager.StopTheTime();
	}

	public override bool IsSuspended()
	{
		return this.m_suspended;
	}

	public override void Continue()
	{
		this.m_suspended = false;
		this.manager.ResumeTheTime();
	}
}
