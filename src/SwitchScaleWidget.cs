/*
 * Animates a widget between two scales with a cubic ease-out over 0.3 seconds, and can slide it in
 * from a start position at the same time. from is the shown scale and to is the hidden one: In
 * jumps to to and eases toward from, and Out eases back to to. Setting the localScale property
 * starts a tween that FixedUpdate advances, and setting localPosition first turns on the slide.
 */
using UnityEngine;

public class SwitchScaleWidget : AbstractWidget
{
	private Vector3? _targetScale = null;
	private float _t = 0f;
	private float _duration = 0.3f;
	private Vector3? _startScale = null;
	private Vector3 _diff;

	public float delay = 0f;
	public Vector3 from;
	public Vector3 to;
	private Vector3? _slideStart = null;
	private Vector3? _slideTarget = null;
	private Vector3 _diffBorn;
	private Vector3? _bornPosition = null;
	public bool runOnStart = true;
	public bool runDelay = true;

	public new Vector3? localPosition {
		set {
			_bornPosition = value;
		}
	}

	public new Vector3? localScale {
		set {
			_targetScale = value;
			// The tween starts from the current scale, so a new target set mid-tween continues
			// from wherever the widget is.
			_startScale = this.transform.localScale;
			_diff = (Vector3)_targetScale - (Vector3)_startScale;
		}
	}


	public override void Start ()
	{
		base.Start ();
		if (runOnStart) {
			// When runDelay is false, Start does nothing and FixedUpdate never advances a tween
			// either.
			if (runDelay) {
				this.transform.localScale = this.to;
				this.Invoke ("StartInvoke", this.delay);
			}
		}
	}

	protected void StartInvoke ()
	{
		In ();
	}

	void FixedUpdate ()
	{
		Vector3 tPos;
		if (_targetScale != null && runDelay) {
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the 0.3-second length
			// is measured in game time.
			_t += Time.deltaTime;
			if (_t < _duration) {
				tPos = new Vector3 ();
				tPos.x = Easing.OutCubic (_t, ((Vector3)_startScale).x, _diff.x, _duration);
				tPos.y = Easing.OutCubic (_t, ((Vector3)_startScale).y, _diff.y, _duration);
				tPos.z = Easing.OutCubic (_t, ((Vector3)_startScale).z, _diff.z, _duration);
				this.transform.localScale = tPos;

				if (_bornPosition != null) {
					tPos.x = Easing.OutCubic (_t, ((Vector3)_slideStart).x, _diffBorn.x, _duration);
					tPos.y = Easing.OutCubic (_t, ((Vector3)_slideStart).y, _diffBorn.y, _duration);
					tPos.z = Easing.OutCubic (_t, ((Vector3)_slideStart).z, _diffBorn.z, _duration);	
					this.transform.localPosition = tPos;
				}
			} else {
				this.transform.localScale = (Vector3)_targetScale;
				_t = 0f;
				_targetScale = null;
				_startScale = null;

				if (_bornPosition != null) {
					this.transform.localPosition = (Vector3)_slideTarget;
				}
			}
		}
	}

	public void In ()
	{
		if (_bornPosition != null) {
			_slideStart = _bornPosition;
			// The slide ends at the widget's current position, so In must be called while the
			// widget sits where it should rest.
			_slideTarget = this.transform.localPosition;
			_diffBorn = (Vector3)_slideTarget - (Vector3)_slideStart;
			this.transform.localPosition = (Vector3)_slideStart;
		}

		this.transform.localScale = this.to;
		localScale = this.from;
	}

	public void Out ()
	{
		if (_bornPosition != null) {
			_slideStart = this.transform.localPosition;
			_slideTarget = _bornPosition;
			_diffBorn = (Vector3)_slideTarget - (Vector3)_slideStart;
		}
		localScale = this.to;
	}
}
