/*
 * Shows a pause panel with four labelled buttons whose texts come from i18n in Awake and whose
 * click handlers are bound in Start. The delegate fields must be filled between those two calls,
 * which PauseController does in its Awake.
 */
using UnityEngine;

public class PauseView : AbstractView
{
    public LabelButtonWidget mBackToGarageBtn;
    public LabelButtonWidget mRestartBtn;
    public LabelButtonWidget mSettingBtn;
    public LabelButtonWidget mEndgameBtn;
    public UIEventListener.VoidDelegate mContinueFun;
    public UIEventListener.VoidDelegate mStartFun;
    public UIEventListener.VoidDelegate mShowSettingFun;
    public UIEventListener.VoidDelegate mEndRaceFun;
    public PauseView()
    {
        
    }

    // Use this for initialization
    void Awake()
    {
        mBackToGarageBtn.SetLabel(i18n.GetString(321));
        mRestartBtn.SetLabel(i18n.GetString(322));
        mSettingBtn.SetLabel(i18n.GetString(323));
        mEndgameBtn.SetLabel(i18n.GetString(324));
    }

    void Start()
    {
        // Continue is bound to the button held in mBackToGarageBtn.
        mBackToGarageBtn.SetDelegate(mContinueFun);
        mRestartBtn.SetDelegate(mStartFun);
        mSettingBtn.SetDelegate(mShowSettingFun);
        mEndgameBtn.SetDelegate(mEndRaceFun);

    }
   
}
