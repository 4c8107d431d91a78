/*
 * Drives the end-of-race result screen. UpdateResult fills the labels, star sprites and buttons,
 * credits the time-based coin reward and unlocks cars and levels, then starts one of two animation
 * chains. With no car award pending and no coin payout, the title strips only move in and
 * OnAnimationFinish reveals the buttons. Otherwise the strips move in and out, and each strip's
 * move-out callback starts the next panel (coin panel, car award or coin award) until a final
 * move-in or a direct call reaches OnAnimationFinish. The callbacks branch on mSuccess and the
 * KeyMission flags set by UpdateResult.
 */
using UnityEngine;

public class NewResultView : AbstractView
{
    private const string RS_TITLE_SUCCESS = "TitleSuccess";
    private const string RS_TITLE_FAILURE = "TitleFailure";
    private const int BENEFIT_COIN_START = 200;
    private const int BENEFIT_COIN_END = 400;

    public GameObject SoundBackground;
    public GameObject TitleFailure;
    public AudioClip SuccessSound;
    public UISprite IconSprite;
    public GameObject ResultPanel;
    public GameObject ButtonPanel;

    public LabelButtonWidget But_Next;
    public LabelButtonWidget But_Overt;
    public LabelButtonWidget But_Home;
    public LabelButtonWidget But_Restart;
    public LabelButtonWidget But_Share;

    public UIEventListener.VoidDelegate DelNext;
    public UIEventListener.VoidDelegate DelRestartAndHome;
    public UIEventListener.VoidDelegate DelNil;
    public UIEventListener.VoidDelegate DelShareToWechat;

    public GameObject TitleSuccess;
    public AnimationStrip ASTitleSuccessFrame;
    public UILabel ResultSuccessLabel;
    public AnimationStrip ASIconSprite;
    public UILabel LabelLevel;
    public AnimationStrip ASLevelInput;
    public UISprite[] SuccessStarSprite;

    public GameObject BenefitCoinPanel;
    public AnimationStrip ASBenefitCoinPanelDes;
    public UILabel LabelBenefitCoinPanelDescrip;
    public AnimationStrip ASBenefitCoinPanelDescrip;
    public UILabel LabelUnlockCarName;

    public GameObject BenefitPanel;
    public AnimationStrip ASBenefitPanelTitleFrame;
    public AnimationStrip ASBenefitPanelDescrip;
    public UILabel LabelBenefitCoin;

    public GameObject BenefitCarAward;
    public AnimationStrip ASBenefitCarAwardTitle;
    public UILabel LabelBenefitPanelDescrip;
    public AnimationStrip ASBenefitCarAwardDescrip;
    public UILabel LabelCarAwardName;

    public AwardHintWidget.AnimationStep[] AnimSteps;

    private int BenefitCoin;
    private bool mSuccess;
    private bool KeyMissionCarPass = false;
    private bool KeyMissionFreeSkinPass = false;

    static private Color successColor = new Color(0, 0.6f, 1);
    static private Color failedColor = new Color(1, 0, 0);

    // Called when the script instance is being loaded.
    void Awake()
    {
        // Each button receives whatever delegate its field holds at Awake. Assigning DelNext or
        // the others after this does not reach the buttons, because the delegate value has already
        // been passed on.
        But_Next.SetDelegate(DelNext);
        But_Restart.SetDelegate(DelRestartAndHome);
        But_Home.SetDelegate(DelRestartAndHome);
        But_Overt.SetDelegate(DelNil);
        But_Share.SetDelegate(DelShareToWechat);
    }

    protected void OnAnimationFinish(GameObject go)
    {
        // This is the last step of every chain. After a win on an accomplished story entry it
        // shows But_Overt; otherwise it moves But_Next into But_Overt's slot.
        if (mSuccess && StoryModeManager.CurrentStoryModeInfo().IsAccomplished)
        {
            But_Overt.gameObject.SetActive(true);
        }
        else
        {
            But_Next.gameObject.transform.localPosition = But_Overt.gameObject.transform.localPosition;
        }

        // Chapter ids 5 and 8, and the last index of ms_StoryModeInfos, hide But_Overt even when
        // the branch above just enabled it.
        if (StoryModeManager.currentChapterId == 8 || StoryModeManager.currentChapterId == 5 || StoryModeManager.currentChapterId == StoryModeInfoData.ms_StoryModeInfos.Length - 1)
        {
            But_Overt.gameObject.SetActive(false);
        }
        //胜利并且关数等于8时播放胜利音效。
        if (mSuccess && ((StoryModeManager.currentLevelId % 9) == 8))
        {
            // Levels come in groups of nine, so level 17 gives 17 % 9 = 8, the last level of its
            // group. Invoke looks PlaySound up by name one second later, so renaming that method
            // silently stops the sound.
            ResultPanel.SetActive(true);
            Invoke("PlaySound", 1);
        }
        ButtonPanel.SetActive(true);
    }

    protected void PlaySound()
    {
        // With no clip assigned in the inspector, nothing plays.
        if (SuccessSound != null)
        {
            NGUITools.PlaySound(SuccessSound);
        }
    }

    private void StartPlayAnimationFailure()
    {

        // This path runs whenever a car or skin award is pending or the level's IsAccept is
        // nonzero, not only on failure. Only ASLevelInput, started with the largest last argument
        // (0.4), carries the move-out callback that continues the chain.
        ASLevelInput.delOnAnimationMoveOutFinish = OnAnimationBenefitTitleMoveOutDone;
        ASTitleSuccessFrame.MoveInAndOut(-300f, 120f, 0.2f, 3f, 0f);
        ASIconSprite.MoveInAndOut(-300f, 200f, 0.2f, 3f, 0.2f);

        ASLevelInput.MoveInAndOut(-300f, 120f, 0.2f, 3f, 0.4f);
        TitleSuccess.SetActive(true);
    }

    private void StartPlayAnimation()
    {
        // In the short path the strips only move in, and ASLevelInput's move-in end goes straight
        // to OnAnimationFinish with no reward panels.
        ASLevelInput.delOnAnimationMoveInFinish = OnAnimationFinish;
        ASTitleSuccessFrame.MoveIn(-300f, 120f, 0.2f, 0f);
        ASIconSprite.MoveIn(-300f, 200f, 0.2f, 0.2f);

        ASLevelInput.MoveIn(-300f, 120f, 0.2f, 0.4f);

        TitleSuccess.SetActive(true);
    }

    private void OnAnimationBenefitTitleMoveOutDone(GameObject go)
    {
        // Picks the next step in priority order. First comes the coin panel when
        // UnlockNewLevelAndChapter returned true, except on the last index of infoOfNewChapter and
        // on level ids 81 and 54. Next come the award panels on a win, then the coin reward on a
        // loss with IsAccept above 0, and otherwise the buttons directly.
        if (KeyMissionFreeSkinPass && StoryModeManager.currentLevelId != NewLevelInfoData.infoOfNewChapter.Length - 1 && StoryModeManager.currentLevelId != 81 && StoryModeManager.currentLevelId != 54)
        {
            OnAnimationBenefitCoinMoveOutDone();
        }
        else if (mSuccess)
        {
            StartBenefitAnimation(null);
        }
        else if (StoryModeManager.CurrentStoryModeInfo().IsAccept > 0)
        {
            StartBenefitCoinAnimation(null);
        }
        else
        {
            OnAnimationFinish(null);
        }
    }

    private void OnAnimationBenefitCoinMoveOutDone()
    {
        // The continuation hangs on the strip that ends last. When the entry is accomplished, both
        // strips run and the description carries it; otherwise the description is hidden and the
        // title strip carries it. Either way the next step is StartBenefitAnimation.
        if (StoryModeManager.CurrentStoryModeInfo().IsAccomplished)
        {
            ASBenefitCoinPanelDescrip.delOnAnimationMoveOutFinish = StartBenefitAnimation;
            ASBenefitCoinPanelDes.MoveInAndOut(-300f, 220f, 0.2f, 3f, 0f);
            ASBenefitCoinPanelDescrip.MoveInAndOut(-300f, 200f, 0.2f, 3f, 0.2f);
        }
        else
        {
            ASBenefitCoinPanelDescrip.gameObject.SetActive(false);
            ASBenefitCoinPanelDes.delOnAnimationMoveOutFinish = StartBenefitAnimation;
            ASBenefitCoinPanelDes.MoveInAndOut(-300f, 220f, 0.2f, 3f, 0f);
        }
        BenefitCoinPanel.SetActive(true);
    }

    protected void StartBenefitAnimation(GameObject go)
    {
        // A car or skin award set in UpdateResult takes precedence over the coin reward.
        if (KeyMissionCarPass)
        {
            StartBenefitCarAnimation(null);
        }
        else if (StoryModeManager.CurrentStoryModeInfo().IsAccept > 0)
        {
            StartBenefitCoinAnimation(null);
        }
    }

    protected void StartBenefitCoinAnimation(GameObject go)
    {
        // The callback is set before MoveIn, so the end of the description strip's move-in, the
        // later of the two, reaches OnAnimationFinish.
        ASBenefitPanelDescrip.delOnAnimationMoveInFinish = OnAnimationFinish;
        ASBenefitPanelTitleFrame.MoveIn(-300f, 120f, 0.2f, 0f);
        ASBenefitPanelDescrip.MoveIn(-300f, 200f, 0.2f, 0.2f);

        BenefitPanel.SetActive(true);
    }

    protected void StartBenefitCarAnimation(GameObject go)
    {
        // As the title starts moving in, RaceManager is asked to show the award car. The
        // description's move-in end then shows the buttons.
        ASBenefitCarAwardTitle.delOnAnimationMoveInStart = OnAnimationBenefitCarTitleStart;
        ASBenefitCarAwardDescrip.delOnAnimationMoveInFinish = OnAnimationFinish;
        ASBenefitCarAwardTitle.MoveIn(-300f, 220f, 0.2f, 0f);
        ASBenefitCarAwardDescrip.MoveIn(-300f, 200f, 0.2f, 0.2f);

        BenefitCarAward.SetActive(true);
    }

    private void OnAnimationBenefitCarTitleStart(GameObject go)
    {
        RaceManager.instance.ShowAwardCar();
    }

    // 更新结果显示, nStar为玩家获得的星星数量
    public void UpdateResult(bool bSuccess, int nStar, int nTime)
    {
        // Sprite names are one-based chapter numbers, so chapter id 0 uses sprite "1".
        IconSprite.spriteName = (StoryModeManager.currentChapterId + 1).ToString();

        mSuccess = bSuccess;
        if (bSuccess)
        {
            ResultSuccessLabel.text = i18n.GetString((int)I18nConstant.SR_RESULT_SUCCESS);
        }
        else
        {
            ResultSuccessLabel.text = i18n.GetString((int)I18nConstant.SR_RESULT_FAILURE);
            UMengConstant.CheckLoseLevel(StoryModeManager.currentLevelId);
        }

        if (bSuccess)
        {
            // On a win at the ninth level of a group, But_Overt is hidden when the chapter's car
            // (chapters below 9) still costs currency and shown otherwise. Other levels show
            // But_Next instead.
            if ((StoryModeManager.CurrentStoryModeInfo().NewLevelInfo.CircuitIndex % 9) == 8)
            {
                if ((StoryModeManager.currentChapterId < 9 && PainCarInfoManager.GetCarInfoById(StoryModeManager.currentChapterId).UnlockCurrency() > 0))
                {
                    But_Overt.gameObject.SetActive(false);
                }
                else
                {
                    But_Overt.gameObject.SetActive(true);
                }
            }
            else
            {
                But_Next.gameObject.SetActive(true);
            }
            But_Home.gameObject.SetActive(true);
        }
        else
        {
            But_Restart.gameObject.SetActive(true);
            But_Share.gameObject.SetActive(true);
        }

        // 显示奖励的星星数
        for (int i = 0; i < nStar; i++)
        {
            // Only the first nStar sprites switch to "Star"; the rest keep their prefab sprite. An
            // nStar above SuccessStarSprite.Length throws IndexOutOfRangeException.
            SuccessStarSprite[i].spriteName = "Star";
        }

        // 显示通关时间
        LabelLevel.text = string.Format(i18n.GetString((int)I18nConstant.STR_MISSION_COMPLETE_SECONDS), nTime);

        // 根据通关时间和关卡配置文件计算奖励
        int BenefitCoin = CalBenefitCoinAmount(nTime);

        // BenefitCoin is 0 when IsAccept is 0 or when the time factor truncates to 0. Car and skin
        // awards are only checked in that case.
        if (BenefitCoin == 0)
        {
            if (bSuccess)
            {
                // The chapter id indexes PainCarInfoData.Infos directly. The three checks below
                // use positions 0, 2 and 5 within a nine-level group, so at most one of them fills
                // the award labels and sets KeyMissionCarPass.
                PainCarInfo info = PainCarInfoData.Infos[StoryModeManager.currentChapterId];
                // The first level of a chapter (index % 9 == 0) unlocks a car that needs no
                // currency.
                if (info.IsLocked && info.UnlockCurrency() == 0 && StoryModeManager.currentLevelId % 9 == 0)
                {
                    info.UnlockCarImmediately();
                    LabelBenefitPanelDescrip.text = i18n.GetString((int)I18nConstant.STR_MISSION_COMPLETE_UNLOCK_CAR);
                    LabelCarAwardName.text = info.Name;
                    KeyMissionCarPass = true;
                }

                if (!info.IsPrimarySkinUnlock() && StoryModeManager.currentLevelId % 9 == 2)
                {
                    LabelBenefitPanelDescrip.text = i18n.GetString((int)I18nConstant.STR_MISSION_COMPLETE_UNLOCK_SKIN);
                    LabelCarAwardName.text = string.Format(i18n.GetString((int)I18nConstant.STR_DIALOG_SKIN_UNLOCK_MESSAGE), info.Name);
                    KeyMissionCarPass = true;
                }

                if (!info.IsFinalSkinUnlock() && StoryModeManager.currentLevelId % 9 == 5)
                {
                    LabelBenefitPanelDescrip.text = i18n.GetString((int)I18nConstant.STR_MISSION_COMPLETE_UNLOCK_SKIN);
                    LabelCarAwardName.text = string.Format(i18n.GetString((int)I18nConstant.STR_SELECT_CAR_MESSAGE), info.Name);
                    KeyMissionCarPass = true;
                }
            }
        }
        else
        {
            LabelBenefitCoin.text = BenefitCoin.ToString();
        }

        if (bSuccess)
        {
            Debug.Log("StoryModeManager.CurrentStoryModeInfo().IsAccomplished : " + StoryModeManager.CurrentStoryModeInfo().IsAccomplished);
            Debug.Log("!StoryModeManager.IsUnlockChapter(StoryModeManager.currentChapterId + 1) : " + !StoryModeManager.IsUnlockChapter(StoryModeManager.currentChapterId + 1));
            Debug.Log("!StoryModeManager.IsUnlockLevel(StoryModeManager.CurrentStoryModeInfo().NewLevelInfo.CircuitIndex + 1)" + !StoryModeManager.IsUnlockLevel(StoryModeManager.CurrentStoryModeInfo().NewLevelInfo.CircuitIndex + 1));
            // Next-chapter text applies when this entry is accomplished and a next chapter exists
            // and is still locked. The label argument is currentChapterId + 3 when the next
            // chapter's car costs currency, so chapter id 1 gives 4. It is + 2 when the current
            // chapter's car costs nothing or there is no next car. In the remaining case, neither
            // label changes.
            if (StoryModeManager.CurrentStoryModeInfo().IsAccomplished && StoryModeManager.currentChapterId + 1 < StoryModeInfoData.ms_StoryModeInfos.Length && !StoryModeManager.IsUnlockChapter(StoryModeManager.currentChapterId + 1))
            {
                // 解锁了下一章
                if ((StoryModeManager.currentChapterId + 1 < PainCarInfoData.Infos.Length) && PainCarInfoManager.GetCarInfoById(StoryModeManager.currentChapterId + 1).UnlockCurrency() > 0)
                {
                    LabelUnlockCarName.text = string.Format(i18n.GetString(((int)I18nConstant.STR_UNLOCK_LOCK_CAR)), StoryModeManager.currentChapterId + 3);
                    LabelBenefitCoinPanelDescrip.text = string.Format(i18n.GetString((int)I18nConstant.STR_UNLOCK_NEXT_CHAPTER), StoryModeManager.currentChapterId + 3, 1);
                }
                else if (!((StoryModeManager.currentChapterId + 1 < PainCarInfoData.Infos.Length) && PainCarInfoManager.GetCarInfoById(StoryModeManager.currentChapterId).UnlockCurrency() > 0))
                {
                    LabelUnlockCarName.text = string.Format(i18n.GetString(((int)I18nConstant.STR_UNLOCK_LOCK_CAR)), StoryModeManager.currentChapterId + 2);
                    LabelBenefitCoinPanelDescrip.text = string.Format(i18n.GetString((int)I18nConstant.STR_UNLOCK_NEXT_CHAPTER), StoryModeManager.currentChapterId + 2, 1);
                }
            }
            else if ((StoryModeManager.CurrentStoryModeInfo().NewLevelInfo.CircuitIndex % 9) + 1 < 9)
            {
                // For any level before a group's ninth, the text names the next level as group and
                // position. CircuitIndex 10 gives (11 / 9) + 1 = 2 and (11 % 9) + 1 = 3. The text
                // is set when that level is still locked or the player is in the newest unlocked
                // chapter.
                if (!StoryModeManager.IsUnlockLevel(StoryModeManager.CurrentStoryModeInfo().NewLevelInfo.CircuitIndex + 1) || StoryModeManager.currentChapterId == StoryModeManager.unlockChapterId)
                {
                    LabelBenefitCoinPanelDescrip.text = string.Format(i18n.GetString((int)I18nConstant.STR_UNLOCK_NEXT_CHAPTER), ((StoryModeManager.CurrentStoryModeInfo().NewLevelInfo.CircuitIndex + 1) / 9) + 1, ((StoryModeManager.CurrentStoryModeInfo().NewLevelInfo.CircuitIndex + 1) % 9) + 1);
                }
            }
            // This call comes after the IsUnlockChapter and IsUnlockLevel checks above. Its
            // boolean result steers OnAnimationBenefitTitleMoveOutDone.
            KeyMissionFreeSkinPass = StoryModeManager.UnlockNewLevelAndChapter();
        }

        // 更新玩家金币
        GameSettings.CountCoin += BenefitCoin;

        // The plain move-in path is taken only when no car or skin award was set and the level
        // pays no coins.
        if (!KeyMissionCarPass && StoryModeManager.CurrentStoryModeInfo().IsAccept == 0)
        {
            StartPlayAnimation();
        }
        else
        {
            StartPlayAnimationFailure();
        }
    }

    /// <summary>
    /// 计算获得的金币数量
    /// </summary>
    private int CalBenefitCoinAmount(int nUseTime)
    {
        // An IsAccept of 0 means the level pays no coins at all.
        if (StoryModeManager.CurrentStoryModeInfo().IsAccept == 0)
        {
            return 0;
        }

        // The factor starts at 1.1 and falls by 0.1 per unit of nUseTime, and the cast truncates
        // toward zero. IsAccept 1000 with nUseTime 5 gives (1.1 - 0.5) * 1000 = 600.
        return (int)((1.1 - (nUseTime * 0.1)) * StoryModeManager.CurrentStoryModeInfo().IsAccept);
    }
}
