/*
 * Runs the same grow, shrink and deactivate flash as EffectShiftFire, but scales uniformly between
 * zero and one.
 */
using UnityEngine;

public class EffectShiftFire2 : MonoBehaviour {

	private const float MAX_TIME = 0.1f;
	private const float MAX_HIDE = 0.2f;
	
	private Transform mLocalTransform;
	private GameObject mSelf;
	private float mContinueTime;
	
	// Use this for initialization
	void Start ()
	{
		mLocalTransform = transform;
		mSelf = gameObject;
	}
	
	void OnEnable()
	{
		mContinueTime = 0f;
		transform.localScale = Vector3.zero;
	}
	
	// Update is called once per frame
	void Update ()
	{
		float dt = Time.deltaTime;
		// The cap stops one slow frame from jumping past MAX_HIDE and hiding the flash before it
		// is seen.
		if (dt > MAX_TIME)
		{
			dt = MAX_TIME;
		}
		
		mContinueTime += dt;
		
		if (mContinueTime < MAX_TIME)
		{
            //淡入
            mLocalTransform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, mContinueTime * 14f);
		}
		else if (mContinueTime > MAX_HIDE)
		{
			// Deactivating ends the cycle. OnEnable resets the timer and scale, so the next
			// activation replays the flash.
			mSelf.SetActive(false);
		}
		else
		{
			mLocalTransform.localScale = Vector3.Lerp(Vector3.one, Vector3.zero, (mContinueTime - MAX_TIME) * 14f);
		}
	}
}
