/*
 * Nitro gauge driven by a value from 0 to 3. The main bar steps to thirds, while nitroFull shows
 * the exact fraction. Crossing a whole unit upward plays the full sound and turns the effect on;
 * dropping below 0.99 turns the effect off. For example, 0.8 then 1.2 plays the sound once and
 * sets the bar to 0.34 and nitroFull to 0.4.
 */
using UnityEngine;

public class RaceUI_Nitro : AbstractWidget {
	public UISprite nitro;
	public UISprite nitroFull;
	public UISprite nitroFullLock;
	public UISprite nitroFullAd;
	public EffectNitroFull nitroFullEffect;
	private float nitroValue = 0;

	public void ShowLocks(bool focus) {
		nitroFullLock.cachedGameObject.SetActive(focus);
		nitroFullAd.cachedGameObject.SetActive(focus);
	}

	public float fillPercentage {
		get {
			return nitroValue;
		}
		set {
			if(value > 2.99f) {
				if(nitroValue < 2.99f) {
					NitroFull();
				}
				nitro.fillAmount = 1;
			}
			else if(value > 1.99f) {
				if(nitroValue < 1.99f) {
					NitroFull();
				}
				nitro.fillAmount = 0.67f;
			}
			else if(value > 0.99f) {
				if(nitroValue < 0.99f) {
					NitroFull();
				}
				nitro.fillAmount = 0.34f;
			}
			else {
				nitro.fillAmount = 0;
				if(nitroFullEffect.enabled) {
					nitroFullEffect.enabled = false;
				}
			}
			nitroValue = value;
			nitroFull.fillAmount = nitroValue * 0.333333f;
		}
	}

	/// <summary>
	/// Skipped while the gauge object is inactive, so there is no sound or effect then.
	/// </summary>
	private void NitroFull() {
		if(gameObject.activeSelf) {
			RaceManager.instance.m_SoundCrontroller.PlayToolSound(SoundController.SoundType.AUDIO_NITROFULL);
			if(!nitroFullEffect.enabled) {
				nitroFullEffect.enabled = true;
			}
		}
	}
}
