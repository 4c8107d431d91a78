using UnityEngine;

/// <summary>
/// Driving base of every race car. On Awake it finds TopBody (bodyTransform, turned while drifting)
/// and the model under it (carBody), the wheels WheelFL/WheelFR/WheelRL/WheelRR, and adds the way
/// tracker. Each frame it asks the driver for steer and brake, speeds up towards the top speed
/// (0 to 100 km/h in time2100KM seconds), adds extra speed while nitro burns, drifts when braking
/// into a turn, and moves the car along the road surface below it, falling where there is none.
/// </summary>
public class WMH1 : WMB1
{
	private static readonly string[] WHEEL_NAMES = { "WheelFL", "WheelFR", "WheelRL", "WheelRR" };
	//满舵时每秒转向角度
	private const float TURN_SPEED = 90f;
	//刹车每秒减速 km/h
	private const float BRAKE_DECEL = 80f;
	//氮气额外速度占极速的比例
	private const float NITRO_BOOST = 0.25f;
	//漂移时车身每秒转动角度
	private const float DRIFT_TURN_SPEED = 120f;
	private const float DRIFT_MIN_SPEED = 40f;
	//路面所在层（场景静态层），车轮向下探测的高度
	private const int ROAD_LAYER_MASK = 1 << 20;
	private const float GROUND_PROBE = 1f;
	private const float GRAVITY = 9.8f;

	public WMWayAwareness wayKnow;
	public AbstractDriver carDriver;
	public Transform carTransform;
	public Transform bodyTransform;
	public Transform carBody;
	public Rigidbody carRigidbody;
	public Wheel[] wheels = new Wheel[4];
	public Vector3 rearWheelCenter;

	public bool autoDrive;
	public bool paused;
	public bool isGrounded = true;
	public bool carBrake;
	public bool driftState;

	public float topSpeed;
	public float time2100KM = 10f;
	public float VelocityRatio = 1f;
	//氮气带来的额外速度 km/h
	public float addVelocity;
	public float carSteer;
	public float flyTime;
	public float driftTime;
	public float driftStopTime;
	public float BodyRotationAngle;
	//离地时的下落速度 m/s
	public float fallSpeed;

	/// <summary>
	/// Laps run so far, e.g. 1.5 half way round the second lap; slightly negative on the grid.
	/// </summary>
	public float distanceRate
	{
		get
		{
			return wayKnow.raceWay == null || wayKnow.raceWay.RoadLength <= 0f ? 0f : wayKnow.passDistance / wayKnow.raceWay.RoadLength;
		}
	}

	protected void Awake()
	{
		carTransform = transform;
		bodyTransform = carTransform.childCount > 0 ? carTransform.GetChild(0) : carTransform;
		carBody = bodyTransform.childCount > 0 ? bodyTransform.GetChild(0) : bodyTransform;
		carRigidbody = rigidbody != null ? rigidbody : gameObject.AddComponent<Rigidbody>();

		for (int i = 0; i < wheels.Length; ++i)
		{
			wheels[i] = new Wheel();
		}
		Transform[] children = carBody.GetComponentsInChildren<Transform>();
		for (int i = 0; i < children.Length; ++i)
		{
			// Setup may destroy a child and its subtree, so destroyed entries are skipped.
			if (children[i] != null && children[i] != carBody)
			{
				OnSetupComponent(children[i]);
			}
		}
		for (int i = 0; i < wheels.Length; ++i)
		{
			if (wheels[i].steerColumn == null)
			{
				wheels[i].steerColumn = carBody;
			}
		}
		rearWheelCenter = carTransform.InverseTransformPoint((wheels[2].steerColumn.position + wheels[3].steerColumn.position) * 0.5f);

		wayKnow = gameObject.AddComponent<WMWayAwareness>();
		wayKnow.Setup(this, RaceManager.instance == null ? null : RaceManager.instance.m_raceway);
	}

	protected void Update()
	{
		if (!paused)
		{
			CalculateState();
		}
	}

	protected virtual void CalculateState()
	{
		float deltaTime = Time.deltaTime;
		if (deltaTime <= 0f)
		{
			return;
		}
		if (carDriver != null)
		{
			carDriver.Drive();
		}

		bool wantDrift = carBrake && Mathf.Abs(carSteer) > 0.2f && carSpeedKM > DRIFT_MIN_SPEED;
		float top = topSpeed * VelocityRatio * (driftState ? 0.9f : 1f);
		float accel = 100f / Mathf.Max(time2100KM, 0.1f);
		float speed = carSpeedKM - addVelocity;
		speed = (carBrake && !wantDrift) ? Mathf.Max(0f, speed - BRAKE_DECEL * deltaTime) : Approach(speed, top, accel * deltaTime);
		addVelocity = Approach(addVelocity, carNitro ? topSpeed * NITRO_BOOST : 0f, accel * deltaTime);
		carSpeedKM = speed + addVelocity;

		UpdateDrift(wantDrift, deltaTime);

		float turn = carSteer * TURN_SPEED * Mathf.Clamp01(carSpeedKM / 30f) * (driftState ? 1.5f : 1f);
		carTransform.Rotate(0f, turn * deltaTime, 0f);
		// Off the road the car falls; a road surface within GROUND_PROBE of it holds it up.
		fallSpeed = isGrounded ? 0f : fallSpeed + GRAVITY * deltaTime;
		Vector3 velocity = carTransform.forward * carSpeedKM * RaceConst.KMH2M_PER_SECOND + Vector3.up * -fallSpeed;
		Vector3 position = carTransform.position + velocity * deltaTime;
		RaycastHit ground;
		isGrounded = Physics.Raycast(new Ray(position + Vector3.up * GROUND_PROBE, -Vector3.up), out ground, GROUND_PROBE * 2f, ROAD_LAYER_MASK);
		if (isGrounded)
		{
			position.y = ground.point.y;
		}
		carTransform.position = position;
		carRigidbody.velocity = velocity;

		flyTime = isGrounded ? 0f : flyTime + deltaTime;
		if (isGrounded)
		{
			for (int i = 0; i < wheels.Length; ++i)
			{
				WheelHit hit = new WheelHit();
				hit.point = wheels[i].steerColumn.position;
				hit.normal = ground.normal;
				wheels[i].wheelVelo = velocity;
				OnWheelGrounded(wheels[i], i, ref hit);
			}
		}
	}

	/// <summary>
	/// While drifting the body swings out towards the steer, up to RaceConst.MAX_ROTATION_ANGLE_DRIFT;
	/// after the brake is let go it swings back (driftStopTime counts) and the drift ends when straight.
	/// </summary>
	private void UpdateDrift(bool wantDrift, float deltaTime)
	{
		if (wantDrift)
		{
			if (!driftState)
			{
				driftState = true;
				driftTime = 0f;
				OnDriftStart();
			}
			driftTime += deltaTime;
			driftStopTime = 0f;
			BodyRotationAngle = Approach(BodyRotationAngle, carSteer * RaceConst.MAX_ROTATION_ANGLE_DRIFT, DRIFT_TURN_SPEED * deltaTime);
		}
		else if (driftState)
		{
			driftTime += deltaTime;
			driftStopTime += deltaTime;
			BodyRotationAngle = Approach(BodyRotationAngle, 0f, DRIFT_TURN_SPEED * deltaTime);
			if (BodyRotationAngle == 0f)
			{
				StopDrift();
			}
		}
		if (bodyTransform != carTransform)
		{
			bodyTransform.localEulerAngles = new Vector3(0f, BodyRotationAngle, 0f);
		}
	}

	private static float Approach(float value, float target, float step)
	{
		return value < target ? Mathf.Min(value + step, target) : Mathf.Max(value - step, target);
	}

	public void StopDrift()
	{
		if (!driftState)
		{
			return;
		}
		driftState = false;
		driftTime = driftStopTime = BodyRotationAngle = 0f;
		if (bodyTransform != carTransform)
		{
			bodyTransform.localEulerAngles = Vector3.zero;
		}
		OnDriftStop();
	}

	protected virtual void OnDriftStart()
	{
	}

	protected virtual void OnDriftStop()
	{
	}

	protected virtual void OnSetupComponent(Transform trans)
	{
		int index = System.Array.IndexOf(WHEEL_NAMES, trans.name);
		if (index >= 0)
		{
			wheels[index].steerColumn = trans;
		}
	}

	protected virtual void OnWheelGrounded(Wheel wheel, int index, ref WheelHit hit)
	{
	}

	public virtual void OnSectionChanged(bool isChangeDirection)
	{
	}

	public void SetEngineData(WMEngineData data)
	{
		SetTopSpeed(data.topSpeed, data.accel100);
	}

	public void SetTopSpeed(float kmh, float time2100)
	{
		topSpeed = kmh;
		time2100KM = time2100;
	}

	/// <summary>
	/// Stops the car where it is.
	/// </summary>
	public void Freeze()
	{
		carSpeedKM = addVelocity = 0f;
		carRigidbody.velocity = Vector3.zero;
	}

	/// <summary>
	/// Clears all motion, drift and air time, as after being put back on the road.
	/// </summary>
	public void CoolDown()
	{
		StopDrift();
		Freeze();
		carSteer = flyTime = fallSpeed = 0f;
		carBrake = false;
	}

	public virtual void Reset()
	{
		CoolDown();
		carNitro = false;
		wayKnow.Reset();
	}

	public void OnPauseGame()
	{
		paused = true;
	}

	public void OnResumeGame()
	{
		paused = false;
	}
}
