/*
 * Rocks the object about its z axis as a tilt hint. It starts at -30 degrees and turns 60 degrees
 * every half second, then reverses.
 */
using UnityEngine;

public class GravityInputTip : MonoBehaviour {
	
	private const float EVENT_TIME = 0.5f;
	
	private Transform trans;
	private float shakeTimestamp;
	private int direct = 1;
	private float pressedTime;

	void Awake() {
		trans = transform;
	}
	
	void OnEnable() {
		trans.localEulerAngles = new Vector3(0, 0, -30f);
		shakeTimestamp = 0f;
		direct = 1;
		pressedTime = Time.realtimeSinceStartup;
	}
	
	void Update() {
		float time = Time.realtimeSinceStartup - pressedTime;
		Debug.Log("shakeTime:" + time);
		// After 0.5 seconds the direction flips and the timer restarts, so the rotation alternates
		// between the two extremes.
		if(time > EVENT_TIME) {
			time = shakeTimestamp = 0f;
			direct = -direct;
			pressedTime = Time.realtimeSinceStartup;
			return;
		}
		
		// Rotates by the elapsed time since the last frame times 120 degrees per second, so 0.5
		// seconds covers 60 degrees.
		trans.Rotate(0, 0, direct * 60f / EVENT_TIME * (time - shakeTimestamp));
		
		shakeTimestamp = time;
	}
	
}
