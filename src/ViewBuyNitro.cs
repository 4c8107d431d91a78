/*
 * Fills the nitro gauge and highlights the buy panel. The step ends on a screen click, but only
 * after the continue button has been pressed.
 */
using UnityEngine;

public class ViewBuyNitro : AbstractTutorialView {

	public GameObject buyPanelObj;
	public RaceUI_LabelWriter continueBtn;
	
	private bool canContinue;

	void OnEnable() {
		// Fills the nitro to the value 3 so the panel has something to show.
		controller.raceManager.GetWatchCar().FullNitro2Value(3f);
		hilight = HilightSelectorObject(buyPanelObj, HilightWidget.MsgPosition.NONE, 918);
		continueBtn.Setup(i18n.GetString(922),ButtonCallback);
		canContinue = false;
	}
	
	void OnDisable() {
		UnlightSelectorObject(buyPanelObj, hilight);
		hilight = null;
	}
	
	private void ButtonCallback(GameObject btn) {
		canContinue = true;
	}
	
	public override void OnScreenClicked(GameObject btn) {
		// Screen clicks are ignored until ButtonCallback has set canContinue.
		if(canContinue) StepDone();
	}
}
