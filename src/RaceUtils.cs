using UnityEngine;

/// <summary>
/// Small math helpers for the race.
/// </summary>
public static class RaceUtils
{
	/// <summary>
	/// Turns point about pivot by the given euler angles in degrees.
	/// </summary>
	public static Vector3 RotatePointAroundPivot(Vector3 point, Vector3 pivot, Vector3 angles)
	{
		return Quaternion.Euler(angles) * (point - pivot) + pivot;
	}
}
