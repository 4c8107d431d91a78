/*
 * Runs one race scene. The static StartLevel stores the config, hero vehicle and clamped grid
 * slot, then loads the scene. RaceResource then calls Setup, which builds the raceway, the cars,
 * the camera, the UI and the five status objects, and enters Idle. From then on Update forwards
 * each frame to the current status object. SwitchStatus moves between them by calling Leave on the
 * old status and Enter on the new one. The manager also owns global time scaling, the screen-sleep
 * lock and the standings sort, which reorders m_cars in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RaceManager : MonoBehaviour
{
	private const int CONSTMANAGER_HZ = 10;

	private const float UPDATESTANDINGSPERIOD = 0.3f;

	private const string FUNCTION_PAUSE = "OnPauseGame";

	private const string FUNCTION_RESUME = "OnResumeGame";

	public static RaceManager instance;

	public static RaceConfig levelConfig;

	public static VehicleInfo heroVehicle;

	public static int heroPosition;

	public GameObject hSkidMarks;

	public GameObject crashEmitter;

	public GameObject nitroParticle;

	public GameObject tireParticle;

	public GameObject shiftFire;

	public Material roadDirMaterital;

	public GameObject racerCard;

	public Texture[] texPositions;

	public GameObject prefabRaceUI;

	public StrategyManager m_StrategyMgr;

	private RaceResource m_Resource;

	public WMRaceWay m_raceway;

	public CarCamera m_CarCamrea;

	public SoundController m_SoundCrontroller;

	public RaceUI_NGUI m_RaceUI;

	public LapFont m_LapFont;

	public WMCar[] m_cars;

	public RaceRegister[] m_registers;

	public WMCar_Hero m_heroCar;

	private RaceStatus m_currentStatus = RaceStatus.Invalid;

	private RaceStatus m_formerStatus = RaceStatus.Invalid;

	private RaceStatusItem[] m_statuses;

	private int m_raceNumber;

	private bool m_bLockScreen;

	private float updateDeltaTime = 2f;

	private string finishBoss;

	private WMCar bossCar;

	public int finishedStatus;

	private bool m_inSlowMotion;

	private void Awake()
	{
		// The static instance is set here, so it refers to the manager created last.
		System.GC.Collect();
		RaceManager.instance = this;
	}

	public void Setup(RaceResource levelObj, SoundController music)
	{
		this.m_Resource = levelObj;
		this.m_SoundCrontroller = music;
		float fTime_scale;
		if (RaceConst.bDebugSlowSpeed)
		{
			fTime_scale = 0.75f;
		}
		else
		{
			fTime_scale = 1f;
		}
		RaceConst.SetGlobalSpeedRatio(fTime_scale);
		this.m_raceway = levelObj.raceway;
		// A reverse race initialises the raceway reversed and mirrors the road-direction texture
		// along U with a scale of -1.
		this.m_raceway.Initialize(RaceManager.levelConfig.roadDir == RaceConst.RoadDirection.Reverse);
		this.roadDirMaterital.mainTextureScale = new Vector2(RaceManager.levelConfig.roadDir.Equals(RaceConst.RoadDirection.Reverse) ? -1f : 1f, 1f);
		this.m_LapFont = new LapFont(this.m_raceway);
		this._CreateAllCars();
		GameObject cameraObject = GameObject.FindWithTag("MainCamera");
		this.m_CarCamrea = cameraObject.GetComponent<CarCamera>();
		this.m_CarCamrea.Setup(levelObj, this.m_heroCar);
		// The UI object is placed 10000 units above the scene origin, away from the track
		// geometry.
		GameObject raceUIObject = UnityEngine.Object.Instantiate(this.prefabRaceUI) as GameObject;
		raceUIObject.transform.position = new Vector3(0f, 10000f, 0f);
		this.m_RaceUI = raceUIObject.GetComponent<RaceUI_NGUI>();
		this.m_RaceUI.Setup(this);
		// The status objects must exist before SwitchStatus, because both SwitchStatus and Update
		// index m_statuses.
		this._PrepareStatus();
		this.SwitchStatus(RaceStatus.Idle);
		this.m_StrategyMgr = StrategyManager.Init(this);
	}

	private void _PrepareStatus()
	{
		// Each slot is read through (int)RaceStatus, so this order has to match the numeric values
		// of the states the items handle. Each item is also handed another status here.
		this.m_statuses = new RaceStatusItem[5];
		this.m_statuses[0] = new RaceStatusPreview(this, RaceStatus.Ready);
		this.m_statuses[1] = new RaceStatusCountDown(this, RaceStatus.Racing);
		this.m_statuses[2] = new RaceStatusRaceing(this, RaceStatus.Paused);
		this.m_statuses[3] = new RaceStatusPaused(this, RaceStatus.Stoped);
		this.m_statuses[4] = new RaceStatusStoped(this, RaceStatus.Idle);
	}

	private void Update()
	{
		this.m_statuses[(int)this.m_currentStatus].Update();
	}

	private void OnDestroy()
	{
		// These values undo StartSlowMotion and StopTheTime (0.01 is the normal physics step), and
		// -1 removes any frame-rate cap.
		Time.timeScale = 1f;
		Time.fixedDeltaTime = 0.01f;
		Application.targetFrameRate = -1;
		this.RestoreSleepMode();
		base.StopCoroutine("RestoreSleepModeAfterFinish");
	}

	public void FreezeCars()
	{
		for (int i = 0; i < this.m_raceNumber; i++)
		{
			this.m_cars[i].Freeze();
		}
	}

	private void _CreateAllCars()
	{
		this.m_raceNumber = RaceManager.GetPlayerCount();
		this.m_cars = new WMCar[this.m_raceNumber];
		this.m_registers = new RaceRegister[this.m_raceNumber];
		for (int i = 0; i < this.m_raceNumber; i++)
		{
			WMSpawnPointInfo spawnPosition = this.m_raceway.GetSpawnPosition(i);
			VehicleInfo raceData;
			// The hero is slotted in at heroPosition, and the rivals fill the remaining slots in
			// order. For example, with heroPosition 1 and three rivals the grid is vehicles[0],
			// hero, vehicles[1], vehicles[2]. Slot i also picks spawn point i.
			if (i == RaceManager.heroPosition)
			{
				raceData = RaceManager.heroVehicle;
			}
			else if (i < RaceManager.heroPosition)
			{
				raceData = RaceManager.levelConfig.vehicles[i];
			}
			else
			{
				raceData = RaceManager.levelConfig.vehicles[i - 1];
			}
			// Every car except the hero gets AI control, whatever its VehicleInfo.m_auto says. All
			// cars start paused in preview state.
			this.m_cars[i] = this.CreateVehicle(i, raceData, spawnPosition.position, spawnPosition.rotation, i != RaceManager.heroPosition, true);
			this.m_registers[i] = this.m_cars[i].raceInfo;
			// A car whose owner is "boss" is remembered for the award scene after the race.
			if (raceData.owner.Equals("boss"))
			{
				this.finishBoss = raceData.m_prefabName;
				this.bossCar = this.m_cars[i];
			}
		}
		// The cast holds because the hero slot is the only one created with bAuto false, which
		// adds WMCar_Hero.
		this.m_heroCar = (WMCar_Hero)this.m_cars[RaceManager.heroPosition];
	}

	public WMCar GetWatchCar()
	{
		return this.m_heroCar;
	}

	public WMCar CreateVehicle(int carId, VehicleInfo raceCarData, Vector3 position, Quaternion rotation, bool bAuto, bool bPreviewState)
	{
		GameObject carObject = CarFacotry.CreateRaceCar(raceCarData.m_prefabName, position, rotation);
		WMCar car = null;
		if (bAuto)
		{
			car = carObject.AddComponent<WMCar_AI>();
		}
		else
		{
			car = carObject.AddComponent<WMCar_Hero>();
		}
		car.Setup(carId, raceCarData, this, bAuto);
		if (bPreviewState)
		{
			car.OnPauseGame();
		}
		return car;
	}

	public static int GetPlayerCount()
	{
		return RaceManager.levelConfig.GetAICount() + 1;
	}

	public static string StartLevel(RaceConfig levelConfig, VehicleInfo heroVehicle, int heroPosition)
	{
		return RaceManager.StartLevel(levelConfig, heroVehicle, heroPosition, true);
	}

	public static string StartLevel(RaceConfig levelConfig, VehicleInfo heroVehicle, int heroPosition, bool loadLevel)
	{
		AudioUtil.StopBackgroundMusic();
		RaceManager.levelConfig = levelConfig;
		RaceManager.heroVehicle = heroVehicle;
		int aiCount = RaceManager.levelConfig.GetAICount();
		// The hero slot is clamped to 0..aiCount. For example, with 3 rivals a request of 7
		// becomes slot 3, the last place.
		if (heroPosition < 0)
		{
			RaceManager.heroPosition = 0;
		}
		else if (heroPosition > aiCount)
		{
			RaceManager.heroPosition = aiCount;
		}
		else
		{
			RaceManager.heroPosition = heroPosition;
		}
		// With loadLevel, the scene is loaded behind a loading screen and null is returned;
		// otherwise the caller gets the scene name and loads it itself.
		if (loadLevel)
		{
			Constant.ReplaceSceneWithLoading(null, RaceManager.levelConfig.sceneName);
			return null;
		}
		return RaceManager.levelConfig.sceneName;
	}

	public void SwitchCameraView()
	{
		// DriveView is set from the view before the switch: 1 when the camera is not in third view
		// yet, 0 when it is.
		GameSettings.DriveView = ((!this.m_CarCamrea.isThirdView) ? 1 : 0);
		this.m_CarCamrea.SwitchView();
	}

	public void SetCameraView(bool isFront, bool gears)
	{
		this.m_CarCamrea.SetView(isFront, gears);
	}

	public void RestartGame()
	{
		for (int i = 0; i < this.m_raceNumber; i++)
		{
			// m_cars is reordered by UpdateStandings, so each car's raceId, not the array index,
			// picks its original spawn point.
			WMSpawnPointInfo spawnPosition = this.m_raceway.GetSpawnPosition(this.m_cars[i].raceId);
			this.m_cars[i].Restart(spawnPosition.position, spawnPosition.rotation);
		}
		this.SwitchStatus(RaceStatus.Idle);
		this.m_Resource.Reset();
		this.m_StrategyMgr.Reset();
		this.m_LapFont.Reset();
	}

	public void NewLap(int newLap)
	{
		this.m_Resource.NewLap();
		this.m_RaceUI.NewLap(newLap);
		this.m_StrategyMgr.OnNewLap(newLap);
	}

	public void Finished(int status)
	{
		this.finishedStatus = status;
		this.SwitchStatus(RaceStatus.Stoped);
		base.StartCoroutine(this.RestoreSleepModeAfterFinish());
	}

	private IEnumerator RestoreSleepModeAfterFinish()
	{
		yield return new WaitForSeconds(30f);
		Debug.Log("restore sleep mode after finish");
		this.RestoreSleepMode();
	}

	public void Pause()
	{
		this.SwitchStatus(RaceStatus.Paused);
	}

	public void Resume()
	{
		// If the game was paused from Ready, resuming goes back to Idle instead, which restarts
		// the preview and countdown.
		if (this.m_currentStatus == RaceStatus.Paused && this.m_formerStatus == RaceStatus.Ready)
		{
			this.m_formerStatus = RaceStatus.Idle;
		}
		this.SwitchStatus(this.m_formerStatus);
	}

	public void OnRaceStart()
	{
	}

	public void StopTheTime()
	{
		// The timeScale checks make StopTheTime and ResumeTheTime one-shot: a second call does not
		// pause or resume sound and cars again.
		if (Time.timeScale < 0.01f)
		{
			return;
		}
		Time.timeScale = 0f;
		this.m_SoundCrontroller.OnPauseGame();
		for (int i = 0; i < this.m_raceNumber; i++)
		{
			this.m_cars[i].OnPauseGame();
		}
	}

	public void ResumeTheTime()
	{
		if (Time.timeScale > 0.9f)
		{
			return;
		}
		Time.timeScale = 1f;
		this.m_SoundCrontroller.OnResumeGame();
		for (int i = 0; i < this.m_raceNumber; i++)
		{
			this.m_cars[i].OnResumeGame();
		}
	}

	private void SendMessage2OtherGameObject(string message)
	{
		UnityEngine.Object[] objects = UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
		for (int i = 0; i < objects.Length; i++)
		{
			GameObject target = (GameObject)objects[i];
			target.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void UpdateStandings(bool forceNow)
	{
		this.updateDeltaTime += Time.deltaTime;
		// Standings are recomputed at most every 0.3 seconds of scaled time unless forced.
		// updateDeltaTime starts at 2, so the first call always runs.
		if (!forceNow && this.updateDeltaTime <= RaceManager.UPDATESTANDINGSPERIOD)
		{
			return;
		}
		this.updateDeltaTime = 0f;
		WMCar car = null;
		// This is a bubble sort in which a car that is Behind its neighbour moves one slot back.
		// After each outer pass, slot i holds its final car, so that car can be given rank i right
		// away. Slot 0, the leader, is ranked after the loop.
		for (int i = this.m_raceNumber - 1; i > 0; i--)
		{
			for (int j = 0; j < i; j++)
			{
				if (this.m_cars[j].Behind(this.m_cars[j + 1]))
				{
					car = this.m_cars[j];
					this.m_cars[j] = this.m_cars[j + 1];
					this.m_cars[j + 1] = car;
				}
			}
			this.m_cars[i].UpdateStanding(i);
		}
		this.m_cars[0].UpdateStanding(0);
	}

	public int RacerNumber
	{
		get
		{
			return this.m_raceNumber;
		}
	}

	public RaceStatus CurrentStatus
	{
		get
		{
			return this.m_currentStatus;
		}
	}

	public RaceStatusItem CurrentStatusItem
	{
		get
		{
			return this.m_statuses[(int)this.m_currentStatus];
		}
	}

	public RaceResource m_RaceResource
	{
		get
		{
			return this.m_Resource;
		}
	}

	public void SwitchStatus(RaceStatus racestatus)
	{
		// Switching to the current status is a no-op. The former status is saved before Leave and
		// Enter run, which is what lets Resume return to it.
		if (this.m_currentStatus == racestatus)
		{
			return;
		}
		this.m_formerStatus = this.m_currentStatus;
		this.m_currentStatus = racestatus;
		// On the first switch, made from Invalid during Setup, there is no old status to leave.
		if (this.m_formerStatus != RaceStatus.Invalid)
		{
			this.m_statuses[(int)this.m_formerStatus].Leave(racestatus);
		}
		this.m_statuses[(int)this.m_currentStatus].Enter(this.m_formerStatus);
	}

	public void ScreenNeverSleep()
	{
		if (!this.m_bLockScreen)
		{
			// -1 is Unity's SleepTimeout.NeverSleep. The flag makes RestoreSleepMode touch the
			// setting only if this manager changed it.
			Screen.sleepTimeout = -1;
			this.m_bLockScreen = true;
		}
	}

	public void RestoreSleepMode()
	{
		if (this.m_bLockScreen)
		{
			this.m_bLockScreen = false;
			// -2 is SleepTimeout.SystemSetting, which gives control back to the device's own sleep
			// setting.
			Screen.sleepTimeout = -2;
		}
	}

	public void Suspend()
	{
		this.m_statuses[(int)this.m_currentStatus].Suspend();
	}

	public bool IsSuspended()
	{
		return this.m_statuses[(int)this.m_currentStatus].IsSuspended();
	}

	public void Continue()
	{
		this.m_statuses[(int)this.m_currentStatus].Continue();
	}

	public void StartSlowMotion(float p, float duration)
	{
		if (this.m_inSlowMotion)
		{
			return;
		}
		this.m_inSlowMotion = true;
		Time.timeScale = p;
		// The physics step is scaled with the time scale, so the physics still runs 100 steps per
		// real second. For example, p 0.25 gives a step of 0.0025.
		Time.fixedDeltaTime = 0.01f * p;
		// Invoke counts scaled time, so with p 0.25 a duration of 1 lasts about 4 real seconds.
		// Further calls are ignored until then.
		base.Invoke("StopSlowMotion", duration);
	}

	protected void StopSlowMotion()
	{
		if (!this.m_inSlowMotion)
		{
			return;
		}
		this.m_inSlowMotion = false;
		// Normal timing comes back only in Racing or Stoped, so a race that has been paused or
		// stopped in the meantime keeps its time scale.
		if (this.m_currentStatus == RaceStatus.Racing || this.m_currentStatus == RaceStatus.Stoped)
		{
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.01f;
		}
	}

	public void OnHeroEvent(StrategyManager.HeroEvent param)
	{
		this.m_StrategyMgr.OnHeroEvent(param);
		this.m_RaceUI.ShowShitMessage(param);
		switch (param)
		{
		case StrategyManager.HeroEvent.FireNitro:
			this.m_CarCamrea.OnHeroNitroFired(true);
			// Music is ducked and the engine muted for nitro only during Racing. FireNitroEnd
			// restores the controller's configured volumes under the same condition.
			if (this.m_currentStatus == RaceStatus.Racing)
			{
				this.m_SoundCrontroller.SetBackgroundMusicVol(0.3f);
				this.m_SoundCrontroller.SetEngineAudioVol(0f);
			}
			this.m_RaceUI.OnNitroFire();
			break;
		case StrategyManager.HeroEvent.FireNitroEnd:
			this.m_CarCamrea.OnHeroNitroFired(false);
			this.m_RaceUI.OnNitroStop();
			if (this.m_currentStatus == RaceStatus.Racing)
			{
				this.m_SoundCrontroller.SetBackgroundMusicVol(this.m_SoundCrontroller.backgroundVolume);
				this.m_SoundCrontroller.SetEngineAudioVol(this.m_SoundCrontroller.engineVolume);
			}
			break;
		case StrategyManager.HeroEvent.CrashRoadSide:
		case StrategyManager.HeroEvent.CrashAI:
			break;
		}
	}

	public void UnlockNitros()
	{
		PainCarInfoManager.UnlockThreeN2O();
		for (int i = 0; i < this.m_raceNumber; i++)
		{
			this.m_cars[i].UnlockNitros();
		}
	}

	public void ShowAwardCar()
	{
		for (int i = 0; i < this.m_raceNumber; i++)
		{
			if (this.m_cars[i] != this.bossCar)
			{
				this.m_cars[i].gameObject.SetActive(false);
			}
			else
			{
				this.bossCar.StopDrift();
				this.bossCar.enabled = false;
				this.bossCar.DestroyRacerCard();
				this.bossCar.carRigidbody.velocity = Vector3.zero;
				// The boss is left free on Y only, so it can settle onto the ground but cannot
				// slide or turn.
				this.bossCar.carRigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
			}
		}
		// The staging in ShowAwardCarImp runs as the callback of the screen flash. Without a boss,
		// every car is hidden here.
		this.m_RaceUI.FlashScreen(new UIEventListener.VoidDelegate(this.ShowAwardCarImp));
	}

	public void ShowAwardCarImp(GameObject p)
	{
		// The award scene is staged only when a boss raced in this level.
		if (this.finishBoss != null)
		{
			this.m_SoundCrontroller.StopAll();
			this.m_LapFont.Reset();
			Transform startPoint = this.m_raceway.startPoint;
			Transform bossTransform = this.bossCar.transform;
			Transform cameraTransform = this.m_CarCamrea.transform;
			this.m_CarCamrea.carObserver.enabled = false;
			this.m_CarCamrea.enabled = false;
			this.m_CarCamrea.mainCamera.fieldOfView = this.m_CarCamrea.fieldOfViewMin;
			// The camera is first posed relative to the start point, 3 units behind and 0.79 up,
			// and the boss is placed beside it, turned 230 degrees.
			cameraTransform.parent = startPoint;
			cameraTransform.localPosition = new Vector3(0f, 0.79f, -3f);
			cameraTransform.localEulerAngles = new Vector3(0f, 0f, 0f);
			bossTransform.parent = startPoint;
			bossTransform.localPosition = new Vector3(1f, 0.1f, 0f);
			bossTransform.localEulerAngles = new Vector3(0f, 230f, 0f);
			// Setting Transform.parent keeps world poses. After reparenting, moving the boss to x
			// 4.2 carries the camera with it, so the framing stays the same.
			cameraTransform.parent = bossTransform;
			bossTransform.localPosition = new Vector3(4.2f, 0.1f, 0f);
		}
	}
}
