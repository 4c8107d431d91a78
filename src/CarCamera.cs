/*
 * Drives a chase camera that follows the player's car. Setup sets the clipping and per-layer cull
 * distances and caches the car body, then Reset snaps the direction and places the camera once.
 * FixedUpdate eases the car's forward direction into smoothDir, and LateUpdate uses it to place
 * the camera behind and above a look-at point on the body. LateUpdate also blends between view
 * points during a switch, widens the field of view while nitro is on, rolls and pitches the camera
 * with steering and braking, and orbits during long drifts. Observer sequences disable this
 * component, and StopCarObserver resets it and hands control back.
 */
using UnityEngine;

/// <summary>
/// 赛车摄像机
/// </summary>
public class CarCamera : MonoBehaviour {
    /// <summary>
    /// position is a body-local look-at offset, distance is how far the camera sits back along the
    /// smoothed direction, height is how far it sits up along the body's up axis, and
    /// velocityDamping is the per-second rate of direction smoothing.
    /// </summary>
    [System.Serializable]
    public class ViewPoint {
        public Vector3 position;
        public float distance;
        public float height;
        public float velocityDamping;
    }

    private const float NITRO_ON_DURATION = 0.5f;
    private const float VIEW_SWITCH_DURATION = 2f;

    private const int CAR_STATIC_LAYER = 12;
    private const int CAR_PARTICLE_LAYER = 13;
    private const int AI_CAR_LAYER = 14;
    private const int TRAFFIC_STATIC_LAYER = 17;
    private const int TRAFFIC_SKINED_LAYER = 18;
    private const int TRAFFIC_PARTICLE_LAYER = 19;
    private const int SCENE_STATIC_LAYER = 20;

    public Transform _transform;
    public Camera mainCamera;
    public MotionBlur blur;

    public CamShake shake;
    public float fieldOfViewMin = 34f;
    public float fieldOfViewMax = 37f;

    public ViewPoint thirdViewPoint;
    public ViewPoint ownerViewPoint;

    public CarObserver carObserver;

    private Transform itemTransform;
    private WMCar car;
    private Transform carBodyTransform;

    /// <summary>
    /// FixedUpdate writes smoothDir and LateUpdate reads it, so the camera lags behind the car's
    /// heading in turns.
    /// </summary>
    private Vector3 idealDir = Vector3.zero;
    private Vector3 smoothDir = Vector3.zero;
    private Vector3 currentEulerAngles;
    private Vector3 desiredPosition;
    private Vector3 currentPosition;

	/// <summary>
	/// viewLerp runs from 1 down to 0 at viewSpeed per second, so with viewSpeed 1 a view switch
	/// blends over about one second.
	/// </summary>
	private ViewPoint lastViewPoint;
	public ViewPoint currentViewPoint;
    private Vector3 viewOffset;
    private Vector3 shakeEuler = new Vector3(0f, 0f, 0f);
    private float viewLerp;
    private float viewSpeed = 1f;

    private bool _nitro;
    private float _nitro_anim;

    public void Setup(RaceResource res, WMCar car) {
        mainCamera.farClipPlane = res.cameraFarClipping;

        // Unity reads one cull distance per layer (32 entries), and a zero entry falls back to
        // farClipPlane, so unlisted layers are culled only at the far clip.
        float[] distances = new float[32];
        distances[CAR_STATIC_LAYER] = 150f;
        distances[CAR_PARTICLE_LAYER] = 150f;
        distances[AI_CAR_LAYER] = 100f;
        distances[TRAFFIC_STATIC_LAYER] = 80f;
        distances[TRAFFIC_SKINED_LAYER] = 100f;
        distances[TRAFFIC_PARTICLE_LAYER] = 100f;
        distances[SCENE_STATIC_LAYER] = 200f;

        mainCamera.layerCullDistances = distances;
        
        itemTransform = mainCamera.transform;
        this.car = car;
        // The camera follows the body's first child, so the body must have at least one child.
        this.carBodyTransform = car.bodyTransform.GetChild(0);
        this._transform = transform;

		// Setup always starts in third-person view before Reset positions the camera.
		currentViewPoint = thirdViewPoint;
		Reset ();
    }

    public void SetView(bool isThirdView, bool effect) {
        ViewPoint viewPoint;
        if (isThirdView) {
            viewPoint = thirdViewPoint;
        } else {
            viewPoint = ownerViewPoint;
        }
        SetNewViewPoint(viewPoint, effect);
    }

    public void SwitchView() {
        SetView(!isThirdView, true);
    }

    private void SetNewViewPoint(ViewPoint p, bool effect) {
        // A request is ignored while an earlier blend is still running or when p is already
        // current. With effect false, viewLerp stays 0 and LateUpdate jumps straight to the new
        // point.
        if (currentViewPoint != p && viewLerp <= 0f) {
            lastViewPoint = currentViewPoint;
            currentViewPoint = p;
            // Because current.position - viewOffset * viewLerp equals the last point at viewLerp 1
            // and the new point at 0, the look-at point slides between the two.
            viewOffset = currentViewPoint.position - lastViewPoint.position;
            viewLerp = ((!effect) ? 0 : 1);
        }
    }

    public bool isThirdView {
        get {
            return currentViewPoint == thirdViewPoint;
        }
    }
	
	public void Reset()
	{
        // Snapping both vectors to the body's forward removes any leftover lag, for example after
        // an observer sequence.
        smoothDir = idealDir = carBodyTransform.forward;
		
		viewLerp = 0f;
        lastViewPoint = null;
		
		// Running LateUpdate here places the camera at once. The nitro state is cleared
		// afterwards, so a nitro that is still active starts its widening again on the next frame.
		LateUpdate ();
		mainCamera.fieldOfView = fieldOfViewMin;
        _nitro = false;
        _nitro_anim = 0f;
	}
	
	public void FixedUpdate() {
        Vector3 forward = carBodyTransform.forward;

        if (car.driftState) {
            if (car.driftTime <= 0.1f) {
                // Early in a drift the rate ramps from velocityDamping toward 60. Lerp clamps at
                // 1, so it reaches 60 once driftTime is about 0.083 s. After 0.1 s the direction
                // locks to forward and LateUpdate switches to orbit mode.
                float speed = Mathf.Lerp(currentViewPoint.velocityDamping, 60f, car.driftTime * 12f);
                smoothDir = Vector3.Lerp(idealDir, forward, speed * Time.deltaTime);
            } else {
                smoothDir = forward;
            }
        } else {
            // Example: velocityDamping 5 with a 0.02 s step moves 10% of the way toward the body's
            // forward each physics step.
            smoothDir = Vector3.Lerp(idealDir, forward, currentViewPoint.velocityDamping * Time.deltaTime);
        }
		
        idealDir = smoothDir;
    }

    private void LateUpdate() {
        float distance;
        float height;

        if (viewLerp > 0f) {
            // viewLerp may end slightly below zero, and every check treats that as finished.
            viewLerp -= Time.deltaTime * viewSpeed;
        }

        if (_nitro != car.carNitro) {
            // On a nitro edge the timer starts at 0.5 s for widening or 1 s for narrowing,
            // matching the duration passed to each easing call.
            _nitro_anim = (car.carNitro ? 0.5f : 1f);
            _nitro = car.carNitro;
        }

        if (_nitro_anim > 0f) {
            if (_nitro) {
                float fov = Easing.OutCubic(0.5f - _nitro_anim, fieldOfViewMin, fieldOfViewMax - fieldOfViewMin, 0.5f);
                // The widening branch only raises the field of view and the narrowing branch only
                // lowers it, so neither fights a value already past the eased one.
                if (fov > mainCamera.fieldOfView) {
                    mainCamera.fieldOfView = fov;
                }
            } else {
                float fov = Easing.OutCubic(1f - _nitro_anim, fieldOfViewMax, fieldOfViewMin - fieldOfViewMax, 1f);
                if (fov < mainCamera.fieldOfView) {
                    mainCamera.fieldOfView = fov;
                }
            }
            _nitro_anim -= Time.deltaTime;
        }

        // Roll follows the negated steering above 10 km/h and resets to zero at low speed. Brake
        // pitch ramps at 4 degrees per second up to about 3 and back down, overshooting by at most
        // one frame's step.
        if (car.carSpeedKM > 10f) {
            shakeEuler.z = Mathf.Lerp(shakeEuler.z, -car.carSteer, Time.deltaTime * 10f);
        } else {
            shakeEuler.z = 0f;
        }
        if (car.carBrake) {
            if (shakeEuler.x < 3f) {
                shakeEuler.x += Time.deltaTime * 4f;
            }
        } else {
            if (shakeEuler.x > 0f) {
                shakeEuler.x -= Time.deltaTime * 4f;
            }
        }
        itemTransform.localEulerAngles = shakeEuler;

        if (viewLerp > 0f && lastViewPoint != null) {
            // viewLerp weights the last view point. For example, at 0.25 the distance is 75%
            // current and 25% last.
            distance = Mathf.Lerp(currentViewPoint.distance, lastViewPoint.distance, viewLerp);
            height = Mathf.Lerp(currentViewPoint.height, lastViewPoint.height, viewLerp);

            currentPosition = carBodyTransform.TransformPoint(currentViewPoint.position - viewOffset * viewLerp);
        } else {
            distance = currentViewPoint.distance;
            height = currentViewPoint.height;

            currentPosition = carBodyTransform.TransformPoint(currentViewPoint.position);
        }

        //drift view
        if (car.driftState && car.driftTime > 0.1f) {
            // The velocity passed by ref starts at zero every frame, so SmoothDampAngle eases from
            // rest each time. smoothTime shrinks from 0.05 to 0.01 as driftStopTime rises to 0.2
            // s.
            float dt = 0f;
            float driftAngle = car.BodyRotationAngle;
            float smoothTime = 0.05f;

            if (car.driftStopTime > 0f) {
                smoothTime = Mathf.Lerp(0.05f, 0.01f, car.driftStopTime * 5f);
            }

            currentEulerAngles.y = Mathf.SmoothDampAngle(currentEulerAngles.y, driftAngle, ref dt, smoothTime);

            float dis = currentEulerAngles.y / RaceConst.MAX_ROTATION_ANGLE_DRIFT;
            // The camera pulls in by half the squared ratio. At an angle equal to
            // MAX_ROTATION_ANGLE_DRIFT it comes 0.5 units closer.
            distance -= dis * dis * 0.5f;

            Vector3 orbitPosition = currentPosition - carBodyTransform.forward * distance + carBodyTransform.up * height;
            // The orbit point turns around the look-at point by a fifth of the eased drift angle.
            desiredPosition = RaceUtils.RotatePointAroundPivot(orbitPosition, currentPosition, currentEulerAngles * 0.2f);
        } else {
            desiredPosition = currentPosition - smoothDir * distance + carBodyTransform.up * height;
        }

        _transform.position = desiredPosition;
        _transform.LookAt(currentPosition);
    }

    public void OnHeroNitroFired(bool value) {

    }

    public void StartCountDownCarObserver() {
        // Disabling the component stops LateUpdate and FixedUpdate from moving the camera while
        // the observer path plays once. At the end of the path, CarObserver calls StopCarObserver.
        enabled = false;
        mainCamera.fieldOfView = 50f;

        carObserver.Play(carObserver.countdownPaths, false);
    }

    public void StartFinishedCarObserver() {
        // This sequence loops and keeps control until StopCarObserver is called.
        enabled = false;

        carObserver.Play(carObserver.finishedPaths, true);
    }

    public void StopCarObserver() {
        carObserver.Stop();
        // Reset runs before re-enabling, so the first following frame starts from a snapped
        // direction and a minimum field of view.
        Reset();
        enabled = true;
    }
}
