/*
 * Shows the About page: Awake fills its labels from localized strings and constants, and Start
 * wires the tap handlers. Tapping a label copies a contact value to the clipboard and shows a tip
 * that fades out a second later. Tapping the page quickly many times in a row reveals the channel
 * id and, in test builds, extra buttons. Create loads the prefab, places it under a parent and
 * calls Init.
 */
using UnityEngine;

public class ItemAboutWidget : AbstractWidget
{
    public GameObject objAbout;
	public GameObject objAboutBody;
    public UILabel labAbout;
    public UILabel labVersion;
    public UILabel labDesignatedDesigner;
    public UILabel labTeamMember;
    public UILabel labUser;
	public UILabel labPlayerId;
	public GameObject objTel;
    public UILabel labTelNum;
    public UILabel labQQ;
    public GameObject objTelCopyTips;
    public GameObject objQQCopyTips;
    public UILabel labEmail;
    public GameObject objQQCopyGroupTips;
    public UILabel labQQCopyGroup;
    public LabelButtonWidget debugButton;
    public LabelButtonWidget eventButton;
    public LabelButtonWidget clearSaveButton;

    /// <summary>
    /// Millisecond time of the current and the previous tap on objAbout, and how many taps in a row
    /// came less than 500 ms apart; only OnAboutClick reads and writes them.
    /// </summary>
    private double currentClickTime = 0;
    private double lastClickTime = 0;
    private int clickCount = 0;
    
    
    private void Awake()
    {
        // On this channel the objTel block is hidden and the body is moved to its parent's origin
        // to take its place.
        if (PlatformUtil.IsUCChannel())
        {
            objTel.SetActive(false);
            objAboutBody.transform.localPosition = Vector3.zero;
        }
        
        labAbout.text = i18n.GetString(398);
        labVersion.text = string.Format(i18n.GetString(399), PlatformUtil.GetVersionName());
        labDesignatedDesigner.text = i18n.GetString(400);
        labTeamMember.text = i18n.GetString(401);
        labUser.text = i18n.GetString(402);
        // The player id label uses a different localized string in debug builds.
        if(!Constant.IS_USE_DEBUG)
        	labPlayerId.text = i18n.GetString(403);
		else
			labPlayerId.text = i18n.GetString(559);
			
        labTelNum.text = i18n.GetString(404) + Constant.PLAYER_ID;
        labQQ.text = i18n.GetString(406) + Constant.CELL_QQ + " [999999]" + i18n.GetString(565) + i18n.GetString(412) + i18n.GetString(566);
        labEmail.text = i18n.GetString(408) + Constant.E_MAIL;
        labQQCopyGroup.text = i18n.GetString(410) + Constant.QQ_GROUP + " [999999]" + i18n.GetString(565) + i18n.GetString(412) + i18n.GetString(566);
    }

    public override void Start()
    {
        UMengConstant.CheckFirstAboutView();
        // labQQ, labEmail and labQQCopyGroup serve as their own tap targets, so their text set in
        // Awake is also what the user taps.
        UIEventListener.Get(objAbout).onClick = OnAboutClick;
        UIEventListener.Get(labQQ.gameObject).onClick = OnQQCopyClick;
        UIEventListener.Get(labEmail.gameObject).onClick = OnEmailClick;
        UIEventListener.Get(labQQCopyGroup.gameObject).onClick = OnQQGroupCopyClick;
        debugButton.SetDelegate(DebugButtonClick);
        clearSaveButton.SetDelegate(ClearSaveButtonClick);
        
        
    }

    private void OnTelCopyClick(GameObject obj)
    {
        PlatformUtil.CopyText(Constant.PLAYER_ID);
        
        objTelCopyTips.SetActive(true);
		objTelCopyTips.GetComponent<UILabel>().alpha = 1f;
		objTelCopyTips.GetComponent<UILabel>().text = i18n.GetString(413);
		
		TweenAlpha tween = objTelCopyTips.GetComponent<TweenAlpha>();
		if (null != tween) 
		{
			Destroy(tween);
		}
        CancelInvoke("CopyTextTelInvoke");	
		Invoke("CopyTextTelInvoke", 1.0f);
    }

	protected void CopyTextTelInvoke()
	{
		TweenAlpha tween = objTelCopyTips.AddComponent<TweenAlpha>();
		tween.from = 1.0f;
		tween.to = 0.0f;
	}
    
	/// <summary>
	/// Copies CELL_QQ and shows the tip at full alpha. Any TweenAlpha left from an earlier tap is
	/// destroyed so it cannot keep fading the fresh tip. The pending fade is then rescheduled one
	/// second out, so a second tap within that second restarts the wait.
	/// </summary>
	private void OnQQCopyClick(GameObject obj)
	{
		PlatformUtil.CopyText(Constant.CELL_QQ);
        
        objQQCopyTips.SetActive(true);
		objQQCopyTips.GetComponent<UILabel>().alpha = 1f;
		objQQCopyTips.GetComponent<UILabel>().text = i18n.GetString(413);
		
		TweenAlpha tween = objQQCopyTips.GetComponent<TweenAlpha>();
		if (null != tween) 
		{
			Destroy(tween);
		}
        CancelInvoke("CopyTextQQInvoke");	
		Invoke("CopyTextQQInvoke", 1.0f);
    }
    
    /// <summary>
    /// Adds a new TweenAlpha from 1 to 0 to fade the tip. The next copy tap destroys it again, so
    /// each tip has at most one fade running.
    /// </summary>
    protected void CopyTextQQInvoke()
	{
		TweenAlpha tween = objQQCopyTips.AddComponent<TweenAlpha>();
		tween.from = 1.0f;
		tween.to = 0.0f;
	}

    /// <summary>
    /// Uses the same show-then-fade steps as OnQQCopyClick for QQ_GROUP. It has its own invoke
    /// name, so the two tips time out independently.
    /// </summary>
    private void OnQQGroupCopyClick(GameObject obj)
    {
        PlatformUtil.CopyText(Constant.QQ_GROUP);
        
		objQQCopyGroupTips.SetActive(true);
		objQQCopyGroupTips.GetComponent<UILabel>().alpha = 1f;
		objQQCopyGroupTips.GetComponent<UILabel>().text = i18n.GetString(413);
		
		TweenAlpha tween = objQQCopyGroupTips.GetComponent<TweenAlpha>();
		if (null != tween) 
		{
			Destroy(tween);
		}
        CancelInvoke("CopyTextQQGroupInvoke");	
		Invoke("CopyTextQQGroupInvoke", 1.0f);
    }

    protected void CopyTextQQGroupInvoke()
	{
		TweenAlpha tween = objQQCopyGroupTips.AddComponent<TweenAlpha>();
		tween.from = 1.0f;
		tween.to = 0.0f;
	}
	
	/// <summary>
	/// A mailto URL hands E_MAIL to the device's mail handler as the recipient.
	/// </summary>
	private void OnEmailClick(GameObject obj)
    {
        Application.OpenURL("mailto:" + Constant.E_MAIL);
    }

    /// <summary>
    /// Example: the first tap is measured against lastClickTime 0, so the gap is huge and
    /// clickCount becomes 0. Ten more taps, each under 500 ms after the last, raise it to 10, and
    /// the eleventh tap triggers the reveal. Any gap of 500 ms or more resets the count to 0.
    /// </summary>
    private void OnAboutClick(GameObject obj)
    {
        System.DateTime time = System.DateTime.Now;
        long tick = time.Ticks;

        System.TimeSpan ts = new System.TimeSpan(tick);
        currentClickTime = ts.TotalMilliseconds;

        if(currentClickTime - lastClickTime < 500)
        {
            clickCount = clickCount + 1;
        }
        else
        {
            clickCount = 0;
        }

        // Turning labUser white also marks the reveal as done, so further quick taps do not repeat
        // it.
        if (clickCount >= 10 && labUser.color != new Color(1,1,1))
        {
            labUser.text = PlatformUtil .GetChannelId ();
            labUser.color = new Color(1,1,1);
            if(Constant.IS_USE_TEST)
            {
                clearSaveButton.Show();
                eventButton.Show();
            }
        }

        lastClickTime = currentClickTime;
    }
    
    /// <summary>
    /// Erases every PlayerPrefs key, not only keys this page uses.
    /// </summary>
    private void ClearSaveButtonClick(GameObject obj)
    {
        PlayerPrefs.DeleteAll();
    }
    
    /// <summary>
    /// Create places this widget under the OptionController object, which also carries the
    /// OptionView. That is why the parent lookup finds the view and can switch to the FEEDBACK tab.
    /// </summary>
    private void DebugButtonClick(GameObject obj)
    {
        OptionView view = transform.parent.GetComponent<OptionView>();
        if (null != view) 
        {
            view.SetSelected((int)OptionController.OptionEnum.FEEDBACK);
        }
    }

    public void Init(GameObject objParent)
    {
        AdaptView();
    }
    
    /// <summary>
    /// Init runs right after instantiation, before Start, so AdaptView is applied before the
    /// handlers are wired. Scale and rotation are copied from the parent, and the position is
    /// zeroed.
    /// </summary>
    public static ItemAboutWidget Create(GameObject objParent)
    {
        GameObject obj = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemAbout"));
        obj.transform.parent = objParent.transform;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = objParent.transform.localScale;
        obj.transform.localEulerAngles = objParent.transform.localEulerAngles;
        
        ItemAboutWidget item = obj.GetComponent<ItemAboutWidget>();
        item.Init(objParent);
        return item;
    }
}
