/*
 * Preview state entered from Idle. It freezes time, plays quiet background music, keeps the screen
 * awake, clears the lap banner and shows the help screen. If no help is shown, or in debug, it
 * moves on at once and starts the camera's countdown view.
 */
using UnityEngine;

public class RaceStatusPreview : RaceStatusItem
{
	private float m_lastDt;

	private float timeCache;

	private float m_startTime;

	private Transform m_startPoint;

	private bool m_suspended;

	private bool bPreview;

	public RaceStatusPreview(RaceManager r, RaceStatus racestatus) : base(r, RaceStatus.Idle, racestatus)
	{
		this.m_startPoint = r.m_raceway.startPoint;
	}

	public override void Enter(RaceStatus formerstatus)
	{
		this.m_lastDt = 0f;
		// Time is stopped here, which is why timing uses realtimeSinceStartup instead of scaled
		// time.
		this.manager.StopTheTime();
		this.m_startTime = Time.realtimeSinceStartup;
		this.manager.m_SoundCrontroller.PlayBackgroundMusic();
		this.manager.m_SoundCrontroller.SetBackgroundMusicVol(0.1f);
		this.manager.ScreenNeverSleep();
		this.manager.m_LapFont.Reset();
		this.manager.m_RaceUI.runningsprint.SetActive(false);
		this.bPreview = this.manager.m_RaceUI.ShowHelp();
		if (!this.bPreview || RaceConst.bDebug)
		{
			this.MoveStatusNext();
			this.manager.m_CarCamrea.StartCountDownCarObserver();
		}
	}

	public override void Leave(RaceStatus racestatus)
	{
	}

	public override void Suspend()
	{
		this.m_suspended = true;
	}

	public override bool IsSuspended()
	{
		return this.m_suspended;
	}

	public override void Continue()
	{
		this.m_suspended = false;
		// Continuing restarts the real-time count from now, so the time spent suspended is not
		// counted.
		this.m_startTime = Time.realtimeSinceStartup;
	}
}
