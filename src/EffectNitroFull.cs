/*
 * Pulses a UI sprite's scale from 1 up to 1.1 and back over one second of unscaled time. It
 * repeats while enabled and restarts the pulse from the beginning on each enable.
 */
using UnityEngine;

public class EffectNitroFull : MonoBehaviour {
	//NITRO 分隔条
	private static readonly Color OLD_COLOR = new Color (0, 1, 1, 1);
	private static readonly Vector3 TARGET_SCALE = new Vector3 (1.1f, 1.1f, 1.1f);
	
	public UISprite sprite;
	//计时器
	float mAnimationTime = 0f;
	void OnEnable()
	{
		mAnimationTime = 0;
	}
	// Update is called once per frame
	void Update () {
	
		mAnimationTime += RealTime.deltaTime;
		
		if (mAnimationTime < 0.5f)
        {
            sprite.cachedTransform.localScale = Vector3.Lerp(Vector3.one, TARGET_SCALE, mAnimationTime*2f);
        }
        else if (mAnimationTime < 1f)
        {
            sprite.cachedTransform.localScale = Vector3.Lerp(TARGET_SCALE, Vector3.one, (mAnimationTime - 0.5f)*2f);
        }
        else
        {
            // Past one second the timer resets without setting a scale, so that frame keeps the
            // last lerped value, close to 1.
            mAnimationTime = 0;
        }
			
		
	}
}
