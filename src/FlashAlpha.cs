/*
 * Makes a UI widget's alpha blink between fully opaque and fully transparent, starting opaque each
 * time it is enabled.
 */
using UnityEngine;

public class FlashAlpha : MonoBehaviour {
	private const float SPEED = 2.0f;
	
	private UIWidget widget;
	private float speed, startTime;
	
	void Awake() {
		widget = gameObject.GetComponent<UIWidget>();
	}
	
	void OnEnable() {
		widget.alpha = 1.0f;
		speed = SPEED;
		startTime = Time.realtimeSinceStartup;
	}
	
	void Update() {
		float curTime = Time.realtimeSinceStartup;
		float passTime = curTime - startTime;
		// Moves alpha by speed times the real time since the last frame. At speed 2, a full fade
		// from 1 to 0 takes 0.5 seconds, and then the direction reverses.
		float alpha = widget.alpha + speed * passTime;
		if(alpha < 0) {
			widget.alpha = 0;
			speed = -speed;
		} else if(alpha > 1) {
			widget.alpha = 1;
			speed = -speed;
		} else
			widget.alpha = alpha;
		startTime = curTime;
	}
}
