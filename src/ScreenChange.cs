/*
 * Full-screen flash driven by real time. Enabling starts alpha at 0.1 and raises it at 4 per
 * second, about 0.225 s to full. At full alpha the speed reverses and the callback is called once.
 * When alpha drops below 0, the object deactivates.
 */
using UnityEngine;

public class ScreenChange : MonoBehaviour
{
	private UITexture sprite;

	private float lastTime;

	private float fadeSpeed = 6;

	private bool flashing = false;

	private UIEventListener.VoidDelegate callback;

	void Awake() {
		sprite = gameObject.GetComponent<UITexture>();
	}

	void OnEnable() {
		lastTime = Time.realtimeSinceStartup;
		sprite.alpha =  0.1f;
		fadeSpeed = 4f;
	}

	void OnDisable() {
		callback = null;
	}

	void Update() {
		float now = Time.realtimeSinceStartup;
		float delta = now - lastTime;
		
		sprite.alpha += delta * fadeSpeed;

		if(sprite.alpha >= 1 && fadeSpeed > 0) {
			fadeSpeed = -fadeSpeed;
			if(callback != null) {
				callback(null);
			}
		}
		else if(sprite.alpha < 0 && fadeSpeed < 0) {
			// Deactivating also triggers OnDisable, which clears the callback as well.
			sprite.cachedGameObject.SetActive(false);
			callback = null;
		}
		lastTime = now;
	}

	public void ShowScreenFlash(UIEventListener.VoidDelegate cb) {
		// While a flash with a callback is running, new requests are ignored.
		if(callback == null) {
			gameObject.SetActive(true);
			callback = cb;
		}
	}
}
