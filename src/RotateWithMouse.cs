/*
 * Orbits, tilts and zooms carCamera around this object, and copies carCamera's field of view to
 * lightCamera after each change. Update runs one mode per frame. In the operator view, drags in
 * the middle band of the screen orbit and tilt the camera, a release leaves a spin that decays,
 * and two-finger pinches scale the field of view within limits. In the background view with no
 * input, the camera drifts at random orbit, zoom or pan rates; after about ten seconds, timed
 * Invoke calls cut to a new random shot and roll new rates. FixedUpdate eases the field of view
 * toward a target set through resetFieldOfView. The Show methods and Enabled set the mode flags,
 * and Disabled stops Update's work.
 */
using UnityEngine;


public class RotateWithMouse : MonoBehaviour
{

    #region 变量

    /// <summary>
    /// This is the horizontal orbit step in degrees per frame. While no finger is down, a leftover
    /// nonzero value acts as a spin that Touch4Adjust decays.
    /// </summary>
    private float viewAngle = 0f;
	private float XViewAngle = 0.0f;//X轴的旋转角度，即车辆上下位置
    private float speed = 1f;
	private float yspeed = 5;
    private float touchSensitivity = 0.1f;
    /// <summary>
    /// These are the previous and current phases of the single touch. A non-Ended phase followed by
    /// Ended marks a release that boosts the spin.
    /// </summary>
    private TouchPhase[] lastTouchPhases = new TouchPhase[2];
    private float unit;

    private float lastmouseangle;

    /// <summary>
    /// Drags rotate only when their y lies between one ninth and eight ninths of the screen height.
    /// On a 900-pixel screen, that is y from 100 to 800.
    /// </summary>
    private float open1Pos;
    private float open2Pos;
    private float scaleUnit;

    public Camera carCamera;
    public Camera lightCamera;

    /// <summary>
    /// These are the allowed camera elevations in degrees above the pivot, as measured with Asin.
    /// ResetAngleRange replaces them.
    /// </summary>
    private float cameraLimitBottomEu = 7;
    private float cameraLimitTopEu = 45;

    /// <summary>
    /// These bounds apply to pinch zoom, zoom drift, random shots, ShowMaxView and ShowMiddleView.
    /// </summary>
    private float limitBottomfieldOfView = 16;
    private float limitTopfieldOfView = 25;

    #endregion

    #region MonoBehaviour回调
    void Start()
    {
        open1Pos = (1.0f / 9) * Screen.height;
        open2Pos = (8.0f / 9) * Screen.height;
        // Both zoom limits are divided by Constant.vpScreenRatio once here. Values passed to
        // ResetFieldOfViewRange are divided the same way.
        limitBottomfieldOfView = limitBottomfieldOfView / Constant.vpScreenRatio;
        limitTopfieldOfView = limitTopfieldOfView / Constant.vpScreenRatio;
    }

    void Update()
    {
        // The upgrade view matches neither branch, so it leaves the camera still.
        if (isActive)
        {
            if (isShowOperatorView)
            {
                Touch4Adjust();
            }
            else if (isShowBackgroundView)
            {
                AutoRotate4Background();
            }
        }
    }

    void FixedUpdate()
    {
        // The animation runs only while a target is pending. The resetFieldOfView setter stores
        // that target together with the start value and the distance.
        if (resetFieldOfView4Animation.HasValue)
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed step. With the default 0.02 s step,
            // the 0.2 s resetTime ends after about ten steps.
            resetStartTime += Time.deltaTime;
            if (resetStartTime < resetTime)
            {
                // The arguments are elapsed time, start value, total change and duration, in that
                // order.
                float d = Easing.ExpoEaseIn(resetStartTime, resetFieldOfViewInitValue.Value, resetFieldOfViewDistanceValue, resetTime);
                Debug.Log("d is :" + d);
                carCamera.GetComponent<Camera>().fieldOfView = d;
                lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
            }
            else
            {
                // When time is up, the exact target is set so the animation ends on it. Clearing
                // the nullable fields then stops further steps.
                carCamera.GetComponent<Camera>().fieldOfView = resetFieldOfView4Animation.Value;
                lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
                resetStartTime = 0;
                resetFieldOfView4Animation = null;
                resetFieldOfViewInitValue = null;
            }
        }
    }
    #endregion


    #region 界面事件处理
    /// <summary>
    /// With fewer than two touches, a moving single touch or a held left mouse button inside the
    /// band rotates through AngleChange2OX and returns early. Otherwise the code falls through to
    /// the release boost and the decay of the leftover spin. With two or more touches it
    /// pinch-zooms instead.
    /// </summary>
    void Touch4Adjust()
    {
        float touchY = 0f;
        if (Input.touchCount < 2)
        {
            // Clearing the stored distance makes the next pinch start fresh, rather than compare
            // against a distance left from an earlier gesture.
            lastTouchMouseDistance = -1;
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    lastTouchPhases[0] = lastTouchPhases[1];
                    lastTouchPhases[1] = Input.GetTouch(0).phase;

                    touchY = Input.GetTouch(0).position.y;
                    // A drag outside the band does not rotate directly and falls through to the
                    // spin code below.
                    if (touchY >= open1Pos && touchY <= open2Pos)
                    {
                        viewAngle = -Input.GetAxis("Mouse X") * speed;
                        XViewAngle = Input.GetAxis("Mouse Y") * yspeed;
                        AngleChange2OX();
                        return;
                    }
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    lastTouchPhases[0] = lastTouchPhases[1];
                    lastTouchPhases[1] = Input.GetTouch(0).phase;
                }
                else
                {
                    // Any other phase (Began, Canceled) resets the history to Began.
                    lastTouchPhases[0] = TouchPhase.Began;
                    lastTouchPhases[1] = TouchPhase.Began;
                }
            }
            else
            {
                if (Input.GetMouseButton(0))
                {
                    touchY = Input.mousePosition.y;
                    if (touchY >= open1Pos && touchY <= open2Pos)
                    {
                        viewAngle = -Input.GetAxis("Mouse X") * speed;
                        XViewAngle = Input.GetAxis("Mouse Y") * yspeed;
                        AngleChange2OX();
                        return;
                    }
                }
                else
                {

                }
            }

            // On the frame a touch ends, the last drag step is multiplied by ten, so a step of 1.5
            // becomes 15, which is then clamped to 20. Setting the current phase back to Began
            // keeps this to one boost per release.
            if (lastTouchPhases[0] != TouchPhase.Ended && lastTouchPhases[1] == TouchPhase.Ended)
            {
                viewAngle *= 10;
                lastTouchPhases[1] = TouchPhase.Began;
            }
            // Decay runs only with no fingers down. With touchSensitivity 0.1, decayScale equals
            // the absolute value of viewAngle, so each frame removes 7% of the spin, or 3% below 1
            // degree. For example, a spin of 15 becomes 13.95.
            if (Input.touchCount == 0 && viewAngle != 0)
            {
                if (viewAngle > 20) viewAngle = 20;
                if (viewAngle < -20) viewAngle = -20;
                float tempAngle = viewAngle;

                float decayScale = Mathf.Abs((viewAngle / touchSensitivity) / 10f);

                float decayRate = 0.07f;
                if (Mathf.Abs(viewAngle) < 1)
                {
                    decayRate = 0.03f;
                }

                if (viewAngle > 0)
                {
                    viewAngle -= decayRate * decayScale;
                }
                else
                {
                    viewAngle += decayRate * decayScale;
                }
                // Tiny values snap to zero so the spin ends instead of shrinking forever.
                if (Mathf.Abs(viewAngle) < 0.01f)
                {
                    viewAngle = 0;
                }
                // The camera rotates only while the sign has not flipped and decayScale is
                // positive; otherwise the spin is cleared.
                if (tempAngle * viewAngle > 0 && decayScale > 0)
                {
                    carCamera.transform.RotateAround(transform.position, Vector3.up, -viewAngle);
                }
                else
                {
                    viewAngle = 0;
                }
            }
        }
        else
        {
            // The ratio is the previous finger distance over the current one. Spreading from 100
            // to 125 px gives 0.8, so a field of view of 20 becomes 16. If the bottom limit were
            // 18, the ratio would be clamped to 0.9 so the result lands exactly on 18.
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                Vector2 leftFingerPosition = Input.GetTouch(0).position;
                Vector2 rightFingerPosition = Input.GetTouch(1).position;

                float currentMouseDistance = Vector2.Distance(leftFingerPosition, rightFingerPosition);

                // A value of -1 marks the first frame of a pinch, which only records the distance.
                if (lastTouchMouseDistance > 0)
                {
                    // 计算滑动比(变小是放大，变大是缩小)
                    float ratio = lastTouchMouseDistance / currentMouseDistance;
                    if (carCamera.GetComponent<Camera>().fieldOfView * ratio < limitBottomfieldOfView)
                    {
                        ratio = limitBottomfieldOfView / carCamera.GetComponent<Camera>().fieldOfView;
                    }
                    else if (carCamera.GetComponent<Camera>().fieldOfView * ratio > limitTopfieldOfView)
                    {
                        ratio = limitTopfieldOfView / carCamera.GetComponent<Camera>().fieldOfView;
                    }
                    carCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView * ratio;
                    lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
                }
                lastTouchMouseDistance = currentMouseDistance;
            }
            else
            {

            }
        }
    }

    /// <summary>
    /// Applies the horizontal orbit, then the vertical tilt kept between cameraLimitBottomEu and
    /// cameraLimitTopEu.
    /// </summary>
    void AngleChange2OX()
    {
        carCamera.transform.RotateAround(transform.position, Vector3.up, -viewAngle);

        // The camera tilts only for a vertical step over 2 or a near-zero horizontal step, so
        // mostly sideways drags do not also tilt.
        if (Mathf.Abs(XViewAngle) > 2 || Mathf.Abs(viewAngle) < 0.1f)
        {
            float lastXAngle = XViewAngle / 2;//取上下旋转角度的一半，为了惊醒调整，滑屏太慢会有异常

            // This is asin of the camera's world y over its distance to the pivot. It equals the
            // elevation when the pivot sits at height 0.
            float curXAngle = Mathf.Asin(carCamera.transform.position.y / Vector3.Distance(carCamera.transform.position, transform.position)) * Mathf.Rad2Deg;
            // The code takes the new elevation to be curXAngle - lastXAngle and shrinks the step
            // to land on a limit. For example, at elevation 10 with bottom limit 7, a step of 5
            // becomes 3.
            if ((curXAngle - lastXAngle) < cameraLimitBottomEu)
            {
                lastXAngle = curXAngle - cameraLimitBottomEu;
            }
            else if (curXAngle - lastXAngle > cameraLimitTopEu)
            {
                lastXAngle = curXAngle - cameraLimitTopEu;
            }
            // The tilt pivots 1.5 units above this object, while the orbit pivots at the object
            // itself.
            carCamera.transform.RotateAround(transform.position + Vector3.up * 1.5f, carCamera.transform.right, -lastXAngle);//carCamera.transform.right沿着摄像机的x方向的向量
        }
    }
    #endregion

    #region 显示相关
    float stopTimeCount = 0;
    bool isStopping = false;
    /// <summary>
    /// Stores the local position and local Euler angles that RandomBackgroundViewHalfInvoke
    /// restores before each random shot. Until this is called, both are zero vectors.
    /// </summary>
    public void InitBackgroundView(Vector3 pos, Vector3 angle)
    {
        initPos = pos;
        initAngle = angle;
    }
    bool isActive = true;
    /// <summary>
    /// Update stops handling input and drift, but the mode flags and FixedUpdate's field-of-view
    /// animation keep going.
    /// </summary>
    public void Disabled()
    {
        isActive = false;
    }
    /// <summary>
    /// Keeps the current mode, with the upgrade view taking priority. If no mode flag is set, it
    /// falls back to the operator view.
    /// </summary>
    public void Enabled()
    {
        isActive = true;
        if (isShowUpgradeView)
        {
            isShowOperatorView = false;
            isShowBackgroundView = false;
            isShowUpgradeView = true;
        }
        else if (isShowOperatorView)
        {
            isShowOperatorView = true;
            isShowBackgroundView = false;
            isShowUpgradeView = false;
        }
        else if (isShowBackgroundView)
        {
            isShowOperatorView = false;
            isShowBackgroundView = true;
            isShowUpgradeView = false;
        }
        else
        {
            isShowOperatorView = true;
            isShowBackgroundView = false;
            isShowUpgradeView = false;

        }
    }
    public float viewAngleVar
    {
        get
        {
            return viewAngle;
        }
        set
        {
            viewAngle = value;
        }
    }
    public bool isShowUpgradeViewVar
    {
        get
        {
            return isShowUpgradeView;
        }
        set
        {
            isShowUpgradeView = value;
        }
    }
    public bool isActiveVar
    {
        get
        {
            return isActive;
        }
    }
    /// <summary>
    /// Clears any leftover spin, so the decay code has nothing to apply.
    /// </summary>
    public void StopView()
    {
        viewAngle = 0;
    }
    /// <summary>
    /// 进入操作面界面
    /// </summary>
    public void ShowOperateView()
    {
        isActive = true;
        isShowOperatorView = true;
        isShowBackgroundView = false;
        isShowUpgradeView = false;
    }
    /// <summary>
    /// 进入背景界面
    /// </summary>
    public void ShowBackgroundView(Constant.FloatIntDelegate floatIntDelegate)
    {
        // RandomBackgroundView calls this delegate with 0 and uses its result as the transition
        // time in seconds.
        randomBackgroundViewfloatIntDelegate = floatIntDelegate;

        isActive = true;
        isShowOperatorView = false;
        isShowBackgroundView = true;
        isShowUpgradeView = false;
        stopTimeCount = 0;



        // The first drift rates are chosen right away, without the repositioning that
        // RandomBackgroundViewHalfInvoke does.
        Invoke("RandomBackgroundViewInvoke", 0);
    }
    /// <summary>
    /// 进入变异面试图
    /// </summary>

    public void ShowUpgradeView()
    {
        isActive = true;
        isShowOperatorView = false;
        isShowBackgroundView = false;
        isShowUpgradeView = true;
    }
    /// <summary>
    /// The first argument sets the lower field-of-view limit and the second the upper one. Both are
    /// divided by Constant.vpScreenRatio.
    /// </summary>
    public void ResetFieldOfViewRange(float bottomValue, float topValue)
    {
        limitBottomfieldOfView = bottomValue / Constant.vpScreenRatio;
        limitTopfieldOfView = topValue / Constant.vpScreenRatio;
    }
    /// <summary>
    /// These elevation limits in degrees are used by manual tilt and background drift. Unlike the
    /// field-of-view limits, they are not divided by vpScreenRatio.
    /// </summary>
    public void ResetAngleRange(float bottomValue, float topValue)
    {
        cameraLimitBottomEu = bottomValue;
        cameraLimitTopEu = topValue;
    }
    /// <summary>
    /// A value of -1 means no previous pinch distance.
    /// </summary>
    float lastTouchMouseDistance = -1;
    Constant.FloatIntDelegate randomBackgroundViewfloatIntDelegate;
    /// <summary>
    /// With no touch and no mouse button held, the camera drifts unless a transition has paused it.
    /// One touch or a mouse press hands control to Touch4Adjust. Two or more touches do nothing
    /// here.
    /// </summary>
    void AutoRotate4Background()
    {
        if (Input.touchCount == 0 && !Input.GetMouseButton(0))
        {
            if (!isStopping)
            {
                if (isRotatePutoff)
                {
                    // All-zero rates would freeze the camera, so an orbit at rate 1 is forced.
                    if (xAngle == 0 && yAngle == 0 && zoomAngle == 0)
                    {
                        xAngle = 1;
                    }
                    // The orbit speed is 2 * xAngle degrees per second, and the zoom speed is
                    // zoomAngle degrees per second.
                    carCamera.transform.RotateAround(transform.position, Vector3.up, Time.deltaTime * 2 * xAngle);
                    carCamera.GetComponent<Camera>().fieldOfView += Time.deltaTime * zoomAngle;
                    // At a limit, zoom drift stops rather than reversing. The value may pass the
                    // limit by one frame's step.
                    if (carCamera.GetComponent<Camera>().fieldOfView <= limitBottomfieldOfView)
                    {
                        zoomAngle = 0;
                    }
                    else if (carCamera.GetComponent<Camera>().fieldOfView >= limitTopfieldOfView)
                    {
                        zoomAngle = 0;
                    }
                    lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;

                    // The elevation is measured before this frame's tilt, so the bounce takes
                    // effect a frame late. Tilt turns toward higher elevation at the bottom limit
                    // and toward lower elevation at the top limit.
                    float curXAngle = Mathf.Asin(carCamera.transform.position.y / Vector3.Distance(carCamera.transform.position, transform.position)) * Mathf.Rad2Deg;
                    carCamera.transform.RotateAround(transform.position + Vector3.up * 1.5f, carCamera.transform.right, Time.deltaTime * 2 * yAngle);
                    if (curXAngle <= cameraLimitBottomEu)
                    {
                        yAngle = Mathf.Abs(yAngle);
                    }
                    else if (curXAngle >= cameraLimitTopEu)
                    {
                        yAngle = -Mathf.Abs(yAngle);
                    }
                }
                else
                {
                    // All-zero pan rates would freeze the camera, so a sideways pan is forced.
                    if (moveXValue == 0 && moveYValue == 0)
                    {
                        moveXValue = 1;
                    }
                    // Lerp from a toward a + offset with t = deltaTime moves by offset *
                    // deltaTime. That comes to about 0.08 * moveXValue units per second sideways
                    // and 0.04 * moveYValue upward.
                    carCamera.transform.localPosition = Vector3.Lerp(carCamera.transform.localPosition, carCamera.transform.localPosition + new Vector3(0.08f * moveXValue, 0.04f * moveYValue, 0), Time.deltaTime);
                }
                // Counts drift time while not paused, and starts a transition once it passes ten
                // seconds.
                stopTimeCount += Time.deltaTime;
                if (stopTimeCount > randomChangeViewValue)
                {
                    stopTimeCount = 0;
                    RandomBackgroundView();
                }
            }
        }
        else if (Input.touchCount < 2)
        {
            Touch4Adjust();
        }
    }
    /// <summary>
    /// Uses the transition time from the delegate, or 1 s without one. Halfway through, the camera
    /// jumps to a random shot; at the end, new rates are rolled. With a delegate returning 2, these
    /// happen at 1 s and 2 s. Only with a delegate does isStopping pause drift in between.
    /// </summary>
    void RandomBackgroundView()
    {
        stopTimeCount = 0;
        float time = 1;
        if (randomBackgroundViewfloatIntDelegate != null)
        {
            time = randomBackgroundViewfloatIntDelegate(0);
            isStopping = true;
        }
        Invoke("RandomBackgroundViewHalfInvoke", time / 2);
        Invoke("RandomBackgroundViewInvoke", time);
    }
    protected void RandomBackgroundViewInvoke()
    {
        isStopping = false;
        // Random.Range(int, int) leaves out the upper bound, so 1..5 gives about a 3 in 5 chance
        // of orbit drift. Each rate is -1, 0 or 1 times vpScreenRatio.
        int roll = Random.Range(1, 6);
        if (roll <= 3)
        {
            isRotatePutoff = true;
            xAngle = Random.Range(-1, 2) * Constant.vpScreenRatio;
            yAngle = Random.Range(-1, 2) * Constant.vpScreenRatio;
            zoomAngle = Random.Range(-1, 2) * Constant.vpScreenRatio;
        }
        else
        {
            isRotatePutoff = false;
            moveXValue = Random.Range(-1, 2) * Constant.vpScreenRatio;
            moveYValue = Random.Range(-1, 2) * Constant.vpScreenRatio;
        }
        // Destroys the object found with the ItemMask tag, if there is one.
        GameObject maskObj = GameObject.FindGameObjectWithTag("ItemMask");
        if (null != maskObj)
        {
            Destroy(maskObj);
        }
    }
    /// <summary>
    /// Restores the stored base pose, then either orbits to a random heading from 0 to 360 degrees
    /// or tilts by 13 to 37 degrees, never both. It then picks a random field of view within the
    /// current limits.
    /// </summary>
    protected void RandomBackgroundViewHalfInvoke()
    {
        carCamera.transform.localPosition = initPos;
        carCamera.transform.localEulerAngles = initAngle;
        int direct = Random.Range(0, 2);
        if (direct == 0)
        {
            carCamera.transform.RotateAround(transform.position, Vector3.up, Random.Range(0F, 360F));
        }
        else
        {
            carCamera.transform.RotateAround(transform.position + Vector3.up * 1.5f, carCamera.transform.right, Random.Range(13F, 37F));

        }
        carCamera.GetComponent<Camera>().fieldOfView = Random.Range(limitBottomfieldOfView, limitTopfieldOfView);
        lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
    }
    float resetStartTime;
    float? resetFieldOfView4Animation;
    float? resetFieldOfViewInitValue;
    float resetFieldOfViewDistanceValue;
    float resetTime = 0.2f;
    /// <summary>
    /// Write-only. It records the current field of view as the start and the target minus the start
    /// as the distance, which starts FixedUpdate's animation. Going from 25 to 16 gives a distance
    /// of -9.
    /// </summary>
    public float? resetFieldOfView
    {
        set
        {
            resetFieldOfView4Animation = value;
            resetFieldOfViewInitValue = carCamera.GetComponent<Camera>().fieldOfView;
            resetFieldOfViewDistanceValue = resetFieldOfView4Animation.Value - resetFieldOfViewInitValue.Value;
        }
    }
    /// <summary>
    /// Animates to the bottom limit, the narrowest field of view.
    /// </summary>
    public void ShowMaxView()
    {
        resetFieldOfView = limitBottomfieldOfView;
    }
    public void ShowMiddleView()
    {
        // Animates to the midpoint; limits of 16 and 25 give 20.5.
        resetFieldOfView = (limitBottomfieldOfView + limitTopfieldOfView) / 2;
    }
    /// <summary>
    /// These are per-second drift rates for orbit, tilt, zoom and pan, rolled by
    /// RandomBackgroundViewInvoke.
    /// </summary>
    private float xAngle, yAngle, zoomAngle;
    private float moveXValue, moveYValue;
    /// <summary>
    /// True selects orbit, tilt and zoom drift; false selects pan drift.
    /// </summary>
    private bool isRotatePutoff = true;
    /// <summary>
    /// Exactly one of these flags is set by each Show method and by Enabled.
    /// </summary>
    private bool isShowOperatorView = false;
    private bool isShowBackgroundView = false;
    private bool isShowUpgradeView = false;
    const float randomChangeViewValue = 10;// 10秒切换背景视图
    private Vector3 initPos;
    private Vector3 initAngle;
    #endregion
}
