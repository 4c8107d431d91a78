/*
 * On-screen touch button for the race HUD. Each frame its owner passes every touch to TestTouch.
 * The first finger that lands inside rectAction is claimed and held until it ends, is canceled or
 * leaves the rect. While held, pressTime grows and the pressed callback runs every frame. Claiming
 * and letting go call the released callback with down true, then false. Show places the sprite and
 * rebuilds the hit rect in screen pixels from a 960x540 layout. When callback_path is off, both
 * callbacks and the pressed look are skipped.
 */
using UnityEngine;

[System.Serializable]
public class RaceUI_ButtonX : AbstractWidget
{

	private static readonly Vector3 normalScale = new Vector3(1f, 1f, 1f); // Normal Scale
	private static readonly Vector3 pressedScale = new Vector3(1.3f, 1.3f, 1.3f); // Pressed Scale
	private static readonly Color pressedColor = new Color(0f, 1f, 1f, 1f); // Pressed Color

	public delegate void PressedCallback(RaceUI_ButtonX Button);
	public delegate void ReleasedCallback(RaceUI_ButtonX Button, bool down);

	public Camera uiCamera;
	public UISprite spriteTarget;
	public Rect rectAction;
	public float pressTime;
	public bool active = true;
	// Off while the tutorial handles this button: presses are tracked but the callbacks are not called.
	public bool callback_path = true;
	
	private PressedCallback pressedCallback;
	private ReleasedCallback releasedCallback;
	
	private Vector3 scaleBeforePress;
	
	private bool displayPress = true;
	
	/// <summary>
	/// -1 means no finger is held. While one is held, every other finger id is ignored.
	/// </summary>
	private int thisFinger = -1;

	/// <summary>
	/// Ratios of the real screen to the 960x540 layout. InternalReposition refreshes them before
	/// each use.
	/// </summary>
	private static float scaleY = Screen.height / 540f;
	private static float scaleX = Screen.width / 960f;
	
	public override void Start() {
		base.Start();
		InternalReposition(uiCamera);
	}
	
	public void Setup(PressedCallback pressedcb, ReleasedCallback releasedcb) {
		pressedCallback = pressedcb;
		releasedCallback = releasedcb;
	}

	public bool TestTouch(int fingerId, TouchPhase phase, Vector2 pos) {
		// Inactive buttons ignore all touches, and a held button ignores touches from any other
		// finger.
		if(!active || (thisFinger != -1 && thisFinger != fingerId)) {
			return false;
		}

		if(phase != TouchPhase.Ended && phase != TouchPhase.Canceled && rectAction.Contains(pos)) {
			if(thisFinger == -1) {
				thisFinger = fingerId;
				if(releasedCallback != null && callback_path) {
					if(spriteTarget != null && displayPress) {
						ShowPressed(true);
					}
					releasedCallback(this, true);
				}
			}

			// Accumulates the frame time while held. At 60 fps, half a second of holding gives
			// about 0.5.
			pressTime += Time.deltaTime;
			if(pressedCallback != null && callback_path) {
				pressedCallback(this);
			}
			return true;
		}

		// A held finger that ended, was canceled or slid outside the rect releases the button.
		// Other fingers leave it alone.
		if(thisFinger == fingerId) {
			ReleaseTouch();
		}
		return false;
	}
	
	public void ShowPressed(bool pressed) {
		if(pressed) {
			spriteTarget.cachedTransform.localScale = pressedScale;
			spriteTarget.color = pressedColor;
		} else {
			spriteTarget.color = Color.white;
			spriteTarget.cachedTransform.localScale = normalScale;
		}
	}
	
	public void ReleaseTouch() {
		thisFinger = -1;
		pressTime = 0;
		if(releasedCallback != null && callback_path) {
			if(spriteTarget != null && displayPress) {
				ShowPressed(false);
			}
			releasedCallback(this, false);
		}
	}
	
	/// <summary>
	/// Switching the pressed look off restores the normal scale and color at once, even during a
	/// press.
	/// </summary>
	public bool displayPressed {
		set {
			if(displayPress && !value) {
				ShowPressed(false);
			}
			displayPress = value;
		}
		get {
			return displayPress;
		}
	}
	
	public void SetActive(bool focus) {
		if(active == focus) {
			return;
		}
		
		active = focus;
		// Deactivating releases any held finger through the release callback.
		Reset();
		thisFinger = -1;
		pressTime = 0;
		if(spriteTarget != null) {
			spriteTarget.cachedGameObject.SetActive(focus);
		}
	}

	public void Show(Vector3 pos, Rect rect) {
		SetActive(true);
		if (!transform.localScale.Equals(Vector3.one)) {
			transform.localScale = Vector3.one;
		}
		
		rectAction = rect;
		if(spriteTarget != null) {
			spriteTarget.cachedTransform.localPosition = pos;
		}

		AdaptView();
		InternalReposition(uiCamera);
	}

	public void Reset() {
		if(thisFinger != -1) {
			ReleaseTouch();
		}
	}

	public void ResetPressTime() {
		pressTime = 0f;
	}

	/// <summary>
	/// Maps the sprite's world position to screen pixels and rebuilds rectAction around it. Width
	/// and height are scaled from layout units, x is centred on the sprite, and y is set to 0, the
	/// bottom edge in screen coordinates. For example, on a 1920x1080 screen a 170x214 rect becomes
	/// 340x428 and starts 170 pixels left of the sprite.
	/// </summary>
	private void InternalReposition(Camera uiCam) {
		if(transform != null) {
			scaleY = Screen.height / 540f;
			scaleX = Screen.width / 960f;
			Vector3 pos = uiCam.WorldToScreenPoint(spriteTarget.cachedTransform.position);
			float width = rectAction.width * scaleX;
			float height = rectAction.height * scaleY;
			rectAction.Set(pos.x - width * 0.5f, 0f, width, height);

		}
	}
}
