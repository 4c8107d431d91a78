/*
 * Drives the car showroom: each frame it aims this transform at the point (x, y, z) and advances a
 * 0.5 s camera tween. It also swaps the displayed car model and moves the upgrade camera, the
 * background camera and the Screenshot object between preset poses. ViewUpgrade and ViewNormal
 * share the saved start values and delta fields: ViewUpgrade records the current pose before
 * moving away, and ViewNormal tweens back to that record. Both start the tween by setting duration
 * and elapsed, which UpdateCarView consumes. Whenever this class changes the upgrade camera's
 * field of view, it copies the value to the background camera so the two zoom together.
 */
using UnityEngine;

public class CarShowWidget : AbstractWidget
{

    public float speed = 5f;
    private float minValue = 10f;
    private float maxValue = 25f;
    public float x;
    public float y = 1f;
    public float z;
    //展示车对象
    public GameObject CarShowModel;
    //转动脚本
    public RotateWithMouse Rotate;
    //车对象
    public GameObject ViewHolderCar;

    public GameObject ViewSyner;

    public GameObject Screenshot;

    public GameObject backgroundCameraObj;

    public GameObject upgradeCameraObj;

    /// <summary>
    /// The background and operate presets hold identical position, angle and field-of-view values,
    /// so either reset method gives the same pose.
    /// </summary>
    private static Vector3 backgroundViewPosition = new Vector3(-1.7f, 1.4f, 4.6f);
    private static Vector3 backgroundViewAngles = new Vector3(5.5f, 165.6f, 5.4f);
    private static int backgroundViewFieldOfView = 55;

    private static Vector3 operateViewPosition = new Vector3(-1.7f, 1.4f, 4.6f);
    private static Vector3 operateViewAngles = new Vector3(5.5f, 165.6f, 5.4f);
    /// <summary>
    /// Static initializers run in textual order, so this must stay below operateViewPosition. Here
    /// the length is sqrt(2.89 + 1.96 + 21.16) = 5.1, giving about (-0.333, 0.275, 0.902).
    /// </summary>
    private static Vector3 operateViewDirection = Vector3.Normalize(operateViewPosition);
    private static int operateViewFieldOfView = 55;

    private static float stepValue = 10f;
    private static float rangeValue = 25f;
    private static float minAngle = -25f;
    private static float maxAngle = 25f;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
        // Start divides the inspector field of view by Constant.vpScreenRatio, so it must run only once
        // per instance or the view keeps narrowing.
        upgradeCameraObj.GetComponent<Camera>().fieldOfView /= Constant.vpScreenRatio;
        // The copy runs after the division so both cameras share the scaled value; with
        // vpScreenRatio 0.8 and an inspector value of 40, both end at 50.
        backgroundCameraObj.GetComponent<Camera>().fieldOfView = upgradeCameraObj.GetComponent<Camera>().fieldOfView;
    }

    //刷新，一帧刷新一次
    private void Update()
    {
        // The tween is applied before the LookAt in the same frame, so Rotate's eased angles and
        // this transform's aim are both current when the frame renders.
        UpdateCarView(); 
        CarShowLookingAt();
    }

    private void CarShowLookingAt()
    {
        // This runs every frame, so any rotation written to this transform elsewhere, such as
        // localEulerAngles in the Reset methods, is replaced on the next Update.
        this.transform.LookAt(new Vector3(x, y, z));
    }
    //改变展示的车辆
    public void ShowCar(PainCarInfo carInfo)
    {
        //灯光转动效果移除
        if (this.CarShowModel.GetComponent<CarLightRotation>())
            this.CarShowModel.GetComponent<CarLightRotation>().Hide();
        //生成新的car
        Transform modelTransform = this.CarShowModel.GetComponent<Transform>();
        //生成界面显示用车辆
        GameObject viewCar = CarFacotry.CreateViewCar(carInfo.SkinName, modelTransform.localPosition, modelTransform.localRotation);
        //灯光转动效果
        if (!viewCar.GetComponent<CarLightRotation>())
        {
            viewCar.AddComponent("CarLightRotation");
            // Start is called directly so the light effect is set up before this method returns.
            viewCar.GetComponent<CarLightRotation>().Start();
        }

        if (!viewCar.GetComponent<Rigidbody>())
        {
            viewCar.AddComponent("Rigidbody");
        }
        // A kinematic body with gravity off is not moved by physics, so the display car stays
        // where it was placed.
        viewCar.GetComponent<Rigidbody>().useGravity = false;
        viewCar.GetComponent<Rigidbody>().isKinematic = true;
        // The new car is put under the old model's parent so it takes the same place in the
        // hierarchy.
        viewCar.GetComponent<Transform>().parent = modelTransform.parent;

        // The new car's Shadow child is destroyed only while the holder car is active, and
        // ViewSyner is shown in exactly that case.
        if (ViewHolderCar.activeSelf)
        {
            Transform shadow = viewCar.transform.FindChild("Shadow");
            if (null != shadow)
            {
                Destroy(shadow.gameObject);
            }
        }
        ViewSyner.SetActive(ViewHolderCar.activeSelf);
        //为下次生成 去掉原先的
        Destroy(CarShowModel);
        // The old model's transform had to be read above, before this Destroy. From here on, every
        // method reaches the displayed car through this field.
        CarShowModel = viewCar;
    }
    /// <summary>
    /// Shows the light rotation effect of the displayed car, if the model has that component.
    /// </summary>
    protected void ShowCarInvoke()
    {
        if (this.CarShowModel.GetComponent<CarLightRotation>())
            this.CarShowModel.GetComponent<CarLightRotation>().Show();
    }

    /// <summary>
    /// While Rotate.isActiveVar is false, nothing changes and false is returned. Otherwise the
    /// current camera, Screenshot and Rotate pose is saved as the start values that ViewNormal
    /// later returns to. With cut true, the move is eased over 0.5 s by UpdateCarView. With cut
    /// false, everything jumps to the upgrade pose at once and Rotate is re-enabled with its view
    /// angle reset.
    /// </summary>
    public bool ViewUpgrade(bool cut)
    {
        if (Rotate.isActiveVar)
        {
            cameraStartPosition = upgradeCameraObj.transform.localPosition;
            cameraStartAngles = upgradeCameraObj.transform.localEulerAngles;
            cameraStartFieldOfView = upgradeCameraObj.GetComponent<Camera>().fieldOfView;
            screenshotStartPosition = Screenshot.transform.localPosition;
            screenshotStartAngles = Screenshot.transform.localEulerAngles;
            rotateStartAngles = Rotate.transform.localEulerAngles;

            Rotate.isShowUpgradeViewVar = true;

            if (cut)
            {
                // Camera angles are not tweened: they snap to the upgrade angles, and only
                // position, field of view and the other transforms ease.
                upgradeCameraObj.transform.localEulerAngles = new Vector3(6.856901f, 121.9393f, 358.2538f);

                // Each delta is target minus start, because UpdateCarView eases from start by
                // delta. With vpScreenRatio 1 and a start field of view of 55, fieldOfViewDelta is
                // 15 - 55 = -40, narrowing the view from 55 to 15.
                cameraPositionDelta = new Vector3(-8.379142f, 2.300615f, 8.12749f) - cameraStartPosition;
                // The target field of view is scaled by Constant.vpScreenRatio, matching Start.
                fieldOfViewDelta = (15 / Constant.vpScreenRatio) - cameraStartFieldOfView;
                screenshotPositionDelta = new Vector3(0, 0, 0) - screenshotStartPosition;
                screenshotAnglesDelta = new Vector3(0, 0, 0) - screenshotStartAngles;
                rotateAnglesDelta = new Vector3(0, 0, 0) - rotateStartAngles;

                // A positive duration is what makes UpdateCarView run the tween; resetting elapsed
                // makes it begin at the start values.
                duration = 0.5f;
                elapsed = 0;
            }
            else
            {
                upgradeCameraObj.transform.localEulerAngles = new Vector3(6.856901f, 121.9393f, 358.2538f);
                upgradeCameraObj.transform.localPosition = new Vector3(-8.379142f, 2.300615f, 8.12749f);
                upgradeCameraObj.GetComponent<Camera>().fieldOfView = 15 / Constant.vpScreenRatio;
                backgroundCameraObj.GetComponent<Camera>().fieldOfView = upgradeCameraObj.GetComponent<Camera>().fieldOfView;

                Screenshot.transform.localPosition = new Vector3(0, 0, 0);
                Screenshot.transform.localEulerAngles = new Vector3(0, 0, 0);
                Rotate.transform.localEulerAngles = new Vector3(0, 0, 0);

                Rotate.Enabled();
                Rotate.viewAngleVar = 0;

                Screenshot.SetActive(true);
            }
            CarShowModel.GetComponent<CarLightRotation>().ShowUpView();
        }
        return Rotate.isActiveVar;
    }

    /// <summary>
    /// Reverses ViewUpgrade. The deltas are computed from the current pose back to the saved start
    /// values, and only then are the start fields overwritten with the current pose. The tween
    /// therefore runs from here to the pose saved by ViewUpgrade; overwriting the starts first
    /// would make every delta zero.
    /// </summary>
    public bool ViewNormal()
    {
        if (Rotate.isActiveVar)
        {
            // As in ViewUpgrade, the camera angles snap back at once instead of easing.
            upgradeCameraObj.transform.localEulerAngles = cameraStartAngles;
            cameraPositionDelta = cameraStartPosition - upgradeCameraObj.transform.localPosition;
            fieldOfViewDelta = cameraStartFieldOfView - upgradeCameraObj.GetComponent<Camera>().fieldOfView;
            screenshotPositionDelta = screenshotStartPosition - Screenshot.transform.localPosition;
            screenshotAnglesDelta = screenshotStartAngles - Screenshot.transform.localEulerAngles;
            rotateAnglesDelta = rotateStartAngles - Rotate.transform.localEulerAngles;

            cameraStartPosition = upgradeCameraObj.transform.localPosition;
            cameraStartAngles = upgradeCameraObj.transform.localEulerAngles;
            cameraStartFieldOfView = upgradeCameraObj.GetComponent<Camera>().fieldOfView;
            screenshotStartPosition = Screenshot.transform.localPosition;
            screenshotStartAngles = Screenshot.transform.localEulerAngles;
            rotateStartAngles = Rotate.transform.localEulerAngles;

            duration = 0.5f;
            elapsed = 0;

            CarShowModel.GetComponent<CarLightRotation>().BackShowView();

            Rotate.isShowUpgradeViewVar = false;
        }
        return Rotate.isActiveVar;
    }

    //camera的插值
    private Vector3 cameraStartPosition;
    private Vector3 cameraStartAngles;
    private float cameraStartFieldOfView;
    private Vector3 screenshotStartPosition;
    private Vector3 screenshotStartAngles;
    private Vector3 rotateStartAngles;
    //camera插值量
    private Vector3 cameraPositionDelta;
    private float fieldOfViewDelta;
    private Vector3 screenshotPositionDelta;
    private Vector3 screenshotAnglesDelta;
    private Vector3 rotateAnglesDelta;

    /// <summary>
    /// A duration above zero marks a tween in progress; UpdateCarView sets both fields back to zero
    /// when it ends.
    /// </summary>
    private float duration = 0f;//持续时间
    private float elapsed = 0f;//正在进行的时间

    /// <summary>
    /// Each frame that a tween runs, the frame time is added to elapsed. Until elapsed reaches
    /// duration, each component of the camera position, field of view, Screenshot position and
    /// angles, and Rotate angles is set to Easing.OutCubic(elapsed, start, delta, duration). On the
    /// first frame at or past duration, Rotate is re-enabled and the timer is cleared.
    /// </summary>
    public void UpdateCarView()
    {
        if (duration > 0)
        {
            elapsed += Time.deltaTime;

            Debug.Log("duration2CarUpgrade is " + duration);
            Debug.Log("elapsed2CarUpgrade is " + elapsed);
            if (elapsed < duration)
            {
                // Rotate is disabled and its view angle zeroed on every tween frame, so its own
                // handling stays off while the angles are driven from here.
                Rotate.Disabled();
                Rotate.viewAngleVar = 0;

                Vector3 eased = new Vector3();
                {
                    float tween = elapsed;
                    eased.x = Easing.OutCubic(tween, cameraStartPosition.x, cameraPositionDelta.x, duration);
                    eased.y = Easing.OutCubic(tween, cameraStartPosition.y, cameraPositionDelta.y, duration);
                    eased.z = Easing.OutCubic(tween, cameraStartPosition.z, cameraPositionDelta.z, duration);

                    upgradeCameraObj.transform.localPosition = eased;
                    upgradeCameraObj.GetComponent<Camera>().fieldOfView = Easing.OutCubic(tween, cameraStartFieldOfView, fieldOfViewDelta, duration);
                    backgroundCameraObj.GetComponent<Camera>().fieldOfView = upgradeCameraObj.GetComponent<Camera>().fieldOfView;

                    eased.x = Easing.OutCubic(tween, screenshotStartPosition.x, screenshotPositionDelta.x, duration);
                    eased.y = Easing.OutCubic(tween, screenshotStartPosition.y, screenshotPositionDelta.y, duration);
                    eased.z = Easing.OutCubic(tween, screenshotStartPosition.z, screenshotPositionDelta.z, duration);

                    Screenshot.transform.localPosition = eased;

                    eased.x = Easing.OutCubic(tween, screenshotStartAngles.x, screenshotAnglesDelta.x, duration);
                    eased.y = Easing.OutCubic(tween, screenshotStartAngles.y, screenshotAnglesDelta.y, duration);
                    eased.z = Easing.OutCubic(tween, screenshotStartAngles.z, screenshotAnglesDelta.z, duration);

                    Screenshot.transform.localEulerAngles = eased;

                    eased.x = Easing.OutCubic(tween, rotateStartAngles.x, rotateAnglesDelta.x, duration);
                    eased.y = Easing.OutCubic(tween, rotateStartAngles.y, rotateAnglesDelta.y, duration);
                    eased.z = Easing.OutCubic(tween, rotateStartAngles.z, rotateAnglesDelta.z, duration);

                    Rotate.transform.localEulerAngles = eased;
                }
            }
            else
            {
                Rotate.Enabled();
                elapsed = 0;
                duration = 0;
            }
        }
    }
    /// <summary>
    /// Hide moves the Screenshot to y 100, out of view, and turns off the Rotate component; Show
    /// puts it back at the origin and turns Rotate on.
    /// </summary>
    public override void Hide()
    {
        OutView();
        Rotate.enabled = false;
    }
    public override void Show()
    {
        InView();
        Rotate.enabled = true;
    }
    public override void OutView()
    {
        Screenshot.transform.localPosition = new Vector3(0, 100, 0);
    }
    public override void InView()
    {
        Screenshot.transform.localPosition = new Vector3(0, 0, 0);
    }
    /// <summary>
    /// Unlike Hide, this leaves the Rotate component enabled and calls Rotate's own Disabled
    /// method.
    /// </summary>
    public override void Disabled()
    {
        Rotate.Disabled();
    }

    public override void Enabled()
    {
        Rotate.Enabled();
    }

    //舞台展示模式(shop年后类似)
    public void ResetCarView4BackgroundView()
    {
        // Sets this transform, gives Rotate the background pose, stops its current view and shows
        // the widget, then resets the holder car and field of view.
        this.transform.localPosition = operateViewPosition;
        this.transform.localEulerAngles = backgroundViewAngles;

        Rotate.InitBackgroundView(backgroundViewPosition, backgroundViewAngles);
        Rotate.StopView();
        this.Show();

        ViewHolderCar.SetActive(true);

        // Integer field of view divided by vpScreenRatio; the zoom range below is plus or minus 5 around
        // the unscaled value, e.g. 50 to 60.
        upgradeCameraObj.GetComponent<Camera>().fieldOfView = backgroundViewFieldOfView / Constant.vpScreenRatio;
        backgroundCameraObj.GetComponent<Camera>().fieldOfView = upgradeCameraObj.GetComponent<Camera>().fieldOfView;
        Rotate.ResetFieldOfViewRange(backgroundViewFieldOfView - 5, backgroundViewFieldOfView + 5);
    }
    /// <summary>
    /// Same as the background reset, except Rotate receives no initial pose. The field of view is
    /// set through ResetFieldOfView4OperateView, which can also be called alone to restore the
    /// zoom.
    /// </summary>
    public void ResetCarView4OperateView()
    {
        this.transform.localPosition = operateViewPosition;
        this.transform.localEulerAngles = operateViewAngles;

        Rotate.StopView();
        this.Show();

        ViewHolderCar.SetActive(true);

        ResetFieldOfView4OperateView();
        Rotate.ResetFieldOfViewRange(operateViewFieldOfView - 5, operateViewFieldOfView + 5);
    }
    public void ResetFieldOfView4OperateView()
    {
        upgradeCameraObj.GetComponent<Camera>().fieldOfView = operateViewFieldOfView / Constant.vpScreenRatio;
        backgroundCameraObj.GetComponent<Camera>().fieldOfView = upgradeCameraObj.GetComponent<Camera>().fieldOfView;
    }
    public void ShowOperateView()
    {
        //接口中已进行了方法内的类型判断
        //无需在此处重复操作
        Rotate.ShowOperateView();
    }

    public void ShowBackgroundView(Constant.FloatIntDelegate zoomInDelegate)
    {
        Rotate.ShowBackgroundView(zoomInDelegate);
    }
    public void ShowUpgradeView()
    {
        Rotate.ShowUpgradeView();
    }

    public void ShowUpgradeAnimation()
    {

    }
    public void ShowUnlockAnimation()
    {

    }
}
