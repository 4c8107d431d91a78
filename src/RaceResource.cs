/*
 * Bootstraps a race from the level scene. On Awake it spawns the camera, the sound object and the
 * RaceManager prefab at its own pose, and hands itself and the SoundController to
 * RaceManager.Setup. RaceManager later calls NewLap and Reset on it each lap and on restart.
 */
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

	private void Awake()
	{
		GameObject cameraObject = UnityEngine.Object.Instantiate(this.raceCamera, base.transform.position, base.transform.rotation) as GameObject;
		GameObject soundObject = UnityEngine.Object.Instantiate(this.raceSound, base.transform.position, base.transform.rotation) as GameObject;
		// The sound object is placed at the origin of the camera's first child, so the audio
		// follows the camera.
		soundObject.transform.parent = cameraObject.transform.GetChild(0);
		soundObject.transform.localPosition = Vector3.zero;
		SoundController soundController = soundObject.GetComponent<SoundController>();
		GameObject managerObject = UnityEngine.Object.Instantiate(this.raceManager, base.transform.position, base.transform.rotation) as GameObject;
		// The manager's Setup reads this object's raceway, so the raceway must be assigned before
		// Awake.
		managerObject.GetComponent<RaceManager>().Setup(this, soundController);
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
