/*
 * Drives the car garage screen. It turns CarView's button delegates into calls on
 * PainCarInfoManager and the current PainCarInfo, then asks the view to redraw. Create must be
 * used to build it: Init has to run after Awake has found the view and before Start passes
 * mCommonController to the view. Delayed steps such as scene changes run through Invoke by method
 * name.
 */
using UnityEngine;
using System;

public class CarController : AbstractController
{
    #region Variable
    private CarView mView;
    private CommonController mCommonController;

    private bool mCanRotate;

    public AudioClip carSwitchClip;
    public AudioClip launchClip;

    #endregion

    public CarController() { }
    
    void Awake()
    {
        mView = base.GetComponent<CarView>();
        mView.prevClick += SelectPrev;
        mView.nextClick += SelectNext;
        mView.buyCarDel += BuyCar;
        mView.upgradeDel += Upgrade;
        mView.chapterSelectDel += SelectChapter;
        mView.backBtnDel += this.Back;
        mView.settingBtnDel += Settings;
    }

    void Start()
    {
        PushView(this);

        mView.SetNeededController(this, mCommonController);

        // Compares calendar days only. If the stored sign-in date is before today, the day
        // difference is positive and the sign-in dialog opens, and the title bar is told when it
        // finishes.
        TimeSpan dayDiff = DateTime.Now.Date - DateTime.Parse(GameSettings.DateTimeOfSignIn);
        int day = dayDiff.Days;
        if (day > 0)
        {
            SignInController.ShowSignIn(this, new Constant.VoidBoolDelegate(mView.titleBar.OnSigninFinish));
        }
    }

    public override void Update()
    {
        base.Update();
    }

    #region Delegate
    public void SelectPrev(GameObject go)
    {
        PainCarInfoManager.ChangeCar(-1);
        mView.UpdateCar();
        NGUITools.PlaySound(carSwitchClip, NGUITools.soundVolume);
    }

    public void SelectNext(GameObject go)
    {
        PainCarInfoManager.ChangeCar(1);
        mView.UpdateCar();
        NGUITools.PlaySound(carSwitchClip, NGUITools.soundVolume);
    }

    public void BuyCar(GameObject go)
    {
        // The car stays locked here; BuyCarImmediately runs only when the car's unlock callback
        // calls it.
        PainCarInfoManager.GetCurrentCarInfo().BuyCar(this, BuyCarImmediately);
    }

    public void Settings(GameObject go)
    {
        AbstractController controller = NewSettingController.Create();
        controller.gameObject.GetComponentInChildren<Camera>().GetComponent<AudioListener>().enabled = true;
        PushView(controller);
    }

    private void UnlockCarInStory()
    {
        PainCarInfoManager.GetCurrentCarInfo().BuyCar(this, BuyCarImmediately);
    }

    /// <summary>
    /// Purchase callback. It redraws the car info, re-enables the shared view and reactivates this
    /// view three seconds later.
    /// </summary>
    private void BuyCarImmediately(GameObject go)
    {
        mView.UpdateCarInfo(null);
        mCommonController.EnableView();
        // Invoke finds the method by its name, so renaming ShowCarView or any other Invoke target
        // stops the call without an error.
        Invoke("ShowCarView", 3.0f);
    }

    protected void ShowCarView()
    {
        mView.gameObject.SetActive(true);
    }

    public void Upgrade(GameObject go)
    {
        PainCarInfoManager.GetCurrentCarInfo().UpgradeCar(this, mView.UpdateCarInfo);
    }

    public void UpgradeSuccess(GameObject go)
    {
        // The first-upgrade check is skipped while an object tagged ViewGuide exists.
        if (null == GameObject.FindGameObjectWithTag("ViewGuide"))
        {
            UMengConstant.CheckFirstCarUpOK();
        }
        mCommonController.ShowUpgradeAnimation();
        mView.UpdateCarInfo(null);
    }

    private void OnStore(GameObject go)
    {
        mView.titleBar.OutView();
        GameObject goNewStore = GameObject.FindGameObjectWithTag("ViewNewStore");
        if (null == goNewStore)
        {
            NewStoreController.Create(this, mCommonController, mView.titleBar.OnBack);
        }
    }

    public void SelectChapter(GameObject go)
    {
        NGUITools.PlaySound(launchClip, 1.0f);
        // The scene change waits half a second after the launch sound starts.
        Invoke("SelectChapterInvoke", 0.5f);
    }

    protected void SelectChapterInvoke()
    {
        SceneConstant.ReplaceScene(this, 0, 1);
    }
    #endregion

    #region Public
    public void Init(CommonController commonController)
    {
        // Called by Create right after instantiation, so Awake has already set mView. Init gives
        // the view the shared controller's car display widget and draws the current car.
        mCommonController = commonController;
        if (mCommonController)
        {
            mCommonController.ShowOperateView();
        }
        mView.mCarShow = mCommonController.carShowWidget;
        mView.UpdateCar();
    }

    public override void Back(GameObject go)
    {
        // Slides the entry widgets out, then loads MainScene 0.1 s later.
        mView.MoveOut();
        Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke()
    {
        Application.LoadLevel("MainScene");
    }
    #endregion

    public static void Create(CommonController commonController)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewCar"));
        obj.GetComponent<CarController>().Init(commonController);
    }
}
