using System;
using UnityEngine;

public class RaceResource : MonoBehaviour
{
	public Texture mapTexture;

	public GameObject raceManager;

	public GameObject raceCamera;

	public GameObject raceSound;

	public AudioClip music;

	public WMRaceWay raceway;

	public float topOffset = 733f;

	public float leftOffset = 790f;

	public float rightOffset = 367f;

	public float cameraFarClipping = 1000f;

	private static string[] musicList = new string[]
	{
		"Sounds/race_music1_bgm",
		"Sounds/race_music3_bgm",
		"Sounds/race_music5_bgm"
	};

	public AudioClip Music
	{
		get
		{
			return this.music;
		}
	}

	/// <summary>
	/// Builds the race scene. The sound object sits under the camera's first child, and the manager
	/// is created last because Setup needs both.
	/// </summary>
	private void Awake()
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(this.raceCamera, base.transform.position, base.transform.rotation) as GameObject;
		GameObject gameObject2 = UnityEngine.Object.Instantiate(this.raceSound, base.transform.position, base.transform.rotation) as GameObject;
		gameObject2.transform.parent = gameObject.transform.GetChild(0);
		gameObject2.transform.localPosition = Vector3.zero;
		SoundController component = gameObject2.GetComponent<SoundController>();
		GameObject gameObject3 = UnityEngine.Object.Instantiate(this.raceManager, base.transform.position, base.transform.rotation) as GameObject;
		RaceManager component2 = gameObject3.GetComponent<RaceManager>();
		component2.Setup(this, component);
	}

	public void NewLap()
	{
	}

	public void Reset()
	{
	}

	private void OnDestroy()
	{
	}
}
