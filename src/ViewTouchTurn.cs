/*
 * Highlights the left, right, brake and hand-brake buttons with text for three seconds while the
 * race keeps running, then advances on a timer.
 */
using UnityEngine;

public class ViewTouchTurn : AbstractTutorialView {
	protected HilightWidget hilightBrakeButton;
	protected HilightWidget hilightDriftButton;
	
	public ViewTouchTurn():base() {
		// Set in the constructor, so the flag is already false before the first Show call.
		pauseEngine = false;
	}

	void OnEnable() {
		controller.EnableScreenCollider(false, 0.5f);
		// All four highlights use null handlers. Each button's callback_path stays off until
		// OnDisable unlights it.
		hilight = HilightButton(controller.hook.buttonLeft, HilightWidget.MsgPosition.TOP, 917, null);
		hilight2 = HilightButton(controller.hook.buttonRight, HilightWidget.MsgPosition.TOP, 917, null);
		hilightBrakeButton = HilightButton(controller.hook.buttonBrake, HilightWidget.MsgPosition.TOP, 918, null);
		hilightDriftButton = HilightButton(controller.hook.buttonHandBrake, HilightWidget.MsgPosition.TOP, 918, null);
		// The step ends only through this timer; a press on a highlighted button does not end it.
		Invoke("StepDone", 3f);
	}
	
	void OnDisable() {
		UnlightButton(controller.hook.buttonLeft, hilight);
		UnlightButton(controller.hook.buttonRight, hilight2);
		// The two extra highlights are passed in explicitly, so each is destroyed from its own
		// button and the depths are restored.
		UnlightButton(controller.hook.buttonBrake, hilightBrakeButton);
		UnlightButton(controller.hook.buttonHandBrake, hilightDriftButton);
	}
}
