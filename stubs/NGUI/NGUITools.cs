// Stands in for NGUI's NGUITools, NGUIText (StripSymbols) and RealTime.
using System.Text.RegularExpressions;
using UnityEngine;

public static class NGUITools
{
	static float mGlobalVolume = 1f;

	// Volume of NGUI's UI sounds.
	public static float soundVolume { get { return mGlobalVolume; } set { mGlobalVolume = value; } }

	public static void PlaySound(AudioClip clip) { PlaySound(clip, 1f); }

	// NGUI plays the clip once at volume * soundVolume through the listener's AudioSource; here no sound is made.
	public static void PlaySound(AudioClip clip, float volume)
	{
	}

	public static T AddWidget<T>(GameObject go) where T : UIWidget
	{
		int depth = -1;
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>()) depth = Mathf.Max(depth, w.depth);
		string name = typeof(T).Name;
		GameObject child = new GameObject(name.StartsWith("UI") ? name.Substring(2) : name);
		child.layer = go.layer;
		Transform t = child.transform;
		t.parent = go.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		T widget = child.AddComponent<T>();
		widget.width = 100;
		widget.height = 100;
		widget.depth = depth + 1;
		return widget;
	}

	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		UISprite sprite = AddWidget<UISprite>(go);
		sprite.type = UIBasicSprite.Type.Simple;
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}
}

public static class NGUIText
{
	// NGUI's markup: [rrggbb], [rrggbbaa], [aa], [-], [b] [i] [u] [s] [c] [sub] [sup] [url=...] and their closings.
	static readonly Regex mSymbol = new Regex(@"\G\[(-|/?[biusc]|/?su[bp]|/url|url=[^\]]*|[0-9a-fA-F]{2}|[0-9a-fA-F]{6}|[0-9a-fA-F]{8})\]");

	public static string StripSymbols(string text)
	{
		if (text == null) return null;
		for (int i = 0; i < text.Length; )
		{
			Match m = text[i] == '[' ? mSymbol.Match(text, i) : null;
			if (m != null && m.Success) text = text.Remove(i, m.Length);
			else ++i;
		}
		return text;
	}
}

// Real (unscaled) time, read each frame from Time.realtimeSinceStartup by a hidden object, as NGUI does.
public class RealTime : MonoBehaviour
{
	static RealTime mInst;
	float mRealTime;
	float mRawDelta;

	// The frame's real time, at most 1 s, as NGUI's RealTime.deltaTime.
	public static float deltaTime { get { return Mathf.Min(Inst.mRawDelta, 1f); } }

	static RealTime Inst
	{
		get
		{
			if (mInst == null)
			{
				GameObject go = new GameObject("_RealTime");
				DontDestroyOnLoad(go);
				mInst = go.AddComponent<RealTime>();
				mInst.mRealTime = Time.realtimeSinceStartup;
			}
			return mInst;
		}
	}

	void Update()
	{
		float rt = Time.realtimeSinceStartup;
		mRawDelta = Mathf.Max(rt - mRealTime, 0f);
		mRealTime = rt;
	}
}
