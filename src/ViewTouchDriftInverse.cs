/*
 * Highlights the left-turn button, and the step ends on a press made more than one second after
 * the step was shown.
 */
using UnityEngine;

public class ViewTouchDriftInverse : AbstractTutorialView {

	public UILabel lableMsg;
	
	void OnEnable() {
		// DOWNSMALL shows the message as a bare label below the button.
		hilight = HilightButton(controller.hook.buttonLeft, HilightWidget.MsgPosition.DOWNSMALL, 920, OnTurnLeftPressed);
	}

	void OnDisable() {
		UnlightButton(controller.hook.buttonLeft, hilight);
	}
	
	private void OnTurnLeftPressed(GameObject btn, bool pressed) {
		controller.hook.buttonLeft.ShowPressed(pressed);
		// Earlier presses only update the button's pressed look, so an accidental early tap does
		// not skip the step.
		if(pressed && CheckPasstime(1f)) {
			StepDone();
		}
	}
}
