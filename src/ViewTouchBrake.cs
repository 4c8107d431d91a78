/*
 * Highlights the brake and hand-brake buttons with text only for three seconds while the race
 * keeps running.
 */
using UnityEngine;

public class ViewTouchBrake:AbstractTutorialView {
	
	void OnEnable() {
		pauseEngine = false;
		controller.EnableScreenCollider(false, 0.5f);
		// TOP strips the hand and particles, and the null handler means the highlight does not
		// react to presses.
		hilight = HilightButton(controller.hook.buttonBrake, HilightWidget.MsgPosition.TOP, 918, null);
		hilight2 = HilightButton(controller.hook.buttonHandBrake, HilightWidget.MsgPosition.TOP, 918, null);
		Invoke("StepDone", 3f);
	}
	
	void OnDisable() {
		// Unlighting restores each button's callback_path and widget depths.
		UnlightButton(controller.hook.buttonBrake, hilight);
		UnlightButton(controller.hook.buttonHandBrake, hilight2);
	}
}
