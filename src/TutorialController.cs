/*
 * Runs the in-race tutorial as a sequence of AbstractTutorialView steps. Start chooses either the
 * nitro sequence or the control-selection step. The chosen input mode then picks the touch or
 * gravity step list. Switch2NextStep hides the current step and advances viewIndex, while Update
 * shows the current step once the watched car has travelled far enough. When the list runs out,
 * help is stopped through the race UI. The ShowControl methods toggle individual race UI controls
 * for the steps.
 */
using UnityEngine;

public class TutorialController : MonoBehaviour {
    public RaceManager raceManager;
	public RaceUI_NGUI hook;
	
	/// <summary>
	/// -1 means the control-selection step, which is outside selectedViews. The first
	/// Switch2NextStep moves it to 0.
	/// </summary>
	public int viewIndex = -1;

	public GameObject effectButtonSelected;
	public UITexture screenMask;
	
	public GameObject cameraObject;
	
	public AbstractTutorialView viewControlSelect;
	public AbstractTutorialView[] viewGravityGuide;
	public AbstractTutorialView[] viewTouchGuide;
	public AbstractTutorialView[] viewNitros;
	public AbstractTutorialView[] selectedViews;
	
	private AbstractTutorialView viewCurrent;

	private bool suspended;
	private float startTimestamp;
	
	public void ShowHelp(RaceUI_NGUI hook) {
        transform.localEulerAngles = Vector3.zero;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
		this.hook = hook;
		raceManager = RaceManager.instance;
		// Shows the screen mask at half alpha and forwards clicks on it to the current step.
		this.EnableScreenCollider(true, 0.5f);
		UIEventListener.Get(screenMask.gameObject).onClick = OnScreenClicked;
	}
	
	public void Switch2NextStep() {
		viewCurrent.Show(this, false);
		// The next step is only selected here. Update shows it later. Past the last entry, the
		// tutorial ends.
		if((++viewIndex) >= selectedViews.Length) {
			Hide();
		} else {
			viewCurrent = selectedViews[viewIndex];
		}
	}
	
	/// <summary>
	/// Must run before the control-selection step calls StepDone, because Switch2NextStep then
	/// reads selectedViews[0].
	/// </summary>
	public void UpdateSelectedViews(bool touchControlSelected) {
		if(touchControlSelected) {
			hook.SwitchInputScreen();
			selectedViews = viewTouchGuide;
		} else {
			hook.SwitchInputSensor();
			selectedViews = viewGravityGuide;
		}
	}
	
	private void Start () {
		startTimestamp = Time.realtimeSinceStartup;
		ShowControl_Camera(false);
		ShowControl_SwitchInput(false);
		ShowControl_DriftHelp(false);
        ShowControl_Pause(false);
		// The nitro sequence starts at index 0 but is not shown yet; Update shows it when the
		// distance threshold is reached. Otherwise the control selection is shown immediately.
		if(RaceConst.FIRST_NITRO) {
			ShowControl_Nitro(true);
			selectedViews = viewNitros;
			viewCurrent = viewNitros[0];
			viewIndex = 0;
		} else {
			ShowControl_Nitro(false);
			viewCurrent = viewControlSelect;
			viewCurrent.Show(this, true);
			viewIndex = -1;
		}
	}
	
	private void Update () {
		if(suspended) return;
		// Shows the current step once it is hidden and distanceRate has reached its showDistance.
		// For example, showDistance 0.2 waits until the rate is at least 0.2.
		if(!viewCurrent.isVisible && raceManager.GetWatchCar().distanceRate >= viewCurrent.showDistance) {
			viewCurrent.Show(this, true);
		}
	}

	public void Suspend() {
		suspended = true;
		viewCurrent.Suspend();
	}
	
	public void Continue()
	{
		suspended = false;
		viewCurrent.Continue();
	}
	
	public virtual void Hide() {
		hook.StopHelp();
	}
	
	public void OnScreenClicked(GameObject btn) {
		if(viewCurrent != null) viewCurrent.OnScreenClicked(btn);
	}
	
	/// <summary>
	/// Turns the mask's object and its click collider on or off together and sets its opacity.
	/// </summary>
	public void EnableScreenCollider(bool enable, float alpha) {
		screenMask.cachedGameObject.SetActive(enable);
		screenMask.GetComponent<BoxCollider>().enabled = enable;
		screenMask.alpha = alpha;
	}
	
	public bool isScreenInputMode() {
		return hook.GetInputMode() == RaceUIBase.InputMode.ScreenMode;
	}
	
	public void ShowControl_SwitchInput(bool show) {
		hook.button2Normal.SetActive(show);
	}

	public void ShowControl_Camera(bool show) {
		hook.buttonCamera.SetActive(show);
	}

	public void ShowControl_Nitro(bool show) {
		hook.myNitro.gameObject.SetActive(show);
	}

	public void ShowControl_DriftHelp(bool show) {
		hook.btnGravityLeftWing.SetActive(show);
	}

    public void ShowControl_Pause(bool show) {
        hook.btnPause.SetActive(show);
    }
}
