/*
 * Builds the sign-in dialog's day items and buttons and plays its exit effect.
 * SignInController.Init calls ShowItemSignIn. MoveOut scales each widget out while fading the
 * whole view over 0.2 seconds.
 */
using UnityEngine;


public class SignInView : AbstractView
{
    private ItemSignInWidget mItem_SignIn;
    public UIEventListener.VoidDelegate DelSignIn;
    public UIEventListener.VoidDelegate DelBackToHome;
    public GameObject Grid;
    public ImageButtonWidget ButSignIn;
    public SwitchScaleWidget[] Widgets;
    public ImageButtonWidget ButBackToHome;

    public ItemSignInWidget ShowItemSignIn(int p_Index, bool p_SignIn)
    {
        mItem_SignIn = null;

        // One item is made per day of the cycle. The last non-null item that Create returns is
        // kept as the one SignIn later marks as taken.
        for (int i = 0; i < DailyInfoData.COUNT; i++)
        {
            ItemSignInWidget item_SignIn = ItemSignInWidget.Create(Grid, i, DelSignIn, p_Index, p_SignIn);
            if (null != item_SignIn)
            {
                mItem_SignIn = item_SignIn;
            }
        }

        ButSignIn.gameObject.SetActive(!p_SignIn);
        ButSignIn.SetDelegate(DelSignIn);

        ButBackToHome.SetDelegate(DelBackToHome);
        // When today is already claimed, the sign-in button is hidden and null is returned even if
        // an item was found.
        if (p_SignIn)
        {
            return null;
        }
        return mItem_SignIn;
    }

    public void UnableBtnSignIn()
    {
        ButSignIn.Remove();
    }

    public ItemSignInWidget Item_SignIn
    {
        get { return mItem_SignIn; }
    }

    public void MoveOut()
    {
        foreach (SwitchScaleWidget widget in Widgets)
        {
            widget.Out();
        }

        // Each call adds a fresh TweenAlpha component. SignInController.CloseInvoke waits the same
        // 0.2 seconds before removing the controller.
        TweenAlpha alpha = gameObject.AddComponent<TweenAlpha>();
        alpha.from = 1.0f;
        alpha.to = 0.0f;
        alpha.duration = 0.2f;
        alpha.method = UITweener.Method.EaseOut;
    }
}
