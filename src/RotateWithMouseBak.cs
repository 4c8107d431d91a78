/*
 * Turns this object about the world up axis with one-finger or mouse drags in the middle band of
 * the screen, and tilts carCamera within limits on its rotation's quaternion x. A spin left after
 * a drag decays frame by frame. Two-finger pinches keep carCamera's field of view between 20 and
 * 25. Update runs all of this only while isEnabled is true and no object tagged ViewUpgrade
 * exists.
 */
using UnityEngine;


public class RotateWithMouseBak : MonoBehaviour
{
    //XViewAngle是Y方向的旋转角度，即车辆上下位置
    private float viewAngle = 0f;
    private float XViewAngle = 0.0f;
    private float speed = 1.6f;
    private float yspeed = 5;
    private float touchSensitivity = 0.1f;
    /// <summary>
    /// These are the previous and current phases of the single touch, used to boost the spin when a
    /// drag pauses.
    /// </summary>
    private TouchPhase[] lastTouchPhases = new TouchPhase[2];
    private float unit;
    private float lastmouseangle;

    private float open1Pos;
    private float open2Pos;
    private float scaleUnit;
    private float FieldOfViewMin = 20;
    private float FieldOfViewMax = 25;
    public Camera carCamera;

    public bool isEnabled = true;


    /// <summary>
    /// These limits are compared with carCamera.transform.rotation.x, a quaternion component rather
    /// than an angle.
    /// </summary>
    private float limitBottomXAngle = 0.05f;
    private float limitTopXAngle = 0.5f;
    // Use this for initialization
    void Start()
    {
        open1Pos = (1.0f / 9) * Screen.height;
        open2Pos = (8.0f / 9) * Screen.height;
    }
    void UpdateTouchInCalibration()
    {
        float touchY = 0f;
        if (Input.touchCount < 2)
        {
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    lastTouchPhases[0] = lastTouchPhases[1];
                    lastTouchPhases[1] = Input.GetTouch(0).phase;

                    touchY = Input.GetTouch(0).position.y;
                    if (touchY >= open1Pos && touchY <= open2Pos)
                    {
                        viewAngle = -Input.GetAxis("Mouse X") * speed;

                        XViewAngle = Input.GetAxis("Mouse Y") * yspeed;

                        CarRotatePositionByLocalRotio();
                        return;
                    }
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    lastTouchPhases[0] = lastTouchPhases[1];
                    lastTouchPhases[1] = Input.GetTouch(0).phase;
                }
                else
                {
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

                        CarRotatePositionByLocalRotio();
                        return;
                    }

                }
                else
                {

                }
            }

            // A drag that pauses multiplies the spin by ten once. On the next stationary frame,
            // Stationary fills both slots, so the boost does not repeat.
            if (lastTouchPhases[0] == TouchPhase.Moved && lastTouchPhases[1] == TouchPhase.Stationary)
            {
                viewAngle *= 10;
            }
            // The spin runs with one touch or none and is clamped to 5 either way.
            if (viewAngle != 0)
            {
                if (viewAngle > 5) viewAngle = 5;
                if (viewAngle < -5) viewAngle = -5;
                float tempAngle = viewAngle;

                // Truncates to an int, so spins under 0.5 degrees give decayScale 0 and stop at once.
                // For example, a spin of 3 gives decayScale 6 and shrinks by 0.42 each frame.
                int decayScale = (int)Mathf.Abs((viewAngle / touchSensitivity) / 5);
                if (viewAngle > 0)
                {
                    viewAngle -= 0.07f * decayScale;
                }
                else
                {
                    viewAngle += 0.07f * decayScale;
                }
                if (tempAngle * viewAngle > 0 && decayScale > 0)
                {

                    // This rotates this object, not the camera.
                    this.transform.Rotate(0, viewAngle, 0, Space.World);
                }
                else
                {
                    viewAngle = 0;
                }
            }
            // Clears the stored pinch distance so the next pinch starts fresh.
            lastTouchMouseDistance = -1;
        }
        else
        {
            // The pinch uses the same distance ratio as the operator view, but with fixed bounds
            // of 20 and 25 and only carCamera.
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                Vector2 leftFingerPosition = Input.GetTouch(0).position;
                Vector2 rightFingerPosition = Input.GetTouch(1).position;

                float currentMouseDistance = Vector2.Distance(leftFingerPosition, rightFingerPosition);

                if (lastTouchMouseDistance > 0)
                {
                    // 计算滑动比(变小是放大，变大是缩小)
                    float ratio = lastTouchMouseDistance / currentMouseDistance;
                    if (carCamera.GetComponent<Camera>().fieldOfView * ratio < FieldOfViewMin)
                    {
                        ratio = FieldOfViewMin / carCamera.GetComponent<Camera>().fieldOfView;
                    }
                    else if (carCamera.GetComponent<Camera>().fieldOfView * ratio > FieldOfViewMax)
                    {
                        ratio = FieldOfViewMax / carCamera.GetComponent<Camera>().fieldOfView;
                    }
                    carCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView * ratio;
                }
                lastTouchMouseDistance = currentMouseDistance;
            }
            else
            {

            }
        }
    }
    void UpdateActive()
    {
        GameObject maskObj = GameObject.FindGameObjectWithTag("ViewUpgrade");
        // The tag is looked up every frame.
        if (null == maskObj && isEnabled)
        {
            UpdateTouchInCalibration();
        }

    }
    void Update()
    {
        UpdateActive();
    }

    private void CarRotatePositionByLocalRotio()
    {
        this.transform.Rotate(0, viewAngle, 0, Space.World);

        // The camera tilts only for vertical steps larger than 1.
        if (UnityEngine.Mathf.Abs(XViewAngle) > 1)
        {
            float preXAngle = carCamera.transform.rotation.x;
            // The planned x is preXAngle - XViewAngle / 100, and the step is clamped to land on a
            // limit. At preXAngle 0.1 with XViewAngle 10, the planned 0.0 falls below 0.05, so
            // XViewAngle becomes 5.
            if (preXAngle - XViewAngle / 100 < limitBottomXAngle)
            {
                XViewAngle = (preXAngle - limitBottomXAngle) * 100;
            }
            else if (preXAngle - XViewAngle / 100 > limitTopXAngle)
            {
                XViewAngle = (preXAngle - limitTopXAngle) * 100;
            }
            // A pitch of a radians moves rotation.x by about a / 2, so the step XViewAngle / 100 is
            // turned as XViewAngle / 50 radians about the camera's own x axis.
            carCamera.transform.Rotate(-XViewAngle / 50 * Mathf.Rad2Deg, 0, 0);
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
    private float lastTouchMouseDistance = -1;


}
