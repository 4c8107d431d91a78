using UnityEngine;

/// <summary>
/// Sets a car's steer (-1 left .. 1 right) and brake each frame, from the player's input or, for
/// the auto driver, from the road ahead. The car always accelerates by itself.
/// </summary>
public abstract class AbstractDriver
{
	protected WMCar car;
	protected WMWayAwareness way;
	protected PE_IUserInput input;

	public AbstractDriver(WMCar car, WMWayAwareness way, PE_IUserInput input)
	{
		this.car = car;
		this.way = way;
		this.input = input;
	}

	public abstract void Drive();

	public virtual void Reset()
	{
		car.carSteer = 0f;
		car.carBrake = false;
	}

	/// <summary>
	/// Soft braking, or holding a brake or drift button on the race screen.
	/// </summary>
	protected bool Braking()
	{
		RaceUI_NGUI screen = input as RaceUI_NGUI;
		return input != null && (input.isSoftBraking || (screen != null && screen.driftWay));
	}
}

/// <summary>
/// On-screen buttons: while a side is held, steering grows with the time it is held.
/// </summary>
public class ScreenDriver : AbstractDriver
{
	public ScreenDriver(WMCar car, WMWayAwareness way, PE_IUserInput input) : base(car, way, input)
	{
	}

	public override void Drive()
	{
		RaceUI_NGUI screen = input as RaceUI_NGUI;
		car.carSteer = (screen == null || screen.steeringWheel == 0f) ? 0f : Mathf.Clamp(screen.gyroTurnValue, -1f, 1f);
		car.carBrake = Braking();
	}
}

/// <summary>
/// Tilting the phone steers.
/// </summary>
public class SensorDriver : AbstractDriver
{
	public SensorDriver(WMCar car, WMWayAwareness way, PE_IUserInput input) : base(car, way, input)
	{
	}

	public override void Drive()
	{
		car.carSteer = input == null ? 0f : Mathf.Clamp(input.senserValue, -1f, 1f);
		car.carBrake = Braking();
	}
}

/// <summary>
/// Computer driver: steers for the start of the next section, keeping its own lane, and brakes
/// (drifting, with the steer) into a sharp turn when fast; HitCar makes it steer at another car for a second.
/// </summary>
public class AutoDriver : AbstractDriver
{
	//每个电脑车道偏离中线的比例
	private float lane = Random.Range(-0.3f, 0.3f);
	private WMCar hitTarget;
	private float hitTime;

	public AutoDriver(WMCar car, WMWayAwareness way, PE_IUserInput input) : base(car, way, input)
	{
	}

	public void HitCar(WMCar target)
	{
		hitTarget = target;
		hitTime = 1f;
	}

	public override void Drive()
	{
		// The last carSpeedKM/10 metres before a turn that asks for a drift, above 70% of top speed.
		car.carBrake = way.current != null && way.current.driftAngle != 0f && car.carSpeedKM > car.topSpeed * 0.7f
			&& way.current.startDistance + way.current.length - way.lapDistance < car.carSpeedKM * 0.1f;
		Vector3 aim;
		if (hitTime > 0f && hitTarget != null)
		{
			hitTime -= Time.deltaTime;
			aim = hitTarget.carTransform.position;
		}
		else if (way.current != null)
		{
			Transform next = way.current.Next.StartPoint;
			aim = next.position + next.right * lane * way.raceWay.RoadWidth;
		}
		else
		{
			car.carSteer = 0f;
			return;
		}
		Vector3 local = car.carTransform.InverseTransformDirection(aim - car.carTransform.position);
		// Full steer once the aim is 30 degrees or more off the nose.
		car.carSteer = Mathf.Clamp(Mathf.Atan2(local.x, local.z) * Mathf.Rad2Deg / 30f, -1f, 1f);
	}
}
