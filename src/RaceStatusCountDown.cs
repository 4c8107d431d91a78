/*
 * Countdown state, registered as RaceStatus.Ready. Entering stamps a start time and keeps the
 * screen awake. Leaving stops tool sounds unless the next state is Racing, shows lap 0 and ends
 * the car-observer camera.
 */
using UnityEngine;

public class RaceStatusCountDown : RaceStatusItem
{
	enum ViewStep{
        //认识赛车，玩家看到赛车侧面，
		ViewSide,
        //看赛车面,切换场景，替身演员上
        ViewBack,
        ViewOther
	}

    public float statusTime;

	float viewTimer;

	ViewStep viewStep;

    float lastTime;
    float totalTime;

    public RaceStatusCountDown(RaceManager r, RaceStatus next)
		:base( r, RaceStatus.Ready, next)
	{
	}
	
	public override void Enter( RaceStatus prevStatus)
	{
		// realtimeSinceStartup ignores Time.timeScale, so this stamp keeps counting while game
		// time is stopped.
		statusTime             = Time.realtimeSinceStartup;
        totalTime = 0;

        manager.ScreenNeverSleep();
	}
	
	public override void Leave( RaceStatus nextStatus)
	{
		if (nextStatus != RaceStatus.Racing)
		{
			manager.m_SoundCrontroller.StopToolSound();
		}

        manager.m_LapFont.ShowLap(0);

		RaceManager.instance.m_CarCamrea.StopCarObserver();
	}


    void StartViewStep(ViewStep step, Vector3 pos, Quaternion ori, float need)
    {
        viewStep = step;
        viewTimer = 0;

        lastTime = Time.realtimeSinceStartup;

    }
	
	
}
