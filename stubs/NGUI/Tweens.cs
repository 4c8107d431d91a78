// Stands in for NGUI 3.x tweens: UITweener, TweenPosition, TweenScale, TweenRotation, TweenAlpha, TweenVolume.
using UnityEngine;

// Runs while enabled (as on being added), moving its value from `from` to `to` over `duration`: in real time
// (RealTime, which runs on while Time.timeScale is 0) unless ignoreTimeScale is turned off, as in NGUI.
public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float delay;
	public float duration = 1f;
	public bool ignoreTimeScale = true;

	[System.NonSerialized] bool mStarted;
	[System.NonSerialized] float mWait, mFactor;
	float mAmountPerDelta = 1000f;

	float amountPerDelta
	{
		get
		{
			float a = duration > 0f ? 1f / duration : 1000f;
			return mAmountPerDelta < 0f ? -a : a;
		}
	}

	void Start() { Update(); }

	void Update()
	{
		float delta = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
		if (!mStarted) { mStarted = true; mWait = delay; }
		if (mWait > 0f) { mWait -= delta; return; }
		mAmountPerDelta = amountPerDelta;
		mFactor += mAmountPerDelta * delta;
		if (style == Style.Loop)
		{
			if (mFactor > 1f) mFactor -= (float)System.Math.Floor(mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f) { mFactor = 1f - (mFactor - (float)System.Math.Floor(mFactor)); mAmountPerDelta = -mAmountPerDelta; }
			else if (mFactor < 0f) { mFactor = -mFactor; mAmountPerDelta = -mAmountPerDelta; }
		}
		if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor);
			enabled = false;
		}
		else Sample(mFactor);
	}

	void Sample(float factor)
	{
		float val = Mathf.Clamp01(factor);
		const float pi = (float)System.Math.PI;
		if (method == Method.EaseIn) val = 1f - Mathf.Sin(0.5f * pi * (1f - val));
		else if (method == Method.EaseOut) val = Mathf.Sin(0.5f * pi * val);
		else if (method == Method.EaseInOut) val = val - Mathf.Sin(val * 2f * pi) / (2f * pi);
		OnUpdate(val);
	}

	protected abstract void OnUpdate(float factor);

	public void Play() { Play(true); }

	public void Play(bool forward)
	{
		mAmountPerDelta = Mathf.Abs(amountPerDelta) * (forward ? 1f : -1f);
		enabled = true;
		Update();
	}

	public void Reset()
	{
		mStarted = false;
		mFactor = mAmountPerDelta < 0f ? 1f : 0f;
		Sample(mFactor);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f) { transform.localPosition = from * (1f - f) + to * f; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float f) { transform.localScale = from * (1f - f) + to * f; }
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f) { transform.localRotation = Quaternion.Euler(from * (1f - f) + to * f); }
}

// Fades the UIRect (widget or panel) on its object, or else the first one below it.
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	UIRect mRect;

	protected override void OnUpdate(float f)
	{
		if (mRect == null) mRect = GetComponentInChildren<UIRect>();
		if (mRect != null) mRect.alpha = Mathf.Lerp(from, to, f);
	}
}

// Drives the volume of the AudioSource on its object.
public class TweenVolume : UITweener
{
	public float from;
	public float to = 1f;

	protected override void OnUpdate(float f)
	{
		AudioSource source = GetComponent<AudioSource>();
		if (source != null) source.volume = Mathf.Lerp(from, to, f);
	}
}
