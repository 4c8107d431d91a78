/*
 * Runs the daily sign-in dialog. ShowSignIn compares today with the stored sign-in date to pick
 * the day index in the seven-day cycle, the running sign-in count and whether today is already
 * claimed. Create then instantiates the prefab as a sibling of PanelRoot, passes these values to
 * Init and pushes the controller onto the parent. SignIn pays that day's reward, shows a toast and
 * saves the date, day index and count. It then schedules Close, which fires the callback, fades
 * the view and removes the controller 0.2 seconds later.
 */
using UnityEngine;
using System;

public class SignInController : AbstractController
{
    private SignInView mView;

    private int mId;
    private int mCountSign;			// 签到天数
    private bool bSignin;
    private ItemSignInWidget mItem_SignIn;

    private Constant.VoidBoolDelegate delAfterClosed;

    // Use this for initialization
    void Awake()
    {
        mView = GetComponent<SignInView>();
        mView.DelSignIn = new UIEventListener.VoidDelegate(SignIn);
        // Both the sign-in and the back button call SignIn, so leaving before claiming still pays
        // the day's reward. Once the day is claimed, either button just closes.
        mView.DelBackToHome = new UIEventListener.VoidDelegate(SignIn);
    }

    public void SignIn(GameObject go)
    {
        // Already signed in today (bSignin): only close, so the day's reward is paid once.
        if (bSignin)
        {
            Close();
            return;
        }
        mView.UnableBtnSignIn();
        if (null != mItem_SignIn)
        {
            mItem_SignIn.SetStateGetted();
        }

        // mId indexes DailyInfos directly, so it must lie in 0..COUNT-1. ShowSignIn wraps it to 0
        // at COUNT.
        DailyInfo info = DailyInfoData.DailyInfos[mId];
        string type = info.Type;
        int nAmount = info.Amount;
        string sign = null;
        // Type strings are compared case-sensitively with the enum member names. A type that
        // matches none pays nothing and leaves sign null.
        if (type.Equals(GameData.ItemTypeEnum.coin.ToString()))
        {
            GameSettings.AddCountCoin(nAmount);
            UMengConstant.Bonus("T_ITEM_COIN", nAmount, 1.0, 1);
            sign = i18n.GetString((int)I18nConstant.STR_BONUS_COIN);
        }
        else if (type.Equals(GameData.ItemTypeEnum.magnet.ToString()))
        {
            GameSettings.AddCountMagnet(nAmount);
            UMengConstant.Bonus("T_ITEM_MAGNET", nAmount, 150.0, 1);
            sign = i18n.GetString((int)I18nConstant.STR_BONUS_MAGNET);
        }
        else if (type.Equals(GameData.ItemTypeEnum.diamond.ToString()))
        {
            GameSettings.AddCountDiamond(nAmount);
            UMengConstant.Bonus("T_ITEM_DIAMOND", nAmount, 300.0, 1);
            sign = i18n.GetString((int)I18nConstant.STR_BONUS_DIAMOND);
        }
        else if (type.Equals(GameData.ItemTypeEnum.n2o.ToString()))
        {
            GameSettings.AddCountN2O(nAmount);
            UMengConstant.Bonus("T_ITEM_N2O", nAmount, 150.0, 1);
            sign = i18n.GetString((int)I18nConstant.STR_BONUS_GET_N2O);
        }
        else if (type.Equals(GameData.ItemTypeEnum.dash.ToString()))
        {
            GameSettings.AddCountDash(nAmount);
            UMengConstant.Bonus("T_ITEM_DASH", nAmount, 300.0, 1);
            sign = i18n.GetString((int)I18nConstant.STR_BONUS_GET_DASH);
        }
        else if (type.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            // A car reward unlocks car id 6 whatever the amount, and it shows no toast because
            // sign stays null.
            PainCarInfo carInfo = PainCarInfoManager.GetCarInfoById(6);
            carInfo.UnlockCarImmediately();
        }

        // Toast
        float time = 0.5f;
        // Without a toast the close delay stays 0.5 seconds; otherwise the delay is the value
        // Toast returns.
        if (sign != null)
        {
            time = ToastWidget.Toast(string.Format(i18n.GetString((int)I18nConstant.STR_SIGNIN_DIALOG_MESSAGE), sign, nAmount));
        }

        bSignin = true;
        // The date is written with the current culture's ToString, and ShowSignIn reads it back
        // with DateTime.Parse under the same culture.
        GameSettings.DateTimeOfSignIn = DateTime.Now.Date.ToString();
        GameSettings.CountOfSignInContinue = mId;
        GameSettings.CountOfSignIn = mCountSign;
        // The 999 cap only affects the analytics event below. CountOfSignIn was already saved
        // unclamped.
        if (mCountSign > 999)
        {
            mCountSign = 999;
        }
        UMengConstant.OnEvent("CheckIn", string.Format("{0}", mCountSign));
        // Invoke finds Close by name, so renaming that method breaks the delayed close.
        Invoke("Close", time);
    }

    /// <summary>
    /// 退出签到界面
    /// </summary>
    protected void Close()
    {
        if (delAfterClosed != null)
        {
            delAfterClosed(true);
        }
        mView.MoveOut();
        // The 0.2 seconds match the fade length set in SignInView.MoveOut. Remove is also called
        // by name.
        Invoke("CloseInvoke", 0.2f);
    }

    protected void CloseInvoke()
    {
        Remove();
    }

    public void Init(Constant.VoidBoolDelegate delAfter, int p_index, int p_signCount, bool p_signin)
    {
        delAfterClosed = delAfter;
        mId = p_index;
        mCountSign = p_signCount;
        // The view builds the day items first. It returns null when the day is already claimed, so
        // SignIn then skips marking an item.
        mItem_SignIn = mView.ShowItemSignIn(p_index, p_signin);
        bSignin = p_signin;
    }

    public override void Back(GameObject go)
    {
        Close();
    }

    public static void Create(AbstractController parent, Constant.VoidBoolDelegate delAfter, int p_index, int p_signCount, bool p_signin)
    {
        GameObject PrefabSignIn = (GameObject)Instantiate(
            Resources.Load("Prefab/View/ViewSignIn"));

        GameObject Root = GameObject.FindGameObjectWithTag("PanelRoot");
        PrefabSignIn.transform.parent = Root.transform.parent;
        PrefabSignIn.transform.localPosition = Root.transform.localPosition;
        PrefabSignIn.transform.localScale = Root.transform.localScale;
        PrefabSignIn.transform.localEulerAngles = Root.transform.localEulerAngles;
        PrefabSignIn.GetComponent<SignInController>().Init(delAfter, p_index, p_signCount, p_signin);
        parent.PushView(PrefabSignIn.GetComponent<SignInController>());
    }

    public static void ShowSignIn(AbstractController parent, Constant.VoidBoolDelegate delAfter)
    {
        int signIn = 0;
        int countSign = 0;

        bool p_signin = false;

        // DateTime.Parse throws FormatException when the stored text is not a date. Both sides are
        // midnight dates, so Days is a whole-day gap.
        TimeSpan time = DateTime.Now.Date - DateTime.Parse(GameSettings.DateTimeOfSignIn);
        int days = time.Days;

        signIn = GameSettings.CountOfSignInContinue;

        // On the same day, the stored index is kept, the count is 0 and the day is marked claimed.
        // On the next day the index advances: a stored 6 becomes 7, which equals COUNT and wraps
        // to 0, and the count rises by one. Any other gap, including a negative one after the
        // clock moves back, restarts at index 0 with count 1.
        if (days == 0)
        {
            p_signin = true;
        }
        else if (days == 1)
        {
            signIn = GameSettings.CountOfSignInContinue + 1;
            countSign = GameSettings.CountOfSignIn + 1;
            if (signIn >= DailyInfoData.COUNT)
            {
                signIn = 0;
            }
        }
        else
        {
            signIn = 0;
            countSign = 1;
        }

        Create(parent, delAfter, signIn, countSign, p_signin);
    }
}
