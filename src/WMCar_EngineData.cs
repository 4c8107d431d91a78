/*
 * Engine data with nitro amounts. AdjustSpeedByGlobalRatio multiplies topSpeed and accel100 by
 * RaceConst's ratios, compounding on every call.
 */
using UnityEngine;

public class WMCar_EngineData : WMEngineData
{
	public float nitroByNormal  = 30;
    public float nitroByShift   = 10;

	public WMCar_EngineData( float top, float accel)
	{
		topSpeed = top;
		accel100 = accel;
	}

	public void AdjustSpeedByGlobalRatio()
	{
		topSpeed *= RaceConst.GlobalSpeedRatio;
		accel100 *= RaceConst.GloablAccelRatio;
	}
}
