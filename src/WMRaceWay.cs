using UnityEngine;

/// <summary>
/// The track: a closed loop of sections through wayPoints (wayPoints[0] is the start line, normally
/// the startPoint object, and each point's forward axis faces the positive direction), its width
/// and the starting grid. On a reversed course the loop runs the other way and racingReverse is -1.
/// </summary>
public class WMRaceWay : MonoBehaviour
{
	//弯道转角超过这个角度才提示漂移
	private const float SHARP_TURN_ANGLE = 30f;
	private const float GRID_ROW_SPACE = 6f;

	public Transform startPoint;
	public Transform[] wayPoints;
	//发车位，只用于顺向
	public Transform[] spawnPoints;
	public float RoadWidth = 12f;
	public float racingReverse = 1f;

	public WMWaySection[] sections = new WMWaySection[0];
	public float RoadLength;

	public void Initialize(bool reverse)
	{
		racingReverse = reverse ? -1f : 1f;
		int count = wayPoints == null ? 0 : wayPoints.Length;
		if (count < 2)
		{
			count = 0;
		}
		sections = new WMWaySection[count];
		for (int i = 0; i < count; ++i)
		{
			sections[i] = new WMWaySection();
			sections[i].StartPoint = wayPoints[reverse ? (count - i) % count : i];
		}

		RoadLength = 0f;
		for (int i = 0; i < count; ++i)
		{
			WMWaySection section = sections[i];
			section.Next = sections[(i + 1) % count];
			Vector3 line = section.Next.StartPoint.position - section.StartPoint.position;
			line.y = 0f;
			section.length = line.magnitude;
			section.direction = line.normalized;
			section.startDistance = RoadLength;
			RoadLength += section.length;
		}

		// A section ends on the plane halfway between its direction and the next one's. One whose
		// end turns sharply asks for a drift, signed like the turn.
		for (int i = 0; i < count; ++i)
		{
			WMWaySection section = sections[i];
			Vector3 bisector = section.direction + section.Next.direction;
			section.endNormal = bisector.sqrMagnitude > 0.01f ? bisector.normalized : section.direction;
			float angle = Vector3.Angle(section.direction, section.Next.direction);
			section.driftAngle = angle < SHARP_TURN_ANGLE ? 0f : (Vector3.Cross(section.direction, section.Next.direction).y < 0f ? -angle : angle);
		}
	}

	/// <summary>
	/// Slot 0 is at the front. Without a placed spawn point the slots form two columns behind the
	/// start line, facing the racing direction.
	/// </summary>
	public WMSpawnPointInfo GetSpawnPosition(int index)
	{
		WMSpawnPointInfo info = new WMSpawnPointInfo();
		if (racingReverse > 0f && spawnPoints != null && index < spawnPoints.Length)
		{
			info.position = spawnPoints[index].position;
			info.rotation = spawnPoints[index].rotation;
			return info;
		}

		Vector3 forward = startPoint.forward * racingReverse;
		info.position = startPoint.position - forward * GRID_ROW_SPACE * (index / 2 + 1)
			+ startPoint.right * RoadWidth * (index % 2 == 0 ? -0.25f : 0.25f);
		info.rotation = Quaternion.LookRotation(forward);
		return info;
	}
}

/// <summary>
/// One stretch of road, from its StartPoint to the StartPoint of Next.
/// </summary>
public class WMWaySection
{
	public Transform StartPoint;
	public WMWaySection Next;
	public float driftAngle;
	public float length;
	public float startDistance;
	public Vector3 direction;
	public Vector3 endNormal;
}

public class WMSpawnPointInfo
{
	public Vector3 position;
	public Quaternion rotation;
}
