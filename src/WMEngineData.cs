/// <summary>
/// Engine figures a car drives with: top speed in km/h and the seconds it takes from 0 to 100 km/h.
/// </summary>
public class WMEngineData
{
	public float topSpeed;
	public float accel100;
}
