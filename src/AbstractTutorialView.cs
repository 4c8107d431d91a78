/*
 * Base class for the tutorial steps. Show turns the step and the tutorial camera on or off and can
 * suspend the race while the step is visible. StepDone hands control back to the controller, which
 * moves on to the next step. The highlight helpers lift a target's UI widgets above the screen
 * mask and attach a highlight effect with a localized message. Every highlight call must be paired
 * with an unlight call so the depth offsets cancel out.
 */
using UnityEngine;

public abstract class AbstractTutorialView : MonoBehaviour {
	/// <summary>
	/// The step is shown once the watched car's distanceRate reaches this value;
	/// TutorialController.Update checks it.
	/// </summary>
	public float showDistance;
	
	protected TutorialController controller;
	
	public bool isVisible = false;
	
	/// <summary>
	/// Subclasses may clear this in OnEnable, and that still counts for the current Show call,
	/// because OnEnable runs inside gameObject.SetActive before the check below.
	/// </summary>
	protected bool pauseEngine = true;
	
	protected HilightWidget hilight;
	protected HilightWidget hilight2;
	
	protected float startTimestamp;
	
	public virtual void Show(TutorialController ctrl, bool v) {
		// The controller is assigned before SetActive because activating the object runs the
		// subclass OnEnable, which uses controller.
		controller = ctrl;
		controller.cameraObject.SetActive(v);
		gameObject.SetActive(v);
		isVisible = v;
		if(v) {
			// Uses real time, so CheckPasstime and the step timers do not depend on
			// Time.timeScale.
			startTimestamp = Time.realtimeSinceStartup;
			if(pauseEngine) controller.raceManager.Suspend();
		} else if(pauseEngine) {
			controller.raceManager.Continue();
		}
	}
	
	public void StepDone() {
		controller.Switch2NextStep();
	}
	
	public virtual void Suspend() {}
	public virtual void Continue() {}

	public virtual void OnScreenClicked(GameObject btn) {}
	
	private static UIWidget[] widgets;
	
    /// <summary>
    /// Adds 500 to the depth of every UIWidget under rootObject, then parents a copy of the
    /// selected-button effect at the root's origin and sets its message. For example, depth 10
    /// becomes 510 while highlighted.
    /// </summary>
    public HilightWidget HilightSelectorObject(GameObject rootObject, HilightWidget.MsgPosition msgPos, int msgId) {
		widgets = rootObject.GetComponentsInChildren<UIWidget>();
		int depthOffset = 500;
		for (int i=0;i<widgets.Length;i++) {
			widgets[i].depth += depthOffset;
		}
		
		GameObject effect = (GameObject) GameObject.Instantiate(controller.effectButtonSelected);
		Transform effectTransform = effect.transform;
		effectTransform.parent = rootObject.transform;
		effectTransform.localPosition = effectTransform.localEulerAngles = Vector3.zero;
		effectTransform.localScale = Vector3.one;
		HilightWidget hilight = effect.GetComponent<HilightWidget>();
		hilight.SetMessage(i18n.GetString(msgId), msgPos);
	
		return hilight;
	}
	
    public void UnlightSelectorObject(GameObject rootObject, HilightWidget hilight) {
		if(hilight != null) Destroy(hilight.gameObject);
		// Subtracts the same 500 that HilightSelectorObject added, so a widget goes back to its
		// depth before the highlight.
		widgets = rootObject.GetComponentsInChildren<UIWidget>();
		int depthOffset = -500;
		for (int i=0;i<widgets.Length;i++) {
			widgets[i].depth += depthOffset;
		}
    }
    
	/// <summary>
	/// True once more than `time` real seconds have passed since this step was last shown.
	/// </summary>
	protected bool CheckPasstime(float time) {
        return (Time.realtimeSinceStartup - startTimestamp) > time;
    }

    protected HilightWidget HilightButton(RaceUI_ButtonX btn, HilightWidget.MsgPosition msgPos, int msgId, UIEventListener.BoolDelegate pressed) {
		// callback_path is turned off while the button is highlighted, and UnlightButton turns it
		// back on.
		btn.callback_path = false;
		HilightWidget hilightButton = HilightSelectorObject(btn.gameObject, msgPos, msgId);
		hilightButton.SetPressedHandler(pressed);
		return hilightButton;
	}
    
    protected void UnlightButton(RaceUI_ButtonX btn, HilightWidget hilightButton) {
		btn.callback_path = true;
		// Clears whichever highlight field holds this widget; any widget that is not hilight
		// clears hilight2.
		if(hilightButton == hilight)
			hilight = null;
		else
	        hilight2 = null;
		UnlightSelectorObject(btn.gameObject, hilightButton);
	}
}
