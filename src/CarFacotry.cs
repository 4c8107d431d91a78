/*
 * Loads vehicle prefabs from Resources by folder and name and caches them in a static map. It then
 * instantiates them either as showroom cars with a blob shadow projector, or as race and traffic
 * cars wrapped in a root and a "TopBody" node. Every create method goes through LoadCar, so the
 * three folders share one cache, which only RelleaseAll clears. A prefab that cannot be found
 * makes the create method return null.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarFacotry
{
	const string CARS_PREFAB_VIEW_PATH = "Prefab/Vehicles/";
	const string CARS_PREFAB_PATH = "Prefab/VehiclesRace/";
	const string CARS_TRAFFIC_PREFAB_PATH = "Prefab/Traffic/";
	static Dictionary<string, GameObject> mCarsMap = new Dictionary<string, GameObject>();
	
	/// <summary>
	/// Height of the shadow projector above the car, indexed by the current car id in SetupShadow.
	/// The array has nine entries, so an index outside 0..8 throws.
	/// </summary>
	public static readonly float[] SHADOW_DISTANCE = 
	{
		//蓝
		8.246965f,
		//彩
		9f, 9f, 9.2f, 9f, 9f, 9f, 9f,
		//神智
		9.246965f
	};
		
	private static GameObject sShadowPrefab = null;
	
	/// <summary>
	/// Cached by path, so a view car and a race car of one name stay apart. A failed load caches
	/// null and is retried on the next call.
	/// </summary>
	public static GameObject LoadCar(string name, string prefix)
	{
        GameObject car = null;

        if (mCarsMap.ContainsKey(prefix + name))
        {
            car = mCarsMap[prefix + name];
            if (car != null)
            {
                return car;
            }
        }
        
        string path = prefix + name;

        car = Resources.Load(path) as GameObject;
        mCarsMap[path] = car;
        if (car == null)
        {
            Debug.Log("LoadCar can not find:" + name);
        }
        
        return car;
	}
	
	public static void SetupShadow(Transform parent, int index)
	{
		// The projector prefab is loaded once and kept in a static. RelleaseAll does not clear it.
		if(sShadowPrefab == null)
		{
			sShadowPrefab = Resources.Load("Projectors/BlobShadowProjector") as GameObject;
		}
		GameObject lShadow = GameObject.Instantiate(sShadowPrefab) as GameObject;
		Transform lShadowTransform = lShadow.transform;
		lShadowTransform.parent = parent;
		lShadowTransform.localScale = Vector3.one;
		lShadowTransform.localPosition = new Vector3(0, SHADOW_DISTANCE[index], 0);
		lShadowTransform.localEulerAngles = new Vector3(90, 0, 0);
	}
	

	public static GameObject CreateViewCar(string type, Vector3 pos, Quaternion rot)
	{
        GameObject prefab = LoadCar(type, CARS_PREFAB_VIEW_PATH);
        if (prefab != null)
        {
            // A view car is always placed just above the ground, whatever height was passed in.
            pos.y = 0.05f;
            GameObject car = GameObject.Instantiate(prefab, pos, rot) as GameObject;	
            // The shadow height follows the currently selected car id, not the type passed in.
            SetupShadow(car.transform, PainCarInfoManager.CurrentCarId());
            return car;
        }

        return null;
	}

	public static GameObject CreateRaceCar(string type, Vector3 pos, Quaternion rot)
	{
		GameObject carPrefab = LoadCar(type, CARS_PREFAB_PATH);

        if (carPrefab != null)
        {
            return PrepareCar(carPrefab, pos, rot, 14);
        }
		return null;
	}
    
    public static void RelleaseAll()
    {
        mCarsMap.Clear();
    }

    public static GameObject CreateTrafficCar(string type, Vector3 pos, Quaternion rot)
    {
		GameObject carPrefab = LoadCar(type, CARS_TRAFFIC_PREFAB_PATH);

        if (carPrefab != null)
        {
			return PrepareCar(carPrefab, pos, rot, 16);
        }
		return null;
    }

	private static GameObject PrepareCar(GameObject prefab, Vector3 pos, Quaternion rot, int layer)
	{
		GameObject car = GameObject.Instantiate(prefab, pos, rot) as GameObject;
		// Builds root > TopBody > instance. The root takes the instance's name, which Unity gives
		// a "(Clone)" suffix.
		GameObject carRoot = new GameObject(car.name);
		carRoot.transform.position = pos;
		carRoot.transform.rotation = rot;
		GameObject carTop = new GameObject("TopBody");
		carTop.transform.position = car.transform.position;
		carTop.transform.rotation = car.transform.rotation;
		car.transform.parent = carTop.transform;
		carTop.transform.parent = carRoot.transform;
		// Only the two new wrapper objects get the layer. The prefab instance and its children
		// keep their own layers.
		carTop.layer = carRoot.layer = layer;
		// Scaling the root shrinks the whole assembled car to 70% without changing the prefab.
		carRoot.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
		return carRoot;
	}
}
