/*
 * Teaches tilt steering. A tip graphic wobbles, and the step ends after the sensor value has swung
 * by more than 0.8 three times.
 */
using UnityEngine;

public class ViewGravityTurn : AbstractTutorialView {
	public Transform continueTip;
	
	private float continueTipStartShift = 0;
	private int continueEventCount;
	private Vector3 shakeOffset = Vector3.zero;
	private int tipDirect = 1;

	void OnEnable() {
		continueTipStartShift = 0;
		continueEventCount = 0;
	}
	
	void Update () {
		float curShift = controller.hook.senserValue;
		
		// Moves the tip one degree per frame. It reverses once past 30 degrees, so it swings
		// between about -31 and 31.
		shakeOffset.z += tipDirect;
		if(Mathf.Abs(shakeOffset.z) > 30) tipDirect = -tipDirect;
		continueTip.localEulerAngles = shakeOffset;
		
		// Each swing counts against the last reading that counted. For example, 0 to 0.9, then
		// 0.0, then 0.9 makes the third count, which ends the step.
		if(Mathf.Abs(continueTipStartShift - curShift) > 0.8f) {
			continueTipStartShift = curShift;
			if((++continueEventCount) > 2) {
				StepDone();
			}
		}
    }
}
