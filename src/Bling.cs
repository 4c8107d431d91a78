/*
 * Blinks its UISprite by flipping alpha between 1 and 0 whenever more than interval seconds of
 * scaled time pass. It starts visible on each enable.
 */
using UnityEngine;

public class Bling : AbstractWidget {

	public float interval;

	private float mTimeCount;
	
	UISprite mSprite;
	void Awake () {
		mTimeCount = 0;
		mSprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnEnable()
	{
		mTimeCount = 0;
		mSprite.alpha = 1;
	}
	
	// Update is called once per frame
	void Update () {
		mTimeCount += Time.deltaTime;
		
		if (mTimeCount > interval)
		{
			mTimeCount = 0;
			
			mSprite.alpha = 1 - mSprite.alpha;
		}
	}
}
