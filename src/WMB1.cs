using UnityEngine;

/// <summary>
/// Speed and nitro state of a race car, read by the race screen, camera and sound.
/// </summary>
public class WMB1 : MonoBehaviour
{
	//当前时速，公里/小时
	public float carSpeedKM;
	//氮气是否在喷
	public bool carNitro;
}
