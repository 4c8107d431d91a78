/*
 * Hides the screen mask and highlights the right-turn button. The step ends on a press made more
 * than one second after the step was shown.
 */
using UnityEngine;

public class ViewTouchDriftStay : AbstractTutorialView {

	public UILabel lableMsg;
	
	void OnEnable() {
		controller.EnableScreenCollider(false, 0.5f);
		// This highlight is kept in hilight2, and UnlightButton clears that field because the
		// widget does not match hilight.
		hilight2 = HilightButton(controller.hook.buttonRight, HilightWidget.MsgPosition.DOWNSMALL, 920, OnTurnPressed);
	}

	void OnDisable() {
		UnlightButton(controller.hook.buttonRight, hilight2);
	}
	
	private void OnTurnPressed(GameObject btn, bool pressed) {
		controller.hook.buttonRight.ShowPressed(pressed);
		// Presses within the first second only change the button's pressed look.
		if(pressed && CheckPasstime(1f)) {
			StepDone();
		}
	}
}
