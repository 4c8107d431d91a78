using UnityEngine;

public class ViewTouchDriftInverse : AbstractTutorialView {

	public UILabel lableMsg;
	
	void OnEnable() {
		hilight = HilightButton(controller.hook.turnLeft, HilightWidget.MsgPosition.DOWNSMALL, 920, OnTurnLeftPressed);
	}

	void OnDisable() {
		UnlightButton(controller.hook.turnLeft, hilight);
	}
	
	private void OnTurnLeftPressed(GameObject btn, bool pressed) {
		controller.hook.turnLeft.ShowPressed(pressed);
		// Presses in the first second are ignored so a lingering touch from the previous step
		// cannot skip this one.
		if(pressed && CheckPasstime(1f)) {
			StepDone();
		}
	}
}
