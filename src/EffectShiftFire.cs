/*
 * Plays a one-shot flash. On enable it starts at zero scale, grows to (1.5, 1.5, 3), shrinks back
 * after 0.1 s, and deactivates itself after 0.2 s.
 */
using UnityEngine;

public class EffectShiftFire : MonoBehaviour
{
	private const float MAX_TIME = 0.1f;
	private const float MAX_HIDE = 0.2f;

	private Transform mLocalTransform;
	private GameObject mSelf;
	private float mContinueTime;
	private Vector3 mTargetScale = new Vector3(1.5f, 1.5f, 3f);

	// Use this for initialization
	void Start()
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
	void Update()
	{
		float dt = Time.deltaTime;
		// The cap stops one slow frame from jumping straight past MAX_HIDE, which would skip the
		// visible phases.
		if (dt > MAX_TIME)
		{
			dt = MAX_TIME;
		}

		mContinueTime += dt;

		// A factor of 14 reaches full scale at about 0.071 s, so the flash holds at full size
		// until 0.1 s. Shrinking likewise reaches zero near 0.171 s.
		if (mContinueTime < MAX_TIME)
		{
			//淡入
			mLocalTransform.localScale = Vector3.Lerp(Vector3.zero, mTargetScale, mContinueTime * 14f);
		}
		else if (mContinueTime > MAX_HIDE)
		{
			mSelf.SetActive(false);
		}
		else
		{
			mLocalTransform.localScale = Vector3.Lerp(mTargetScale, Vector3.zero, (mContinueTime - MAX_TIME) * 14f);
		}
	}
}
