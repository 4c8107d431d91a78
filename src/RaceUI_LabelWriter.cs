/*
 * Typewriter effect for a UILabel. Setup records where each visible character ends, skipping
 * bracket tags. Update then reveals characters at a fixed rate of real time and calls the
 * completion callback once the last one shows. Suspend and Continue pause and resume it without
 * counting the paused time.
 */
using UnityEngine;

public class RaceUI_LabelWriter : AbstractWidget
{
	private UILabel label;

	private string target;
	private int charCount;
	private int[] charIndexes;

	int currentCharCount;
	
	private float lastUpdate;
	private float secondsPerChar = 0.03f;
	private float seconds;

	private UIEventListener.VoidDelegate completeCallback;

	private bool suspend;

	public override void Start() {
		base.Start();
		label = gameObject.GetComponent<UILabel>();
	}

	public void Setup(string text, UIEventListener.VoidDelegate callback) {
		target = text;
		charCount = target.Length;
		charIndexes = new int[charCount];
		int index = 0;
		int i = 0;
		// A '[' followed by '-' skips 3 characters; any other '[' skips 8. charIndexes[k] is the
		// substring length that ends just after visible character k. For "[ff0000]Hi[-]" this
		// gives 9 and 10, with charCount 2.
		while(i < charCount) {
			if(target[i] == '[') {
				i += (target[i + 1] == '-') ? 3 : 8;
			}
			else {
				charIndexes[index++] = ++i;
			}
		}
		charCount = index;
		gameObject.SetActive(true);
		completeCallback = callback;
		// A negative lastUpdate makes the first Update only stamp the time, so counting starts on
		// the next frame.
		lastUpdate = -1f;
		currentCharCount = 0;
		seconds = 0;
		if(label != null) {
			label.text = string.Empty;
		}
	}

	void Update() {
		if(target == null || suspend) {
			return;
		}
		
		float currentTime = Time.realtimeSinceStartup;
		if(lastUpdate > 0f && currentCharCount < charCount) {
			seconds += (currentTime - lastUpdate);
			// Visible count from elapsed time. For example, 0.1 s / 0.03 s per character gives 3.
			int shownCount = (int)(seconds / secondsPerChar);
			if(shownCount > currentCharCount) {
				currentCharCount = shownCount > charCount ? charCount : shownCount;
				label.text = target.Substring(0, charIndexes[currentCharCount - 1]);

				if(currentCharCount == charCount) {
					completeCallback(base.target);
				}
			}
		}
		
		lastUpdate = currentTime;
	}

	public bool completed {
		get {
			// Compares against the visible count, so tags do not count.
			return currentCharCount == charCount;
		}
	}

	/// <summary>
	/// With lastUpdate set to 1, the next frame's delta covers nearly all real time since startup.
	/// That is usually enough for every remaining character, so the rest appears at once.
	/// </summary>
	public void ShowAll() {
		lastUpdate = 1f;
	}

	public void Suspend() {
		suspend = true;
	}

	public void Continue() {
		suspend = false;
		// Restamping the time keeps the suspended span out of the reveal timer.
		lastUpdate = Time.realtimeSinceStartup;
	}
}
