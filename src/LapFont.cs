/*
 * Shows one lap banner at a time above the raceway start point. ShowLap swaps the current banner
 * for a prefab chosen by lap index, and Reset removes it and forgets the shown lap, so the next
 * ShowLap call always loads a banner.
 */
using System;
using UnityEngine;

public class LapFont
{
	private GameObject banner;

	private int m_result;

	private WMRaceWay m_raceway;

	private static readonly string[] prefabPaths = new string[]
	{
		"Prefab/Font/GO",
		"Prefab/Font/LAP2",
		"Prefab/Font/LAP3",
		"Prefab/Font/Finish"
	};

	private static readonly Vector3 bannerEulerAngles = new Vector3(0f, 180f, 0f);

	public LapFont(WMRaceWay raceway)
	{
		this.m_raceway = raceway;
		this.m_result = -1;
		this.banner = null;
	}

	public void ShowLap(int lap)
	{
		// Repeating the lap already shown does nothing. Because m_result starts at -1, the first
		// ShowLap(0) still passes this check.
		if (this.m_result == lap || lap > 3)
		{
			return;
		}
		this.m_result = lap;
		if (this.banner != null)
		{
			UnityEngine.Object.DestroyImmediate(this.banner);
			this.banner = null;
		}
		// On the configured last lap, the Finish prefab at index 3 is used instead. For example,
		// with lapNumber 2, ShowLap(2) loads "Finish" rather than LAP3; m_result was already set
		// to 2, so a repeat call is still skipped.
		if (lap == RaceManager.levelConfig.lapNumber)
		{
			lap = 3;
		}
		GameObject prefab = Resources.Load(LapFont.prefabPaths[lap]) as GameObject;
		this.banner = (UnityEngine.Object.Instantiate(prefab) as GameObject);
		Transform transform = this.banner.transform;
		transform.parent = this.m_raceway.startPoint;
		transform.localPosition = Vector3.up * 2.5f;
		transform.localEulerAngles = LapFont.bannerEulerAngles;
	}

	public void Reset()
	{
		if (this.banner != null)
		{
			UnityEngine.Object.DestroyImmediate(this.banner);
			this.banner = null;
		}
		this.m_result = -1;
	}
}
