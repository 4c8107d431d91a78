/*
 * Highlights the camera button and the input-switch button for three seconds while the race keeps
 * running, then ends the step on a timer.
 */
using UnityEngine;

public class ViewButtons : AbstractTutorialView {
	
	void OnEnable() {
		// The race is not paused for this step; Show reads this flag right after OnEnable.
		pauseEngine = false;
		controller.EnableScreenCollider(false, 0.5f);
		controller.ShowControl_SwitchInput(true);
		controller.ShowControl_Camera(true);
		controller.ShowControl_DriftHelp(true);
		hilight = HilightSelectorObject(controller.hook.buttonCamera.gameObject, HilightWidget.MsgPosition.DOWNRIGHT, 920);
		hilight2 = HilightSelectorObject(controller.hook.button2Normal.gameObject, HilightWidget.MsgPosition.DOWN, 919);
		// Clicks on either highlight go to the empty override below, so only the timed StepDone
		// ends the step.
		hilight.SetClickedHandler(this.OnScreenClicked);
		hilight2.SetClickedHandler(this.OnScreenClicked);
		Invoke("StepDone", 3f);
	}
	
	void OnDisable() {
		// Each highlight is removed from the same object it was added to, which restores the
		// widget depths.
		UnlightSelectorObject(controller.hook.buttonCamera.gameObject, hilight);
		UnlightSelectorObject(controller.hook.button2Normal.gameObject, hilight2);
		hilight2 = hilight = null;
	}
	
	public override void OnScreenClicked(GameObject btn) {
	}
}
