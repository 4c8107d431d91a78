/*
 * Describes one racer for car creation: the prefab skin to spawn, its class index, and engine data
 * built from its speed and stability. Auto cars always use SkinName; others use the given prefab
 * name, or a random skin when it is null.
 */
using UnityEngine;

public class VehicleInfo
{
	public bool m_auto;

	public string owner;

	public string m_prefabName;

	public int m_columns;

	public string sprayTexture;

	public string m_id;

	public WMCar_EngineData m_engineData;

	public PainCarInfo m_playerGarageInfo;

	public VehicleInfo(bool auto, string owner, string id, PainCarInfo carInfo, string prefabName)
	{
		this.m_playerGarageInfo = carInfo;
		this.m_auto = auto;
		this.owner = owner;
		this.m_id = id;
		if (auto)
		{
			this.m_prefabName = carInfo.SkinName;
		}
		else
		{
			this.m_prefabName = (prefabName != null) ? prefabName : carInfo.RandomSkinName;
		}
		this.m_columns = carInfo.ClassIndex;
		this.m_engineData = new WMCar_EngineData(carInfo.CurrentSpeed, carInfo.Stability);
	}
}
