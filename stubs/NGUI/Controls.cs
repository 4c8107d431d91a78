// Stands in for NGUI's input and control scripts: UIEventListener, UIToggle, UIProgressBar/UISlider, UIInput, UIButton*, UIPlaySound, UIButtonMessage, UIDraggablePanel (NGUI 3.0), UICenterOnChild.
using System.Collections.Generic;
using UnityEngine;

// The host sends OnClick/OnPress to the tapped object as NGUI's camera does; the listener passes them on.
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class UIToggle : MonoBehaviour
{
	static List<UIToggle> list = new List<UIToggle>();
	static UIToggle current;

	public int group;
	public bool startsActive;
	public bool optionCanBeNone;
	// Told of each change (by a message without argument); NGUI's inspector-wired onChange of the game's
	// toggles calls their widgets' OnChange, so that is the default, and the toggle's own object if unset.
	public GameObject eventReceiver;
	public string functionName = "OnChange";

	[System.NonSerialized] bool mIsActive = true;
	[System.NonSerialized] bool mStarted;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted) startsActive = value;
			else if (group == 0 || value || optionCanBeNone) Set(value);
		}
	}

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	void Start()
	{
		mIsActive = !startsActive;
		mStarted = true;
		Set(startsActive);
	}

	void OnClick() { if (enabled) value = !value; }

	void Set(bool state)
	{
		if (!mStarted)
		{
			mIsActive = state;
			startsActive = state;
			return;
		}
		if (mIsActive == state) return;
		if (group != 0 && state)
		{
			foreach (UIToggle t in list.ToArray())
			{
				if (t != this && t.group == group) t.Set(false);
			}
		}
		mIsActive = state;
		if (current == null)
		{
			current = this;
			GameObject receiver = eventReceiver != null ? eventReceiver : gameObject;
			if (!string.IsNullOrEmpty(functionName)) receiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
			current = null;
		}
	}
}

public class UIProgressBar : MonoBehaviour
{
	float mValue = 1f;

	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UISlider : UIProgressBar
{
}

public class UIInput : MonoBehaviour
{
	public UILabel label;
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set
		{
			mValue = value ?? "";
			if (label != null) label.text = mValue;
		}
	}
}

public class UIButtonColor : MonoBehaviour
{
	public Color defaultColor = Color.white;
	public Color disabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);
}

public class UIButton : UIButtonColor
{
}

public class UIButtonScale : MonoBehaviour
{
	public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
	// The button's resting scale (stock NGUI keeps it private as mScale), which hover scales.
	public Vector3 MScale = Vector3.one;
}

public class UIPlaySound : MonoBehaviour
{
	public AudioClip audioClip;
	public float volume = 1f;

	void OnClick() { if (enabled) NGUITools.PlaySound(audioClip, volume); }
}

// NGUI's inspector binding of a tap: calls functionName on target (the race screen's buttons are bound this way).
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick() { if (enabled && target != null) target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver); }
}

public class UIDraggablePanel : MonoBehaviour
{
	public delegate void OnDragFinished();

	// Called when a drag ends; the host does not drag, so nothing calls it here.
	public OnDragFinished onDragFinished;
	bool mHasOrigin;
	Vector3 mOrigin;

	// Where the content sits unscrolled: the panel's first local position.
	internal Vector3 origin
	{
		get
		{
			if (!mHasOrigin) { mHasOrigin = true; mOrigin = transform.localPosition; }
			return mOrigin;
		}
	}

	void Awake() { mHasOrigin = true; mOrigin = transform.localPosition; }

	public void ResetPosition() { transform.localPosition = origin; }
}

// Springs the draggable panel above it so that closestObj sits where the panel's centre started.
public class UICenterOnChild : MonoBehaviour
{
	public float springStrength = 8f;
	public Transform closestObj;
	UIDraggablePanel mDrag;
	Vector3 mTarget;
	bool mMoving;

	public void Recenter()
	{
		for (Transform t = transform; mDrag == null && t != null; t = t.parent) mDrag = t.GetComponent<UIDraggablePanel>();
		if (mDrag == null || closestObj == null) return;
		mTarget = mDrag.origin - mDrag.transform.InverseTransformPoint(closestObj.position);
		mMoving = true;
	}

	void Update()
	{
		if (!mMoving || mDrag == null) return;
		Transform pt = mDrag.transform;
		int ms = Mathf.RoundToInt(RealTime.deltaTime * 1000f);
		pt.localPosition = Vector3.Lerp(pt.localPosition, mTarget, 1f - (float)System.Math.Pow(1f - 0.001f * springStrength, ms));
		if (Vector3.Distance(pt.localPosition, mTarget) < 0.1f)
		{
			pt.localPosition = mTarget;
			mMoving = false;
		}
	}
}
