using System;
using UnityEngine;

/// <summary>
/// Follows one car along the raceway: the section it is on, the distance run in this lap and in
/// the whole race, its place across the road, and the laps. A car starts on the grid in the last
/// section with reachCounter -1; each pass over the start line adds one, and every pass after the
/// first reports the new lap number.
/// </summary>
public class WMWayAwareness : MonoBehaviour
{
	public WMRaceWay raceWay;
	public WMWaySection current;
	public int reachCounter = -1;
	public int currentLap;
	public float lapDistance;
	public float passDistance;
	public WMSectionPositionInfo posInfo = new WMSectionPositionInfo();

	private WMH1 car;
	private Action<int> lapChanged;

	public void Setup(WMH1 owner, WMRaceWay way)
	{
		car = owner;
		raceWay = way;
		Reset();
	}

	public void SetLapChangedCallback(Action<int> callback)
	{
		lapChanged = callback;
	}

	public void Reset()
	{
		reachCounter = -1;
		currentLap = 0;
		current = (raceWay == null || raceWay.sections.Length == 0) ? null : raceWay.sections[raceWay.sections.Length - 1];
	}

	private void Update()
	{
		Locate();
	}

	private void Locate()
	{
		if (current == null)
		{
			return;
		}

		Vector3 pos = transform.position;
		// Moves on while the car is past the end of its section; the guard stops after one loop.
		// The distances are measured in the new section before anyone is told of the change.
		for (int i = 0; i < raceWay.sections.Length && Vector3.Dot(pos - current.Next.StartPoint.position, current.endNormal) > 0f; ++i)
		{
			current = current.Next;
			bool newLap = current == raceWay.sections[0] && ++reachCounter > 0;
			if (newLap)
			{
				currentLap = reachCounter;
			}
			Measure(pos);
			if (newLap && lapChanged != null)
			{
				lapChanged(reachCounter);
			}
			car.OnSectionChanged(false);
		}
		Measure(pos);
	}

	private void Measure(Vector3 pos)
	{
		float along = Vector3.Dot(pos - current.StartPoint.position, current.direction);
		lapDistance = current.startDistance + Mathf.Clamp(along, 0f, current.length);
		passDistance = reachCounter * raceWay.RoadLength + lapDistance;

		// Right of the section line is positive.
		float side = Vector3.Dot(pos - current.StartPoint.position, Vector3.Cross(Vector3.up, current.direction));
		posInfo.left = raceWay.RoadWidth * 0.5f + side;
		posInfo.right = raceWay.RoadWidth * 0.5f - side;
	}
}

/// <summary>
/// Distances from the car to the left and right sides of the road.
/// </summary>
public class WMSectionPositionInfo
{
	public float left;
	public float right;
}
