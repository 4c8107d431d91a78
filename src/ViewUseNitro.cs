/*
 * Teaches the nitro. The gauge is filled and the nitro control is shown and highlighted. A click
 * on the highlight after more than one second fires the nitro and ends the step.
 */
using UnityEngine;

public class ViewUseNitro : AbstractTutorialView {

	void OnEnable() {
		// Shows the screen mask at half alpha. Clicks on the mask reach the base handler, which
		// does nothing.
		controller.EnableScreenCollider(true, 0.5f);
		controller.raceManager.GetWatchCar().FullNitro2Value(3f);
		controller.ShowControl_Nitro(true);
		hilight = HilightSelectorObject(controller.hook.myNitro.gameObject, HilightWidget.MsgPosition.LEFT, 921);
		hilight.SetClickedHandler(OnNitroClicked);
	}
	
	void OnDisable() {
		UnlightSelectorObject(controller.hook.myNitro.gameObject, hilight);
		hilight = null;
	}
	
	private void OnNitroClicked(GameObject btn) {
		// Clicks in the first second are ignored, so the nitro fires only once the message has
		// been on screen for a moment.
		if(CheckPasstime(1f)) {
	        controller.raceManager.GetWatchCar().FireNitro();
			StepDone();
		}
	}
}
