/*
 * Runs the second about screen. Awake takes NewAboutView from the same object and adds two
 * handlers: the back handler removes the screen, and the website handler opens the contact address
 * in the browser. The view passes these delegates to its controls in Start.
 */
using UnityEngine;
using System;

public class NewAboutController : AbstractController
{
    private NewAboutView mView;

    private double mLastTime;
    private double mCurTime;
    private int mCount;

    public NewAboutController() { }

    private void Awake()
    {
        mView = base.GetComponent<NewAboutView>();

        mView.backBtnDel += this.Back;
        mView.mWebsiteBtnDel += OnHomeLink;
    }

    private void Start()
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
        // Counts taps that arrive within 500 ms of the previous one and resets the count to 0
        // otherwise.
        if (mCurTime - mLastTime < 500)
        {
            mCount++;
        }
        else
        {
            mCount = 0;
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
        GameObject goView = (GameObject)Instantiate(Resources.Load("Prefab/View/NewViewAbout"));
        return goView.GetComponent<NewAboutController>();
    }
}
