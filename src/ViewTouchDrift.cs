/*
 * Teaches the touch drift. The right-turn and brake buttons are highlighted, and the step ends
 * when both are held at the same time.
 */
using UnityEngine;

public class ViewTouchDrift : AbstractTutorialView {
	private bool turnPressed, brakePressed;	

	void OnEnable() {
		hilight = HilightButton(controller.hook.buttonRight, HilightWidget.MsgPosition.NONE, 917, OnTurnPressed);
		hilight2 = HilightButton(controller.hook.buttonBrake, HilightWidget.MsgPosition.NONE, 918, OnBrakePressed);
	}
	
	void OnDisable() {
		UnlightButton(controller.hook.buttonRight, hilight);
		UnlightButton(controller.hook.buttonBrake, hilight2);
		// The drift-help control is shown again once this step ends.
		controller.ShowControl_DriftHelp(true);
	}

	/// <summary>
	/// Each handler records its own button's held state from the press and release events.
	/// </summary>
	public void OnTurnPressed(GameObject btn, bool pressed) {
		turnPressed = pressed;
		CheckTurnAndBrakePressed();
	}
	
	public void OnBrakePressed(GameObject btn, bool pressed) {
		brakePressed = pressed;
		CheckTurnAndBrakePressed();
	}
	
	private void CheckTurnAndBrakePressed() {
		// Example: holding right gives true and false, which does nothing. Pressing the brake
		// while still holding right makes both true and ends the step.
		if(turnPressed && brakePressed) {
			StepDone();
		}
	}
}
