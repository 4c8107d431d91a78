/*
 * Slides a widget between a resting born position and the from position with a 0.2-second cubic
 * ease-out. Setting localPosition starts a tween that FixedUpdate advances: In jumps to from and
 * slides to the born position, and Out slides back to from. With runOnStart, an object without a
 * BorderWidget runs In once from Update after the delay. Otherwise Start only records the born
 * position through Init.
 */
using UnityEngine;

public class SwitchWidget : AbstractWidget
{
	private Vector3? _targetPosition = null;
	private bool _isNotBorder = false;
	private float _t = 0f;
	private float _duration = 0.2f;
	private Vector3? _startPosition = null;
	private Vector3 _diff;
	
	public float delay = 0f;
	public Vector3 from;
	public bool _from;
	public Vector3 to;
	private Vector3? _bornPosition = null;
	public bool runOnStart = true;
	
	public new Vector3? localPosition {
		set {
			_targetPosition = value;
			// The elapsed time _t is kept, so a new target set mid-move is reached in whatever
			// time is left of the current move.
			_startPosition = this.transform.localPosition;
			_diff = (Vector3)_targetPosition - (Vector3)_startPosition;
		}
	}
	
	public new Vector3 localBornPosition {
		get {
			return (Vector3)_bornPosition;	
		}
		set {
			_bornPosition = value;
		}
	}
	
	public new Vector3 localDiff {
		get {
			return _diff;
		}
	}
	
	public bool isNotBorder {
		set {
			_isNotBorder = value;
		}
	}

	// Resting position: the born position once Init has run, before that the one Init will take.
	public Vector3 basePosition {
		get { return _bornPosition ?? (_from ? to : this.transform.localPosition); }
		set { if (_bornPosition != null) _bornPosition = value; else if (_from) to = value; else this.transform.localPosition = value; }
	}

	public float moveDuration {
		get{
			return _duration;
		}
	}

	public float duration = 8f;
	
	public override void Start ()
	{
		base.Start ();
		if (runOnStart) {
			Invoke ("StartInvoke", this.delay);
		} else {
			Init();
		}
	}
	
	protected void StartInvoke ()
	{
		if (null == gameObject.GetComponent<BorderWidget> ()) {
			_isNotBorder = true;
		}
	}
	
	void Update ()
	{
		if (_bornPosition == null && _isNotBorder) {
			// This runs only until the Init call inside In sets the born position, so it fires
			// once.
			In ();	
		}
	}

	void FixedUpdate ()
	{
		Vector3 tPos;
		if (_targetPosition != null) {
			_t += Time.deltaTime;
			if (_t < _duration) {
				tPos = new Vector3 ();
				tPos.x = Easing.OutCubic (_t, ((Vector3)_startPosition).x, _diff.x, _duration);
				tPos.y = Easing.OutCubic (_t, ((Vector3)_startPosition).y, _diff.y, _duration);
				tPos.z = Easing.OutCubic (_t, ((Vector3)_startPosition).z, _diff.z, _duration);
				this.transform.localPosition = tPos;
			} else {
				this.transform.localPosition = (Vector3)_targetPosition;
				_t = 0f;
				_targetPosition = null;
				_startPosition = null;
			}
		}
	}
		
	public void Init ()
	{
		if (!_from) {
			_bornPosition = this.transform.localPosition;
		} else {
			// When _from is set, the widget rests at to instead of where the scene placed it.
			_bornPosition = this.to;
		}

		Vector3 result = (Vector3)_bornPosition - this.from;
		// This is the larger of the x and y distances divided by 0.2. For born (0, 100) and from
		// (0, -200), that is 300 / 0.2 = 1500.
		this.duration = (Mathf.Max(Mathf.Abs(result.x),Mathf.Abs(result.y)))/this._duration;
	}
	
	public void In ()
	{
		if (_bornPosition == null) {
			Init ();
		}

		this.transform.localPosition = this.from;
		localPosition = _bornPosition;		
	}
	
	public void Out ()
	{
		localPosition = this.from;	
	}
}
