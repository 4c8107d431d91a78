/*
 * Base racing car built on WMH1. It attaches per-car effects (nitro flames, rear lights, drift
 * smoke, skidmarks and a racer card), tracks lap times and finish state, and runs the nitro gauge.
 * Setup scales the engine data, stores the manager and the driving mode, and creates a
 * RaceRegister. SetupRacer then instantiates effects from RaceManager prefabs, and Setup finally
 * hooks OnLapChanged into wayKnow. Each CalculateState frame adds lap time, fills or burns nitro
 * and turns the racer card toward the camera. Subclasses react through the OnNewLap,
 * OnRaceFinished and OnFireNitro hooks.
 */
using UnityEngine;

public class WMCar : WMH1 
{
	private const float NITRO_MAX_RATIO = 4.0f;
	protected const int MIN_DISPLAY_WHEEL = 3;
	private const string COLLIDER = "Collider";

	//安装在喷嘴上的粒子
	private const string NITRO1 	    = "Nitro1";
	private const string NITRO2 	    = "Nitro2";
	private const string NITRO3 	    = "Nitro3";
	//车灯
	private const string LIGHT_FLASH 	= "LightF";
	private const string LIGHT_REAR 	= "LightR";
	private const string SHADOW 		= "Shadow";

	public SoundController carSoundControl;
	public Skidmarks propSkidmark;
	public ParticleEmitter propDriftEmit;
	
	/// <summary>
	/// Three nozzle slots, filled by child name in OnSetupComponent. nitroCMB and nitroShiftFire
	/// hold the matching particle objects at the same index.
	/// </summary>
	public Transform[] nitroNormalTrans = new Transform[MIN_DISPLAY_WHEEL];
	public GameObject[] nitroCMB = new GameObject[MIN_DISPLAY_WHEEL];
	public GameObject[] nitroShiftFire = new GameObject[MIN_DISPLAY_WHEEL];

	public GameObject[] wheelSmoke = new GameObject[2];

	/// <summary>
	/// Number of rear lights found so far. It is both the next free slot in arrBackLightOb and the
	/// bound that TurnOnBlackLights loops to.
	/// </summary>
	private int backLight = 0;
	private GameObject[] arrBackLightOb = new GameObject[4];
	
	protected Transform shadow;

	public int raceId;

	//比赛信息
	public RaceRegister raceInfo;
	protected RaceManager raceManager;
	private bool raceFinished = false;

	//圈数 时间，距离，排名

	public int currentNum = 0;
	public int position = 0;

	private Transform racerCardTransform;
	private Material material_racerCard;

	/// <summary>
	/// Elapsed time per lap, indexed by currentNum, which OnLapChanged sets only while laps stays
	/// below lapNumber.
	/// </summary>
	public float[] passTotalTime = new float[3];

	/// <summary>
	/// Time built up per wheel since that wheel last laid a skidmark, indexed by the wheel index
	/// passed to OnWheelGrounded.
	/// </summary>
	private float[] frictionTimers_ = new float[4];

	//引擎数据
	public float trueNitro = 0.0f;
	/// <summary>
	/// Cap for trueNitro. SetupNitrolFire lowers it to 1 when RaceConst.IsShowNitroMax is false,
	/// and UnlockNitros sets it back to 3.
	/// </summary>
	protected float maxNitroRatio = 3.0f;//游戏中最高能加到的氮气量
	/// <summary>
	/// Floor at which a burn ends. FireNitro sets it to one unit below the level at the moment of
	/// firing.
	/// </summary>
	public float minNitroRatoio;//游戏中最低的氮气量

	private void OnLapChanged( int laps )
	{
		if(raceFinished)
		{
			return;
		}

		// With lapNumber 3, laps 1 and 2 start new laps and laps 3 finishes the race. The
		// raceFinished guard above ignores any callback after that.
		if(laps >= RaceManager.levelConfig.lapNumber)
		{
			OnRaceFinished();
		}
		else
		{
			currentNum = laps;
			OnNewLap();
		}
	}

	protected virtual void OnNewLap()
	{
	}

	protected virtual void OnRaceFinished()
	{
		raceFinished = true;
	}

	public virtual void OnRaceStoped()
	{
		raceInfo.UpdateResult(this);
	}

	protected override void CalculateState() 
	{
		base.CalculateState();

		// A car that has been off the ground for more than 4 seconds is put back at the current
		// section's start point, and the rest of this frame's work is skipped.
		if(flyTime>4.0f)
		{	
			flyTime = 0;
			OnRaceRestart();
			return;
		}
		float deltaTime = Time.deltaTime;
		if(!raceFinished)
		{
			passTotalTime[currentNum] += deltaTime;
		}

        AutoAddNitrol();
        if( racerCardTransform != null)
        {
			racerCardTransform.LookAt(raceManager.m_CarCamrea._transform);
		}
    }	

	private void OnRaceRestart()
	{
		CoolDown();

        Transform wayPoint = wayKnow.current.StartPoint;   
        // Multiplying by racingReverse means a negative value faces the car backward along the
        // start point.
        carTransform.rotation = Quaternion.LookRotation(wayPoint.forward * wayKnow.raceWay.racingReverse);
        // Moves the car half the road width toward the start point's left side.
        carTransform.position = wayPoint.position - wayPoint.right * wayKnow.raceWay.RoadWidth * 0.5f;
	}

	public virtual void Setup( int raceID, VehicleInfo info, RaceManager manager, bool automode)
	{
		raceId			= raceID;

		// The engine data object is scaled before SetEngineData reads it. Each call scales that
		// same object again.
		info.m_engineData.AdjustSpeedByGlobalRatio();
		SetEngineData(info.m_engineData);
		
		// autoDrive and raceManager must be set before SetupRacer, which reads both to pick and
		// instantiate effects.
		autoDrive 			= automode;
		raceManager 		= manager;
		
		raceInfo 			= new RaceRegister(info, 0);	
		SetupRacer();

		if(!automode)
		{
			SetupSound();
		}
		else
		{
			SetDriver( RaceConst.DriverMode.AutoMode, null);
		}

		wayKnow.SetLapChangedCallback( OnLapChanged);
    }

	public void SetDriver( RaceConst.DriverMode mode, PE_IUserInput userInput)
	{
		switch(mode)
		{
			case RaceConst.DriverMode.ScreenMode:
            {
				// An existing driver of the same type is kept, so userInput is not applied in that
				// case.
				if( carDriver == null || !(carDriver is ScreenDriver))
                {
					carDriver = new ScreenDriver( this, wayKnow, userInput);
                }
				break;
            }
			case RaceConst.DriverMode.SensorMode:
            {
				if( carDriver == null || !(carDriver is SensorDriver))
                {
					carDriver = new SensorDriver( this, wayKnow, userInput);
                }
				break;
            }
			default:
				carDriver = new AutoDriver(this, wayKnow, userInput);
				break;
		}
	}

	public void Restart( Vector3 pos, Quaternion ori )
	{
		Reset();

		carTransform.position = pos;
		carTransform.rotation = ori;
	}

	public override void Reset()
	{
		base.Reset();

		trueNitro 		= 0.0f;
		carNitro 		= false;

		raceFinished = false;

		currentNum      = 0;
		position        = 0;

		// Clears the three per-lap time slots.
		for( int i = 0; i < 3; ++ i)
		{
			passTotalTime[i] = 0.0f;
		}


		showNitroFire( false);

		if(racerCardTransform != null)
		{
			racerCardTransform.localEulerAngles = Vector3.zero;
		}
	}

	private static readonly Vector3 REAR_LIGHT_OFFSET = new Vector3(0, 0.1f, -0.15f);
	protected override void OnSetupComponent( Transform trans)
	{
		string targetName = trans.name;
		if(targetName.Equals(NITRO1))
		{
			nitroNormalTrans[0] = trans;
		}
		else if(targetName.Equals(NITRO2))
		{
			nitroNormalTrans[1] = trans;
		}
		else if(targetName.Equals(NITRO3))
		{
			nitroNormalTrans[2] = trans;
		}
		else if(targetName.Equals( SHADOW))
		{
			shadow = trans;
		}
		else if(targetName.StartsWith(LIGHT_FLASH))
		{
			//闪光灯
			DestroyImmediate( trans.gameObject);
		}
		else if(targetName.StartsWith(LIGHT_REAR))
		{
            // Each rear-light child fills the next slot in order, starts hidden and is nudged by
            // REAR_LIGHT_OFFSET.
            arrBackLightOb[backLight++] = trans.gameObject;
            trans.gameObject.SetActive(false);
            trans.transform.localPosition += REAR_LIGHT_OFFSET;
		}
		else
		{
			base.OnSetupComponent(trans);
		}
	}

	public void SetupSound()
	{
		if(raceManager.m_SoundCrontroller != null)
		{
			raceManager.m_SoundCrontroller.Setup( raceManager.m_RaceResource, this);
			carSoundControl = raceManager.m_SoundCrontroller;
		}
	}

	private void SetupEventHandle()
	{
		if(autoDrive)
		{

			// Only AI-driven cars get a racer card. It is placed 2 units above the car body and
			// textured later by UpdateStanding.
			GameObject newCard = Instantiate(raceManager.racerCard) as GameObject;
			racerCardTransform = newCard.transform;
			racerCardTransform.parent = carBody.parent;
			racerCardTransform.localPosition = Vector3.up*2;
			racerCardTransform.localScale = Vector3.one;
			racerCardTransform.localEulerAngles = Vector3.zero;

			material_racerCard = racerCardTransform.GetChild(0).renderer.material;
		}
	}

	public void UpdateStanding( int standing)
	{
		position = standing;
		if(material_racerCard != null)
		{
			// standing indexes texPositions directly, so it must lie within that array.
			material_racerCard.mainTexture = raceManager.texPositions[standing];
		}
	}

	private void SetupRacer()
	{
		SetupSkidmarks();
		SetupNitrolFire();
		SetupEventHandle();
	}

	public bool isFinished
	{
		get
		{
			return raceFinished;
		}
	}

	public float currentDistance
	{
		get
		{
			return wayKnow.passDistance;
		}
	}

	public bool Behind(WMCar car)
	{
		// A tie in distance counts as not behind.
		if(wayKnow.passDistance < car.wayKnow.passDistance)
		{
			return true;
		}
		return false;
	}

	protected void SetupSkidmarks()
	{
		// Unity names instances "Skidmarks(Clone)". The first car instantiates the prefab, and
		// later cars find that object and share it.
		GameObject go_skidmarks       = GameObject.Find("Skidmarks(Clone)");
		if( go_skidmarks == null)
		{
			go_skidmarks = Instantiate( raceManager.hSkidMarks) as GameObject;
		}	

		propSkidmark    			= go_skidmarks.GetComponent<Skidmarks>();
 		propDriftEmit    			= go_skidmarks.GetComponentInChildren<ParticleEmitter>();
	}

	protected override void OnWheelGrounded(Wheel wheel, int index, ref WheelHit lastGround)
	{
		// Without a skidmark system, or outside a drift, the wheel's chain is reset to -1 and the
		// skid sound is muted.
		if(propSkidmark == null || !driftState)
		{
			wheel.lastSkidmark = -1;
			if(carSoundControl != null)
			{
				carSoundControl.PlaySkid(false, 0f);
			}
			return;
		}

		// While a chain exists, a wheel lays a new mark only after at least 0.02 s of grounded
		// time has built up.
		if (frictionTimers_ [index] < 0.02 && wheel.lastSkidmark != -1)
		{
			frictionTimers_[index] += Time.deltaTime;
		}
		else
		{
			// offsetTime is the built-up time, or one frame if none has built up, then halved. The
			// new mark is placed ahead by velocity × offsetTime.
			float offsetTime = frictionTimers_[index] != 0.0f ? frictionTimers_[index] : Time.deltaTime;
			offsetTime *= 0.5f;

			frictionTimers_[index] = 0.0f;
			float angle = bodyTransform.localEulerAngles.y;
			// Folds the body yaw into 0..180, so 350° becomes 10°.
			if(angle > 180)
			{
				angle = 360-angle;
			}

			Vector3 bodyV = transform.TransformDirection( propDriftEmit.localVelocity ) + propDriftEmit.worldVelocity;
			
			if(!autoDrive && wheel.lastSkidmark != -1)
			{
				float rate              = Random.Range(propDriftEmit.minEmission, propDriftEmit.maxEmission);
				float lastEmitTime 		= wheel.lastEmitTime * rate;
				float emitTime            = Time.time * rate;

				// Emits one particle for each integer crossed by time × rate. With rate 20, last
				// 1.00 s and now 1.12 s: ceil(22.4) − ceil(20) = 3 particles at t = 0, 0.42 and
				// 0.83 between the last emit position and the steer column.
				int emitCount = Mathf.CeilToInt(emitTime) - Mathf.CeilToInt(lastEmitTime);
				int from = Mathf.CeilToInt(lastEmitTime);

				for(int i=0; i< emitCount; i++)
				{
					float t = Mathf.InverseLerp( lastEmitTime, emitTime, (from+i));

					// Size is multiplied by clamp(angle × 0.1, 0.8, 1): 5° gives 0.8, and 10° or
					// more gives 1.
					propDriftEmit.Emit(Vector3.Lerp( wheel.lastEmitPosition, wheel.steerColumn.position, t)
					                +new Vector3(Random.Range(-0.1f,0.1f), Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f)),
					                   bodyV + wheel.wheelVelo * 0.05f,
					                   Random.Range(propDriftEmit.minSize, propDriftEmit.maxSize) * Mathf.Clamp(angle * 0.1f, 0.8f, 1),
					                   Random.Range(propDriftEmit.minEnergy, propDriftEmit.maxEnergy), 
					                   Color.white);
				}
				
			}
			else
			{
				// AI cars, or a wheel that is starting a new chain, emit a single particle at the
				// steer column.
				propDriftEmit.Emit(wheel.steerColumn.position
				                +new Vector3(Random.Range(-0.1f,0.1f), Random.Range(-0.1f, 0.1f), Random.Range(-0.1f, 0.1f)),
				                   bodyV + wheel.wheelVelo * 0.05f,
				                   Random.Range(propDriftEmit.minSize, propDriftEmit.maxSize) * Mathf.Clamp(angle * 0.1f, 0.8f, 1),
				                   Random.Range(propDriftEmit.minEnergy, propDriftEmit.maxEnergy), 
				                   Color.white);
				
			}

			wheel.lastEmitPosition 		= lastGround.point;
			wheel.lastEmitTime 			= Time.time;
			// The previous mark index is passed in, and the returned index is kept for the next
			// call on this wheel.
			wheel.lastSkidmark       	= propSkidmark.AddSkidMark ( lastGround.point + rigidbody.velocity * offsetTime, lastGround.normal, angle * 0.1f, wheel.lastSkidmark);
			if(carSoundControl != null)
			{
				// Skid volume is angle × 0.1 clamped to 0..1, so 5° plays at 0.5.
				carSoundControl.PlaySkid(true, Mathf.Clamp01(angle*0.1f));
			}
		}
	}

	//填装氮气喷火粒子
	private void SetupNitrolFire()
	{
		GameObject fire;
		int len = nitroNormalTrans.Length;
		for(int i=0; i<len; ++i)
		{
			if(nitroNormalTrans[i] != null)
			{
				//修正喷气管方向
				nitroNormalTrans[i].localEulerAngles = new Vector3( 0, 180, 0);
				
				//初始化普通氮气粒子
				fire = Instantiate( raceManager.nitroParticle, nitroNormalTrans[i].position, 
				                   nitroNormalTrans[i].rotation) as GameObject;
				
				fire.transform.parent = nitroNormalTrans[i];
				fire.transform.localPosition = Vector3.zero;
				nitroCMB[i] = fire;
				

				// Gear-shift flames are created only for cars that are not auto-driven.
				if( !autoDrive)
				{
				//初始化档位氮气粒子
					fire = Instantiate( raceManager.shiftFire, nitroNormalTrans[i].position, 
					                   nitroNormalTrans[i].rotation) as GameObject;
					fire.transform.parent = nitroNormalTrans[i];
					fire.transform.localPosition = Vector3.zero;
					fire.transform.localEulerAngles = new Vector3( 0, 180, 0);
					nitroShiftFire[i] = fire;
				}
			}
		}

		if( !autoDrive)
		{
			//初始化轮胎烟
            Transform rearWheel = wheels[2].steerColumn;
            wheelSmoke[0] = Instantiate(raceManager.tireParticle, rearWheel.position, Quaternion.Inverse(rearWheel.rotation)) as GameObject;
            wheelSmoke[0].transform.parent = carBody;
            wheelSmoke[0].transform.localPosition += new Vector3(0.2f, -0.2f, 0.2f);
            wheelSmoke[0].transform.localEulerAngles = new Vector3(0, 190, 0);

            rearWheel = wheels[3].steerColumn;
            wheelSmoke[1] = Instantiate(raceManager.tireParticle, rearWheel.position, Quaternion.Inverse(rearWheel.rotation)) as GameObject;
            wheelSmoke[1].transform.parent = carBody;
            wheelSmoke[1].transform.localPosition += new Vector3(-0.2f, -0.2f, 0.2f);
            wheelSmoke[1].transform.localEulerAngles = new Vector3(0, 170, 0);
		}

        // Keeps the cap at 1 unless the larger nitro gauge is shown.
        if (!RaceConst.IsShowNitroMax)
        {
            maxNitroRatio = 1.0f;
        }
    }
    public void UnlockNitros()
    {
        maxNitroRatio = 3.0f;
    }



	protected void showNitroFire( bool bshow)
	{
		if(nitroCMB == null)
		{
			return;
		}

		for(int i=0; i<nitroCMB.Length; ++i)
		{
			if( nitroCMB[i] != null)
			{
				this.nitroCMB[i].SetActive(bshow);
			}

		}


        OnFireNitro(bshow);
	}

    public void AutoAddNitrol()
    {
        if (this.carNitro)
        {
            // A burn drains 0.2 per second. Firing at 2.4 sets the floor to 1.4, so the burn lasts
            // 5 seconds and then the flames turn off.
            trueNitro -= Time.deltaTime * 0.2f;
            if (trueNitro < minNitroRatoio)
            {
                this.carNitro = false;
                showNitroFire(false);
                trueNitro = minNitroRatoio;
            }
        }
        else
        {
            //自动加氮气
            if (driftState)
            {
                // Fill rate is speed / (topSpeed × 13) per second. At 100 km/h with topSpeed 200
                // that is about 0.038 per second, and a 40° drift angle multiplies it by 2.5.
                this.trueNitro += Time.deltaTime * (carSpeedKM / (topSpeed * 13)) * (1 + Mathf.Abs(BodyRotationAngle / 40) * 1.5f);
            }
            else
            {
                this.trueNitro += Time.deltaTime * (carSpeedKM / (topSpeed * 13));
            }

            if (trueNitro > maxNitroRatio)
            {
                trueNitro = maxNitroRatio;
            }
        }
    }

    public void FullNitro2Value(float percent)
    {
        if (!carNitro)
        {
            if (trueNitro < percent)
            {
                // Only raises the level and never past the cap: from 0.5, with percent 2 and cap
                // 1, the result is 1. It is ignored while nitro is burning.
                trueNitro = Mathf.Min(percent, maxNitroRatio);
            }
        }
    }

    public virtual void FireNitro()
    {
        // Firing needs at least 0.99 stored, and a second fire while burning is ignored.
        if (carNitro || trueNitro < 0.99f)
        {
            return;
        }

		minNitroRatoio = Mathf.Max(0, trueNitro - 1);
        carNitro = true;
        showNitroFire(true);

        if(carSoundControl != null)
        {
            carSoundControl.PlayToolSound(SoundController.SoundType.AUDIO_USEN2O);
        }
    }	


	//尾气火焰

	protected void TireFireStart()
	{
		wheelSmoke[0].SetActive(true);
		wheelSmoke[1].SetActive(true);
		// TireFireStop runs 1.5 s later through Invoke, which looks the method up by this name.
		Invoke("TireFireStop", 1.5f);
	}

	protected void TireFireStop()
	{
		wheelSmoke[0].SetActive(false);
		wheelSmoke[1].SetActive(false);

		raceManager.m_RaceUI.OnNitroStop();
		raceManager.m_CarCamrea.OnHeroNitroFired( false );
	}

    protected virtual void OnFireNitro(bool bFire)
    {

    }

	public void TurnOnBlackLights(bool turn)
	{
		// Loops only over the lights found during setup and skips any that are null.
		for(int i=0; i<backLight; ++i)
		{
			if(arrBackLightOb[i] != null)
			{
				arrBackLightOb[i].SetActive(turn);
			}
		}
	}

    public float GetFullNitroMax()
    {
        return maxNitroRatio;
    }

    public void DestroyRacerCard()
    {
        wayKnow.enabled = false;
        racerCardTransform.gameObject.SetActive(false);
    }
}
