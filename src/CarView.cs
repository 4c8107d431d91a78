/*
 * Shows the current car from PainCarInfoManager: its stat bars, level, price, boss icon and
 * exactly one state panel (locked, upgrade cooldown, upgradable or fully upgraded). Buttons
 * receive the delegate fields that CarController fills in Awake, so those must be set before
 * Start. Every redraw goes through RefreshCarInfo, which hides all state panels and then enables
 * the one that fits. Update polls the upgrade cooldown each frame; when PainCarInfo reports the
 * level-up, it plays the upgrade animation and redraws.
 */
using UnityEngine;
using System;

public class CarView : AbstractView
{
    #region Variable
    public enum EntryEnum
    {
        normal,
        garage,
        test,
        resultFail,
    }

    private enum StateEnum
    {
        LockRMB,
        LockCoinRMB,
        Upgrade,
    }

    private CommonController commonController;

    /// <summary>
    /// Full width passed to the speed bar; UpdateStats scales the car's top speed against it.
    /// </summary>
    const int MAX_PROGRESS_WIDTH_LEVEL = 197;
    const int MAX_PROGRESS_WIDTH_SPEED = 197;

    const int SHOW_INTERVAL = 2;

    const string SKIN_NORMAL = "SkinNormal";
    const string SKIN_SELECT = "SkinSelect";

    public CarShowWidget mCarShow;

    public GameObject carInfoObj;
    public NewTitleBarInfoWidget titleBar;

    public GameObject levelObj;
    public UILabel levelLabel;
    public ProgressContinuousWidget speedProgress;
    public ProgressContinuousWidget stabilityProgress;

    public GameObject buyObj;
    public ImageButtonWidget prevButton;
    public ImageButtonWidget nextButton;
    public GameObject skinUpgradeBtn;
    public UISprite icon;
    public SwitchWidget[] entryObjs;
    public ImageButtonWidget launchBtn;
    public ImageButtonWidget operationBtn;

    public GameObject mainCoinBtn;
    public UILabel mainCoinNum;

    public GameObject TipLUILabel;
    public UILabel currentLevelGarage;

    public GameObject cooldownTip;
    public UILabel cooldownTitleLabel;
    public UILabel cooldownTimeLabel;

    public GameObject normalStateTip;

    public GameObject CnTileTipShow;
    public UILabel upgradePriceLabel;
    public UIWidget CnSpeedEffectTile;


    public ImageButtonWidget classBButton;
    public ImageButtonWidget classAButton;
    public ImageButtonWidget classSButton;
    public ImageButtonWidget settingButton;

    public GameObject BossObj;
    public UISprite bossIcon;

    public GameObject cooldownContainer;
    public GameObject UpgradeAnimationContainer;
    public UILabel hintLabel;

    public UIEventListener.VoidDelegate prevClick;
    public UIEventListener.VoidDelegate nextClick;
    public UIEventListener.VoidDelegate buyCarDel;
    public UIEventListener.VoidDelegate upgradeDel;
    public UIEventListener.VoidDelegate storeBtnDel;
    public UIEventListener.VoidDelegate chapterSelectDel;
    public UIEventListener.VoidDelegate backBtnDel;
    public UIEventListener.VoidDelegate settingBtnDel;

    public AudioClip upgradeclip;

    public TweenPosition tiTweenPos;
    public TweenPosition txtTweenPos;
    #endregion

    #region MonoBehaviour
    void Awake()
    {
        // The bars get their caption and the global maximum here, before any car is drawn.
        speedProgress.Init(i18n.GetString(294), GameData.MAX_SPEED);
        stabilityProgress.Init(i18n.GetString(295), GameData.MAX_STABILITY);
    }

    void Start()
    {
        prevButton.SetDelegate(prevClick);
        nextButton.SetDelegate(nextClick);
        launchBtn.SetDelegate(chapterSelectDel);
        classBButton.SetDelegate(new UIEventListener.VoidDelegate(OnPrevClicked));
        classSButton.SetDelegate(new UIEventListener.VoidDelegate(OnGotoClicked));
        classAButton.SetDelegate(new UIEventListener.VoidDelegate(OnNextClicked));
        settingButton.SetDelegate(settingBtnDel);

        TweenPosition tweenPosInfo = prevButton.GetComponentInChildren<TweenPosition>();
        // Scales the tween's start and end positions by the screen ratios, so the slide distance
        // follows the screen size. This is done once, in Start.
        tweenPosInfo.from = Vector3.Scale(tweenPosInfo.from, new Vector3(Constant.hpScreenRatio, Constant.vpScreenRatio, 1));
        tweenPosInfo.to = Vector3.Scale(tweenPosInfo.to, new Vector3(Constant.hpScreenRatio, Constant.vpScreenRatio, 1));

        TweenPosition tweenPosBuy = nextButton.GetComponentInChildren<TweenPosition>();
        tweenPosBuy.from = Vector3.Scale(tweenPosBuy.from, new Vector3(Constant.hpScreenRatio, Constant.vpScreenRatio, 1));
        tweenPosBuy.to = Vector3.Scale(tweenPosBuy.to, new Vector3(Constant.hpScreenRatio, Constant.vpScreenRatio, 1));


        titleBar.buttonBack.SetDelegate(backBtnDel); 
    }

    void Update()
    {
        // Polled every frame. While the cooldown runs, the countdown text is refreshed, and
        // UpdateCdTip lets the car apply a finished upgrade. That upgrade clears the saved start
        // time, so the container hides on the next frame.
        if (PainCarInfoManager.GetCurrentCarInfo().IsUpgradeColddowning())
        {
            cooldownContainer.SetActive(true);
            UpdateCdTip(PainCarInfoManager.GetCurrentCarInfo());
        }
        else
        {
            cooldownContainer.SetActive(false);
        }
    }

    private void RefreshCarInfo(GameObject go)
    {
        // Resetting every panel first keeps exactly one state visible and clears the operation
        // button, so a buy or upgrade action left from the previous car cannot fire.
        HideTips();

        PainCarInfo currentPainCarInfo = PainCarInfoManager.GetCurrentCarInfo();

        UpdateStats(currentPainCarInfo);

        // At max level UpgradeCurrency returns 0, and the label keeps its text.
        if (0 < currentPainCarInfo.UpgradeCurrency)
        {
            upgradePriceLabel.text = currentPainCarInfo.UpgradeCurrency.ToString();
        }

        icon.spriteName = currentPainCarInfo.IconName;
        // Levels are stored from 0, so level 0 displays as 1.
        levelLabel.text = (currentPainCarInfo.CurrentLevel + 1).ToString();

        // Stays 0 in this method, so UpdateStateTip's coin check depends only on the unlock price
        // and the garage label shows chapter 1.
        int currentChapterIndex = 0;
        if (StoryModeManager.unlockChapterId > 0)
        {
            BossObj.SetActive(true);
            // Boss sprite names are chosen in priority order. For example, with a LEVEL_CAPACITY
            // of 10 and unlockChapterId 3, the second branch checks level 29 and shows sprite "3".
            // If no branch matches, the previous chapter's number is shown.
            if (StoryModeManager.unlockChapterId == StoryModeInfoData.ms_StoryModeInfos.Length - 1 && StoryModeManager.IsPassedLevel(98))
            {
                // The last chapter index is Length - 1, so this shows the sprite named by Length,
                // one past that index.
                bossIcon.spriteName = StoryModeInfoData.ms_StoryModeInfos.Length.ToString();
            }
            else if (StoryModeManager.IsPassedLevel(StoryModeManager.unlockChapterId * StoryModeManager.LEVEL_CAPACITY - 1))
            {
                bossIcon.spriteName = StoryModeManager.unlockChapterId.ToString();
            }
            else if (StoryModeManager.unlockChapterId < 5 && StoryModeManager.IsPassedLevel(53))
            {
                bossIcon.spriteName = "6";
            }
            else if (StoryModeManager.unlockChapterId < 8 && StoryModeManager.IsPassedLevel(80))
            {
                bossIcon.spriteName = "9";
            }
            else
            {
                bossIcon.spriteName = (StoryModeManager.unlockChapterId -1).ToString();
            }
        }
        else
        {
            BossObj.SetActive(false);
        }

        // Branch order matters: a locked car shows only the unlock panel, even if a cooldown is
        // saved.
        if (currentPainCarInfo.IsLocked)
        {
            skinUpgradeBtn.SetActive(true);
            UpdateStateTip(currentPainCarInfo, currentChapterIndex);
        }
        else if (currentPainCarInfo.IsUpgradeColddowning())
        {
            launchBtn.gameObject.SetActive(true);
            UpdateCdTip(currentPainCarInfo);
        }
        else if (currentPainCarInfo.CurrentLevel != currentPainCarInfo.MaxLevel)
        {
            launchBtn.gameObject.SetActive(true);
            UpdateNormalState(currentPainCarInfo);
        }
        else
        {
            launchBtn.gameObject.SetActive(true);
            normalStateTip.SetActive(true);
        }

        currentLevelGarage.text = string.Format(i18n.GetString(1032), (currentPainCarInfo.ClassIndex+1).ToString(), (currentChapterIndex+1).ToString());
    }

    private void UpdateStateTip(PainCarInfo currentPainCarInfo, int currentChapterIndex)
    {
        // Cars whose purchase id is -1 report an unlock price of 0, so they get the text tip
        // instead of the buy button.
        if (currentPainCarInfo.UnlockCurrency() > 0 && currentChapterIndex == 0)
        {
            mainCoinBtn.SetActive(true);
            operationBtn.SetDelegate(buyCarDel);
            mainCoinNum.text = currentPainCarInfo.UnlockCurrency().ToString();
        }
        else
        {
            TipLUILabel.SetActive(true);
        }
    }

    private void UpdateCdTip(PainCarInfo currentPainCarInfo)
    {
        HideTips();
        launchBtn.gameObject.SetActive(true);
        cooldownTip.SetActive(true);
        cooldownTitleLabel.text = i18n.GetString(1034);
        // Remaining time is start plus cooldown minus now: a 3-second cooldown started at T shows
        // 1.8 s at T+1.2 s.
        TimeSpan remaining = currentPainCarInfo.UpgradeColddownStartTime().AddSeconds(currentPainCarInfo.UpgradeColddownTime()) - DateTime.Now;
        cooldownTimeLabel.text = Utils.ConvertTime2String((float)remaining.TotalSeconds);
        // If the cooldown has passed, the car levels up here and PlayUpgradeAnimation runs.
        currentPainCarInfo.CheckUpgradeSuccess(PlayUpgradeAnimation);
    }

    private void UpdateNormalState(PainCarInfo currentPainCarInfo)
    {
        CnTileTipShow.SetActive(true);
        operationBtn.SetDelegate(upgradeDel);
    }

    private void HideTips()
    {
        skinUpgradeBtn.SetActive(false);
        // A null delegate leaves the operation button with no action until a state branch sets
        // one.
        operationBtn.SetDelegate(null);
        launchBtn.gameObject.SetActive(false);
        mainCoinBtn.SetActive(false);
        TipLUILabel.SetActive(false);
        cooldownTip.SetActive(false);
        normalStateTip.SetActive(false);
        CnTileTipShow.SetActive(false);
    }
    #endregion

    #region Public
    public void SetNeededController(AbstractController parentController, CommonController commonController)
    {
        this.commonController = commonController;
        titleBar.SetNeededController(parentController, commonController);
        commonController.ResetFieldOfView4OperateView();
    }

    public void UpdateCar()
    {
        PainCarInfo currentInfo = PainCarInfoManager.GetCurrentCarInfo();
        // Hides a running upgrade animation so it does not carry over to another car.
        UpgradeAnimationContainer.SetActive(false);
        UpdateCarInfo(null);
        mCarShow.ShowCar(currentInfo);
    }

    public void UpdateCarInfo(GameObject go)
    {
        PainCarInfo currentPainCarInfo = PainCarInfoManager.GetCurrentCarInfo();
		// Applies an elapsed cooldown with no animation before the redraw.
		currentPainCarInfo.CheckUpgradeSuccess(null);
        RefreshCarInfo(null);
    }

    private void PlayUpgradeAnimation(GameObject go)
    {
        Debug.Log("Play Upgrade Animation");
        // Shows the speed gained at the level just reached: going from 137 to 142 shows +5.
        hintLabel.text = "+" + PainCarInfoManager.GetCurrentCarInfo().SpeedIncrement;

        tiTweenPos.Reset();
        tiTweenPos.Play();
        txtTweenPos.Reset();
        txtTweenPos.Play();

        UpgradeAnimationContainer.SetActive(true);
        // The container hides 1.2 s later, through Invoke by name.
        Invoke("FinishUpgradeAnimation", 1.2f);
        NGUITools.PlaySound(upgradeclip, NGUITools.soundVolume);
        RefreshCarInfo(null);
    }

    protected void FinishUpgradeAnimation()
    {
        UpgradeAnimationContainer.SetActive(false);
    }

    private void UpdateStats(PainCarInfo currentPainCar)
    {
        // Bar length is proportional to top speed: a car whose MaxSpeed is half of
        // GameData.MAX_SPEED gets (int)(0.5 * 197) = 98. SetValue then fills the bar to the
        // current level's speed.
        speedProgress.ResetLengthWithBack(currentPainCar.MaxSpeed, (int)(currentPainCar.MaxSpeed / GameData.MAX_SPEED * MAX_PROGRESS_WIDTH_SPEED), MAX_PROGRESS_WIDTH_SPEED);
        speedProgress.SetValue(currentPainCar.CurrentSpeed);

        stabilityProgress.ResetLengthWithBack(GameData.MAX_STABILITY, 197, 197);
        // Stability is passed inverted to SetValue and then unchanged to SetValueOnly. With a
        // MAX_STABILITY of 6 and a stability of 4.5, the calls get 1.5 and then 4.5.
        stabilityProgress.SetValue(GameData.MAX_STABILITY - currentPainCar.Stability);
        stabilityProgress.SetValueOnly(currentPainCar.Stability);
    }

    private void OnPrevClicked(GameObject go)
    {
        // Selects class B; Start attaches this handler to classBButton.
        PainCarInfoManager.SelectCarClassB();
        UpdateCar();
    }
    private void OnNextClicked(GameObject go)
    {
        PainCarInfoManager.SelectCarClassA();
        UpdateCar();
    }

    private void OnGotoClicked(GameObject go)
    {
        PainCarInfoManager.SelectCarClassS();
        UpdateCar();
    }

    public void DisableView()
    {
        commonController.DisableView();
    }
    public void EnableView()
    {
        commonController.EnableView();
    }

    #endregion

    #region Tween
    public void MoveIn()
    {
        // Each SwitchWidget slides in. MoveOut is the reverse, which CarController.Back uses
        // before leaving the scene.
        foreach (SwitchWidget entryObj in entryObjs)
        {
            entryObj.In();
        }
    }
    public void MoveOut()
    {
        foreach (SwitchWidget entryObj in entryObjs)
        {
            entryObj.Out();
        }
    }
    #endregion
}
