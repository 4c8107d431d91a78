/*
 * Slides UI parts along x in a timed sequence each time the object is enabled, and fills in a
 * reward count or text. Update advances one AnimationStep at a time on an unscaled, capped clock.
 * A step waits until its startTime, then enters and plays its sound, lerps from xFrom to xTo until
 * startTime + duration, and finally snaps to xTo and hands over to the next step. Start times are
 * measured from enable, not from the end of the previous step.
 */
using UnityEngine;

public class AwardHintWidget : AbstractWidget {
	
	[System.Serializable]
	public class AnimationStep{
		public Transform target;
		public float xFrom;
		public float xTo;
		
		public float startTime;
		public float duration;
		
		public AudioClip sound;
		
		bool mIsEnter = false;
		public bool isEnter{
			get{
				return mIsEnter;
			}
		}
		
		public void Reset(){
			mIsEnter = false;
		}
		
		void UpdatePos(float x){
			Vector3 pos = target.localPosition;
			pos.x = x;
			target.localPosition = pos;
		}
		
		public void Move2xFrom(){
			UpdatePos(xFrom);
		}
		
		public void Enter(){
			mIsEnter = true;
			if(sound != null){
				NGUITools.PlaySound(sound);
			}
		}
		
		public void Update(float time){
			if(mIsEnter){
				// Fraction of the step elapsed. For example, startTime 0.5, duration 0.25 and time
				// 0.625 give 0.5, halfway from xFrom to xTo. Mathf.Lerp clamps the fraction to
				// 0..1.
				float x = Mathf.Lerp(xFrom, xTo, (time - startTime)/duration);
				UpdatePos(x);
			}
		}
		
		public void Leave(){
			UpdatePos(xTo);
		}
	}
	
	public UILabel textLabel;
	public UILabel cntLabel;
	public GameObject diamondRoot;
	public AnimationStep[] steps;
	
	float mTimeCount = 0f;
	int mCurrStep = 0;
	
	void OnEnable(){
		mTimeCount = 0f;
		mCurrStep = 0;
		foreach(AnimationStep step in steps){
			step.Reset();
		}
		// Only the first two steps are placed at their start x, so the array needs at least two
		// entries.
		steps [0].Move2xFrom ();
		steps [1].Move2xFrom ();
	}
	
	void Update () {
		if(mCurrStep >= steps.Length){
			return;
		}
		
		float dt = RealTime.deltaTime;
		// Caps a frame at 0.1 s so that one long hitch cannot jump far into the sequence.
		if (dt > 0.1f)
    		dt = 0.1f;
		
		mTimeCount += dt;
		AnimationStep step = steps[mCurrStep];
		
		if(step.isEnter){
			// The final frame of a step calls Leave, so the step always lands exactly on xTo. The
			// next step is checked on the following frame.
			if(mTimeCount >= step.startTime + step.duration){
				step.Leave();
				mCurrStep++;
			}else{
				step.Update(mTimeCount);
			}
		}else{
			if(mTimeCount >= step.startTime){
				step.Enter();
			}
		}
	}
	
	public void SetContent(StoryModeInfo info)
	{
		// IsAccept above 0 shows the diamond with the count; otherwise the label shows ExtraInfo4Coop.
		if (info.IsAccept > 0)
		{
			diamondRoot.SetActive(true);
			cntLabel.text = info.IsAccept.ToString();
		}
		else
		{
			diamondRoot.SetActive(false);
			cntLabel.text = info.ExtraInfo4Coop;
		}
	}
}
