using UnityEngine;

/// <summary>
/// Runtime state of one wheel: its transform and the skid mark and smoke left behind it.
/// </summary>
public class Wheel
{
	public Transform steerColumn;
	public Vector3 wheelVelo;
	//-1 表示没有正在画的刹车印
	public int lastSkidmark = -1;
	public Vector3 lastEmitPosition;
	public float lastEmitTime;
}
