/*
 * Car subclass that adds a four-gear shift model driven by speed thresholds, crash handling for
 * two collision layers, landing and drift-reward sounds, and an autopilot takeover at the finish.
 * Setup runs the base setup, then creates the crash effect, a ViewPoint child and the shadow, and
 * sets gear 0. CalculateState shifts gears each frame with a 5 km/h margin. Collision callbacks
 * turn the car around its rear axle and show crash fire briefly. OnRaceFinished saves the current
 * driver and switches to AutoMode, and Reset restores the saved driver.
 */
using UnityEngine;

public class WMCar_Hero : WMCar
{
	public Transform viewTransform;
	
	AbstractDriver originalDriver;
	GameObject crashEffect;
	GameObject goCrashFire;
	ParticleEmitter[] arrCrashParticle;

	Transform speedRoot;
	
	//gear
	static Vector3 gearLeftPos  = new Vector3(-1.2f, 0.5f, 1.0f);
	static Vector3 gearRightPos = new Vector3(1.2f, 0.5f, 1.0f);
	
	float beforeFly;
	
	/// <summary>
	/// Gears run from 0 to 3, and GearUp ignores numbers outside that range.
	/// </summary>
	private int gearCount = 4;
	public int gearNumber;
	float gearThreshold;
	float gearUp;
	float gearDown;
	
	float lastCrashCollideTime;
	
	int collideCount;

	bool jumpIn;

	float jumpDistance;
	
	public override void Setup( int raceID, VehicleInfo info, RaceManager manager, bool automode)
	{
		base.Setup(raceID, info, manager, automode);

		SetupCrashFire();
		
		GameObject gameObj      = new GameObject("ViewPoint");
		viewTransform 		    = gameObj.transform;
		viewTransform.parent    = carBody.parent;
		viewTransform.localPosition 	= Vector3.zero;
		viewTransform.localEulerAngles 	= Vector3.zero;
		
		SetupShadow();
		
		// Each gear spans 30% of top speed. With topSpeed 200, gear 1 covers 60..120, and gear 3
		// covers 180..240 with its upper bound capped to 200.
		gearThreshold = topSpeed * 0.3f;

		GearUp(0, false);

		jumpDistance = manager.m_raceway.RoadLength - 200;
		jumpIn = false;
	}

	protected override void CalculateState() 
	{
		base.CalculateState();
		
		// beforeFly still holds the previous frame's flyTime, so this fires on the frame of
		// landing after more than 1 s in the air.
		if(beforeFly > 1.0f && isGrounded)
		{
			raceManager.m_SoundCrontroller.PlayToolSound(SoundController.SoundType.AUDIO_CRASHROAD_Heavy);
		}
		
		beforeFly = flyTime;
		
		// The 5 km/h margin on both sides keeps the gear from flipping at a boundary. With gear 1
		// at 60..120, it shifts up above 125 and down below 55.
		if (carSpeedKM > gearUp + 5)
		{	
			if (!carNitro)
			{
				GearUp(gearNumber+1);
			}				
		}  
		else if (carSpeedKM < gearDown - 5)
		{				
			GearUp(gearNumber-1);			
		}


		// Fires once per race, when the lap distance passes RoadLength − 200. jumpIn is cleared
		// only by Reset.
		if(!jumpIn && wayKnow.reachCounter >= 0 && wayKnow.lapDistance > jumpDistance)
		{
			jumpIn = true;
			carSoundControl.SetBackgroundMusicVol(0.8f);
		}
    }

    private void OnShiftGearStart()
    {
		for(int i=0; i<MIN_DISPLAY_WHEEL; ++i)
		{
			if(nitroShiftFire[i] != null)
			{
				nitroShiftFire[i].SetActive(true);
			}
		}
    }

    private void OnShiftGearStop()
    {
		for(int i=0; i<MIN_DISPLAY_WHEEL; ++i)
		{
			if(nitroShiftFire[i] != null)
			{
				nitroShiftFire[i].SetActive(false);
			}
		}
    }


	private void GearUp(int number, bool withEffect = true)
	{
		if(number < 0 || number >= gearCount)
		{
			return;
		}

		if(withEffect)
		{
			OnShiftGearStart();
			carSoundControl.PlayToolSound(SoundController.SoundType.AUIDO_GEARSHIFT);
		}

		lastCrashCollideTime = 0;
		gearNumber = number;
		gearDown = gearThreshold * gearNumber;
		gearUp = gearThreshold * (gearNumber+1);
		if(gearUp > topSpeed)
		{
			gearUp = topSpeed;
		}
	}
	
	
	void SetupShadow()
	{
		shadow.gameObject.SetActive(false);
		CarFacotry.SetupShadow( carBody.parent, PainCarInfoManager.CurrentCarId());
	}
	
	public override void Reset()
	{
		base.Reset();

		if(originalDriver != null)
		{
			carDriver = originalDriver;
			carDriver.Reset();
		}
		
		if(crashEffect)
		{
			crashEffect.SetActive(false);
			// Setting crashFireOn also stops every particle emitter, and CancelInvoke drops a
			// pending StopCrashFire.
			crashFireOn = false;
			CancelInvoke("StopCrashFire");
		}
		beforeFly = 0;

		GearUp(0, false);

		jumpIn = false;
	}

	protected void SetupCrashFire()
	{
		GameObject go = Instantiate( raceManager.crashEmitter) as GameObject;
		go.transform.parent = this.bodyTransform.GetChild(0);
		go.transform.localEulerAngles = new Vector3( 0, 180, 0);

			
		crashEffect = go;
		
		// The first Light child marks the fire object that crashFireOn toggles.
		goCrashFire = this.crashEffect.GetComponentInChildren<Light>().gameObject;
		
		crashEffect.SetActive(true);
		
		arrCrashParticle = crashEffect.GetComponentsInChildren<ParticleEmitter>();
		crashFireOn 	 = false;
	}
	
	bool crashFireOn 
	{
		set
		{
			goCrashFire.SetActive( value);
			if(value && !crashEffect.activeSelf)
			{
				crashEffect.SetActive(true);
			}
			for( int i=0; i<arrCrashParticle.Length; ++i)
			{
				arrCrashParticle[i].emit = value;
			}
		}
		
		get
		{
			// Reads the first emitter, so the crash effect needs at least one ParticleEmitter.
			return arrCrashParticle[0].emit;
		}
	}
	
    public override void OnSectionChanged(bool isChangeDirection)
    {
		// The lap number is shown once the lap distance passes 600.
		if(wayKnow.reachCounter >= 0 && wayKnow.lapDistance > 600)
		{
			raceManager.m_LapFont.ShowLap(wayKnow.currentLap+1);
		}

        if (RaceConst.IsTimeAttack)
        {
			raceManager.m_RaceUI.ShowDriftTip(wayKnow.current.driftAngle!=0 && !driftState);
        }
    }

	protected override void OnNewLap()
	{
		raceManager.NewLap(currentNum);
	}

    protected override void OnRaceFinished()
    {
        base.OnRaceFinished();

		raceManager.Finished( 0);

		carSoundControl.StopToolSound();
		carSoundControl.SetBackgroundMusicVol(carSoundControl.backgroundVolume);
		carSoundControl.SetEngineAudioVol(0);

        // Reset later restores this driver.
        originalDriver = carDriver;
        SetDriver(RaceConst.DriverMode.AutoMode, null);
    }
	
	protected void OnCollisionEnter(Collision collision) 
	{
		WMSectionPositionInfo info = wayKnow.posInfo;
		// A layer-21 contact ends the whole handler. A layer-14 contact only ends the switch, so
		// the loop keeps handling the remaining contacts.
		for (int i=collision.contacts.Length-1; i>=0; --i) 
		{
			int layer = collision.contacts[i].otherCollider.gameObject.layer;
			
			switch(layer)
			{
			case 21:
			{
				//碰撞路面岩石 左边顶撞左碰撞体 右边顶撞右碰撞体
				if (carSpeedKM > 100)
				{
					this.addVelocity *= 0.8f;
				}
				
				// Turns the car by +5° or −5° depending on which of info.left and info.right is
				// smaller.
				if (info.left < info.right)
				{
                    OnCollideRoadside(layer, 5, collision.contacts[i].point);
				}
				else
				{
                    OnCollideRoadside(layer, -5, collision.contacts[i].point);
				}

				raceManager.OnHeroEvent( StrategyManager.HeroEvent.CrashRoadSide);

				// Only these contacts count against a drift, which OnDriftStop checks.
				if( driftState)
					collideCount++;

				return;
			}
			case 14:
			{
				//撞到其它车
				Vector3 collidePos = carTransform.InverseTransformPoint(collision.contacts[i].point);					
				// A contact on the car's local −x side turns the hero by +1° and the other car by
				// −1°, and the reverse for the other side.
				if( collidePos.x < 0)
				{
					OnCollideRoadside( layer, 1, collision.contacts[i].point);
					RotateAICar(collision.contacts[i].otherCollider, -1);
				}
				else
				{
					OnCollideRoadside( layer, -1, collision.contacts[i].point);
					RotateAICar(collision.contacts[i].otherCollider, 1);

				}
                raceManager.OnHeroEvent(StrategyManager.HeroEvent.CrashAI);
				break;
			}
			}
		}
	}

    void SetupCrash(Vector3 pos)
	{
		// Crash fire appears only above 60 km/h, at the hit point raised to the gear marker
		// height.
		if( carSpeedKM > 60)
		{
			pos.y = gearRightPos.y;
			crashEffect.transform.localPosition = pos;
			crashFireOn = true;

			// Restarts the 0.1 s timer, so repeated hits keep the fire on.
			CancelInvoke("StopCrashFire");
			Invoke("StopCrashFire", 0.1f);
		}
	}
	protected void StopCrashFire()
	{
		crashFireOn = false;
	}


    protected float crashTime;
    void OnCollideRoadside(int layer, float turnAngle, Vector3 particlePos)
    {
        crashTime = Time.time;
        // Turns around the rear wheel centre in world space, about the car's up axis.
        Vector3 pivot = carTransform.TransformPoint(rearWheelCenter);
        carTransform.RotateAround(pivot, carTransform.up, turnAngle);
        Vector3 hitPos = bodyTransform.InverseTransformPoint(particlePos);
        SetupCrash(hitPos);
        if (layer == 14)
        {
            carSoundControl.PlayCrash(SoundController.SoundType.AUDIO_CRASHCAR, 1);
        }
        else
        {
            // A hit within 0.75 of the body centre line on x plays the light sound, and any wider
            // hit plays the heavy sound.
            carSoundControl.PlayCrash(Mathf.Abs(hitPos.x) < 0.75f ? SoundController.SoundType.AUDIO_CRASHROAD_Light : SoundController.SoundType.AUDIO_CRASHROAD_Heavy
                            , 1);
        }

    }

    void RotateAICar(Collider collider, float turnAngle)
    {
        // Rotates the transform three levels above the hit collider.
        collider.transform.parent.parent.parent.Rotate(0, turnAngle, 0);
    }
	
	void OnCollisionStay(Collision collision)
    {
        // Re-runs the enter handling at most every 0.1 s of sustained contact, since
        // OnCollideRoadside refreshes crashTime.
        if (Time.time - crashTime > 0.1f)
        {
            OnCollisionEnter(collision);
        }
	}
	
	void OnCollisionExit(Collision collisionInfo) 
	{
		
	}
	
	protected override void OnFireNitro(bool bFire)
    {
		if(raceManager)
		{

            if (bFire)
            {
				raceManager.OnHeroEvent( StrategyManager.HeroEvent.FireNitro);
                // TireFireStart schedules its own stop after 1.5 s, and ending the burn also stops
                // the tire fire at once.
                TireFireStart();
            }
            else
            {
				raceManager.OnHeroEvent( StrategyManager.HeroEvent.FireNitroEnd);
                TireFireStop();
            }
		}
    }

	float driftStartDistance;
    protected override void OnDriftStart()
    {
        base.OnDriftStart();

        collideCount = 0;
        driftStartDistance = wayKnow.passDistance;
    }

    protected override void OnDriftStop()
    {
        base.OnDriftStop();

        // The perfect sound needs the Racing state, no roadside hits during the drift and more
        // than 150 distance covered.
        if (raceManager.CurrentStatus == RaceStatus.Racing && collideCount == 0 && (wayKnow.passDistance - driftStartDistance) > 150)
        {
            carSoundControl.PlayToolSound(SoundController.SoundType.AUDIO_PERFECT);
        }
    }
}
