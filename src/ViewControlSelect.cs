/*
 * Lets the player choose gravity or touch steering. The choice sets the controller's step list and
 * input mode, then a screen flash runs. When the flash ends, the step advances, the race status
 * moves on and the camera countdown starts.
 */
using UnityEngine;

public class ViewControlSelect : AbstractTutorialView {
	
	public GameObject gravitySelector, touchSelector;
	
    void Start () {
		UIEventListener.Get(gravitySelector).onClick = OnGravitySelected;
		UIEventListener.Get(touchSelector).onClick = OnTouchSelected;
	}
	
	public void OnGravitySelected(GameObject btn) {
		// The step list is chosen before the flash so that StepDone in onFlashend finds it set.
		controller.UpdateSelectedViews(false);
		RaceManager.instance.m_RaceUI.FlashScreen(this.onFlashend);
	}
	
	void onFlashend(GameObject obj) {
		this.StepDone();
		RaceManager.instance.CurrentStatusItem.MoveStatusNext();
		RaceManager.instance.m_CarCamrea.StartCountDownCarObserver();
	}
	
	public void OnTouchSelected(GameObject btn) {
		controller.UpdateSelectedViews(true);
		RaceManager.instance.m_RaceUI.FlashScreen(this.onFlashend);
	}
}
