/*
 * Spins a transform at 90 degrees per second around z, starting from zero rotation each time it is
 * enabled.
 */
using UnityEngine;

public class RotationReset : MonoBehaviour {

	public Transform myTransform;

	void OnEnable () {
		myTransform.localEulerAngles = Vector3.zero;
	}

	void Update () {
		myTransform.Rotate(0, 0, -3600f/40 * Time.deltaTime);
	}
}
