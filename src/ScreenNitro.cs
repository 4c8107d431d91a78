/*
 * Nitro overlay. It picks its texture by drive view on enable, then sets alpha to 1 on every
 * second frame and 0.6 two frames later.
 */
using UnityEngine;

public class ScreenNitro : AbstractWidget {
	public UITexture sprite;

	private const float ALPHA_HIGH = 1;
	private const float ALPHA_LOW = 0.6f;
	private int frameCount;
	private float speed;

	void OnEnable() {
		frameCount = 0;
		speed = 2;
		if(GameSettings.DriveView == 1) {
			sprite.mainTexture = Resources.Load("Textures/screenNitro") as Texture2D;
		} else {
			sprite.mainTexture = Resources.Load("Textures/screenNitro_owner") as Texture2D;
		}
	}
	void Update () {
		frameCount++;
		if(frameCount == 2) {
			sprite.alpha = ALPHA_HIGH;
		} else if(frameCount == 4) {
			sprite.alpha = ALPHA_LOW;
			frameCount = 0;
		}
	}
}
