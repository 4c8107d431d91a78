using UnityEngine;

public class SwitchScaleWidget : AbstractWidget
{
	private Vector3? _targetPosition = null;
	private float _t = 0f;
	private float _duration = 0.3f;
	private Vector3? _startPosition = null;
	private Vector3 _diff;

	public float delay = 0f;
	public Vector3 from;
	public Vector3 to;
	private Vector3? _bornScal = null;
	private Vector3? _targetBornScale = null;
	private Vector3 _diffBorn;
	private Vector3? _bornPosition = null;
	public bool runOnStart = true;
	public bool runDelay = true;

	/// <summary>
	/// Once set, In and Out also slide between this position and the position the transform held
	/// when In ran.
	/// </summary>
	public new Vector3? localPosition {
		set {
			_bornPosition = value;
		}
	}

	/// <summary>
	/// Starts an eased scale from the current scale to value, which FixedUpdate plays over
	/// _duration (0.3 s).
	/// </summary>
	public new Vector3? localScale {
		set {
			_targetPosition = value;
			_startPosition = this.transform.localScale;
			_diff = (Vector3)_targetPosition - (Vector3)_startPosition;
		}
	}


	public override void Start ()
	{
		base.Start ();
		if (runOnStart) {
			if (runDelay) {
				// Start from the to scale so that In grows out of it. Nothing runs when runOnStart
				// or runDelay is false.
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
		// With runDelay false, a pending animation stays frozen.
		if (_targetPosition != null && runDelay) {
			_t += Time.deltaTime;
			if (_t < _duration) {
				tPos = new Vector3 ();
				tPos.x = Easing.OutCubic (_t, ((Vector3)_startPosition).x, _diff.x, _duration);
				tPos.y = Easing.OutCubic (_t, ((Vector3)_startPosition).y, _diff.y, _duration);
				tPos.z = Easing.OutCubic (_t, ((Vector3)_startPosition).z, _diff.z, _duration);
				this.transform.localScale = tPos;

				if (_bornPosition != null) {
					tPos.x = Easing.OutCubic (_t, ((Vector3)_bornScal).x, _diffBorn.x, _duration);
					tPos.y = Easing.OutCubic (_t, ((Vector3)_bornScal).y, _diffBorn.y, _duration);
					tPos.z = Easing.OutCubic (_t, ((Vector3)_bornScal).z, _diffBorn.z, _duration);	
					this.transform.localPosition = tPos;
				}
			} else {
				// Snap to the exact targets once time runs out, then clear the target so the
				// animation stops.
				this.transform.localScale = (Vector3)_targetPosition;
				_t = 0f;
				_targetPosition = null;
				_startPosition = null;

				if (_bornPosition != null) {
					this.transform.localPosition = (Vector3)_targetBornScale;
				}
			}
		}
	}

	public void In ()
	{
		if (_bornPosition != null) {
			_bornScal = _bornPosition;
			_targetBornScale = this.transform.localPosition;
			_diffBorn = (Vector3)_targetBornScale - (Vector3)_bornScal;
			this.transform.localPosition = (Vector3)_bornScal;
		}

		// This must come before the localScale setter, which takes the current scale as its start.
		this.transform.localScale = this.to;
		localScale = this.from;
	}

	public void Out ()
	{
		if (_bornPosition != null) {
			_bornScal = this.transform.localPosition;
			_targetBornScale = _bornPosition;
			_diffBorn = (Vector3)_targetBornScale - (Vector3)_bornScal;
		}
		localScale = this.to;
	}
}
