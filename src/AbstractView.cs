/*
 * Keeps enabled views in a static array of at most ten. Each view adds itself when enabled and
 * takes itself out when disabled, so the most recently enabled view is on top.
 */
using UnityEngine;


public class AbstractView : MonoBehaviour {
	public delegate bool BackDelegate();
	
	// 维护一个栈
	private const int maxWindowNum = 10;
	private static AbstractView[] windowStack = new AbstractView[maxWindowNum];
	private static int windowCount = 0;
	
	private static void PushView(AbstractView v) {
		// An eleventh view enabled at the same time runs past the array and throws.
		windowStack[windowCount++] = v;
	}
	private static void PopView(AbstractView v) {
		for (int i = 0; i < windowCount; i++) {
			if (v == windowStack[i]) {
				for (int j = i + 1; j < windowCount; j++) {
					// Later entries shift down one place, which keeps the stacking order.
					windowStack[j - 1] = windowStack[j];
				}
				windowCount--;
				return;
			}
		}
	}
	
	public static int Count {
		get { return windowCount; }
	}
	
	/// <summary>
	/// The index must be below Count. Slots at or above it can still hold views that were already
	/// taken out.
	/// </summary>
	public static AbstractView GetView(int index) {
		return windowStack[index];
	}
	
	public static AbstractView GetTopView() {
		if (windowCount > 0) {
			return windowStack[windowCount - 1];
		}
		return null;
	}
	
	void OnEnable() {
		PushView(this);
	}
	
	void OnDisable() {
		PopView(this);
	}

	void LateUpdate() {
		if (Input.GetKeyUp(KeyCode.Escape) && this == GetTopView()) {
		}
	}
	public void Hide(bool destroy){
		if(destroy)
			Destroy(gameObject);
		else
			gameObject.SetActive(false);
	}
}
