/*
 * Moves the transform from its starting position to destination after waiting delay seconds. Each
 * axis is eased on its own with the Easing function chosen in easing_option, and the position is
 * set only during the movement window.
 */
using UnityEngine;

public class EasingDemo : MonoBehaviour {
	public float duration = 1.0f;
	public Vector3 destination;
	public float delay = 0;
	private Vector3 startPosition;
	private Vector3 distance;
	private float t = 0;
	public EasingOption easing_option;
	
	void Start () {
		startPosition = transform.position;
		// The distance is fixed on Start, so changing destination later has no effect.
		distance = (destination - startPosition);
		
		switch(easing_option) {
			case(EasingOption.Linear):
				funcEasing = new easingFn(Easing.Linear);
				break;
			case(EasingOption.OutCubic):
				funcEasing = new easingFn(Easing.OutCubic);
				break;
			case(EasingOption.Bounce):
				funcEasing = new easingFn(Easing.Bounce);
				break;
			case(EasingOption.Elastic):
				funcEasing = new easingFn(Easing.Elastic);
				break;
			case(EasingOption.OutBackCubic):
				funcEasing = new easingFn(Easing.OutBackCubic);
				break;
			case(EasingOption.ExpoEaseIn):
				funcEasing = new easingFn(Easing.ExpoEaseIn);
				break;
		}
	}
	
	easingFn funcEasing;
	delegate float easingFn(float p, float b, float m, float d);
	
	void Update () {
		t += Time.deltaTime;
		// Outside this window the position is left as it is.
		if (t > delay && t < delay + duration) {
			Vector3 position = new Vector3();
			// For example, with delay 0.5, duration 1 and t = 1, p is 0.5 and Linear places the
			// object halfway along distance.
			float p = t - delay;
			position.x = funcEasing(p, startPosition.x, distance.x, duration);
			position.y = funcEasing(p, startPosition.y, distance.y, duration);
			position.z = funcEasing(p, startPosition.z, distance.z, duration);
			transform.position = position;
		}
	}
}
