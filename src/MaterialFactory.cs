/*
 * Static methods that take a car object and named material parts for view and race setup. Calling
 * any of them changes nothing.
 */
using UnityEngine;

public class MaterialFactory
{
	public static void ReleaseAll()
	{
	}
	
	public static void SetupForView(GameObject prefab, string mainName, string patternName, string tintName)
	{
	}
	
	public static void SetupForRace(WMCar car, string mainName, string patternName, string tintName)
	{
	}

	public static void SetupForRace(GameObject prefab, string mainName, string colorName, string patternName, string tintName)
	{
	}

}
