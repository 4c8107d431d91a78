/*
 * Shows a status text for 1.3 s in total, fading it out over the last 0.3 s and then clearing it.
 */
using UnityEngine;

public class RaceUI_Status : MonoBehaviour
{
	public UILabel labelStatus;

	private float remainingTime = -1f;
	
	void Update() {
		if(remainingTime > 0) {
			remainingTime -= Time.deltaTime;
			if(remainingTime <= 0.3f) {
				if(remainingTime > 0) {
					// Alpha falls linearly to 0. For example, 0.15 s left gives about 0.5.
					labelStatus.alpha = remainingTime * 3.3f;
				}
				else {
					remainingTime = -1f;
					labelStatus.alpha = 0;
					labelStatus.text = null;
				}
			}
		}
	}

	public void ShowText(string text) {
		remainingTime = 1.3f;
		labelStatus.text = text;
		labelStatus.alpha = 1f;
	}

	public void ClearText() {
		labelStatus.text = null;
	}
}
