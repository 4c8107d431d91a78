/*
 * Hurt overlay. Each enable randomly keeps or flips it 180 degrees, then alpha fades from 0.8 to 0
 * over a third of a second; Lerp holds it at 0 afterwards.
 */
using UnityEngine;

public class ScreenHurtWidget : AbstractWidget
{
	public UITexture sprite;

	private float elapsed;

	void OnEnable() {
		elapsed = 0;
		sprite.alpha = 0.8f;
		int rotation = Random.Range(0, 2);
		if(rotation == 0) {
			sprite.cachedTransform.localEulerAngles = Vector3.zero;
		}
		else {
			sprite.cachedTransform.localEulerAngles = new Vector3(0, 0, 180);
		}
	}

	void Update () {
		elapsed += Time.deltaTime;
		sprite.alpha = Mathf.Lerp(0.8f, 0f, elapsed * 3f);
	}
}
