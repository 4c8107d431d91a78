/*
 * Runs the about screen. Awake takes the AboutView on the same object and adds its handlers to the
 * view's delegate fields, and the view hands those fields to its buttons in Start. Taps on the
 * setting button are timed, and a long run of quick taps shows a hint.
 */
using UnityEngine;
using System;

public class AboutController : AbstractController
{
    private AboutView mView;

    private double mLastTime;
    private double mCurTime;
    private int mCount;


    public AboutController() { }
    
    void Awake()
    {
        mView = base.GetComponent<AboutView>();

        mView.backBtnDel += this.Back;
        mView.mSettingBtnDel += OnSetting;
        mView.mFeedbackBtnDel += OnFeedback;
        mView.mHomeLinkBtnDel += OnHomeLink;
    }

    void Start()
    {
    }

    #region Delegate
    public override void Back(GameObject go)
    {
        Remove();
    }

    private void OnSetting(GameObject go)
    {

        DateTime d = System.DateTime.Now;
        mCurTime = new TimeSpan(d.Ticks).TotalMilliseconds;
        // Counts taps that come less than 500 ms after the previous one, and a slower tap resets
        // the count to 0. The first tap always resets because mLastTime starts at 0, so in a quick
        // run the hint first appears on the eleventh tap (count 10).
        if (mCurTime - mLastTime < 500)
        {
            mCount++;
        }
        else
        {
            mCount = 0;
        }

        if (mCount >= 10)
        {
            mView.SetHint("wander");
        }

        mLastTime = mCurTime;
    }

    private void OnFeedback(GameObject go)
    {
        PlatformUtil.ShowFeedBack();
    }

    private void OnHomeLink(GameObject go)
    {
        Application.OpenURL("http://" + Constant.CONTACT_US_URL);
    }
    #endregion

    public static AbstractController Create()
    {
        GameObject goView = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewAbout"));
        return goView.GetComponent<AboutController>();
    }
}
