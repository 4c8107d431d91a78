/*
 * Teaches the gravity drift. The hand brake is highlighted, and the step ends once the brake is
 * held while the tilt reading goes beyond 0.3 in either direction.
 */
using UnityEngine;

public class ViewGravityDrift : AbstractTutorialView {
	private bool left_drift_start;
	
	void OnEnable() {
		hilight = HilightButton(controller.hook.buttonHandBrake, HilightWidget.MsgPosition.NONE, 918, OnButtonPressed);
	}

	void OnDisable() {
		UnlightButton(controller.hook.buttonHandBrake, hilight);
	}

    void Update() {
		// Both conditions must hold in the same frame. Releasing the brake clears
		// left_drift_start.
		if(left_drift_start && Mathf.Abs(controller.hook.senserValue) > 0.3f) {
			StepDone();
		}
    }

    public void OnButtonPressed(GameObject btn, bool pressed) {
        controller.hook.buttonHandBrake.ShowPressed(pressed);
        this.left_drift_start = pressed;
    }
}
