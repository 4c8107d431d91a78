/*
 * Shows one level card in the currently selected chapter. Create places the card by index and
 * calls Init, which reads the StoryModeInfo for currentChapterId and index and passes it to
 * showLevel. showLevel fills the texts, stars, icon, lock mask and either the best result or the
 * reward line. Clicking an unlocked card records currentLevelId and, half a second later, builds
 * the player's VehicleInfo and starts the race through RaceManager.StartLevel.
 */
using UnityEngine;

public class NewItemLevelWidget : AbstractWidget
{
    private StoryModeInfo mLevelInfo;
    private int mIndex;
    private UIEventListener.VoidDelegate mClickCallback;

    private UITexture maskTexture;

    private static Color running = new Color(0, 1.0f, 1.0f);
    private static Color racing = new Color(1.0f, 1.0f, 0, 0.8f);

    public UISprite[] starSprite;
    public UILabel mIndexLabel;
    public UILabel mNameLabel;
    public UILabel mTitleLabel;
    public UILabel mDescLabel;

    public UISprite mMaskSprite;
    public UISprite mBoardSprite;
    public UISprite mIconSprite;

    public GameObject mBestRecordObject;
    public UILabel mBestLabel;
    public GameObject mRankObject;
    public UILabel mRankLabel;
    public AudioClip mClickSound;

    /// <summary>
    /// The parameter has the same name as the field, and Init passes the field itself.
    /// </summary>
    private void showLevel(StoryModeInfo mLevelInfo)
    {
        if (null != mLevelInfo)
        {
            mTitleLabel.text = mLevelInfo.TaskName;
            mDescLabel.text = mLevelInfo.DdString;
            mBoardSprite.spriteName = (mIndex + 1).ToString();
            // The lock is checked by the level's circuit index, not by the card index, and only
            // unlocked cards get the click handler.
            if (StoryModeManager.IsUnlockLevel(mLevelInfo.NewLevelInfo.CircuitIndex))
            {
                mMaskSprite.gameObject.SetActive(false);
                SetDelegate(OnLevelClick);
            }
            else
            {
                mMaskSprite.gameObject.SetActive(true);
            }

            // The index label shows the one-based chapter number and the name label shows the
            // one-based card number.
            mIndexLabel.text = (StoryModeManager.currentChapterId + 1).ToString();
            mNameLabel.text = (mIndex + 1).ToString();
            //根据关卡是否完结加上黄色五角星
            for (int i = 0; i < 3; ++i)
            {
                // For example, a Star_level of 2 sets the first two sprites to "Star" and blanks
                // the third.
                if (i < mLevelInfo.Star_level)
                {
                    starSprite[i].spriteName = "Star";
                }
                else
                {
                    starSprite[i].spriteName = string.Empty;
                }
            }
            mIconSprite.spriteName = mLevelInfo.OptionString;
            // A rank of 0 shows the reward line instead of a best result. Only cards 0, 2 and 5
            // set text, using strings 1031, 1029 and 1030 with the car whose id is Level; other
            // cards keep the prefab text.
            if (0 == mLevelInfo.rank)
            {
                mBestRecordObject.SetActive(false);
                mRankObject.SetActive(true);
                //根据具体需求文档，分别显示不同奖有效期
                if (mIndex == 0)
                {
                    mRankLabel.text = string.Format(i18n.GetString(1031), PainCarInfoManager.GetCarInfoById(mLevelInfo.Level).Name);
                }
                if (mIndex == 2)
                {
                    mRankLabel.text = string.Format(i18n.GetString(1029), PainCarInfoManager.GetCarInfoById(mLevelInfo.Level).Name);
                }
                if (mIndex == 5)
                {
                    mRankLabel.text = string.Format(i18n.GetString(1030), PainCarInfoManager.GetCarInfoById(mLevelInfo.Level).Name);
                }
            }
            else
            {
                mBestRecordObject.SetActive(true);
                mRankObject.SetActive(false);
                mBestLabel.text = mLevelInfo.rank.ToString();
            }
        }
    }
    #region event method
    void OnLevelClick(GameObject go)
    {
        // The level id is written at once, while the race starts after the 0.5 s Invoke, which
        // looks up the method by its name.
        StoryModeManager.currentLevelId = mLevelInfo.NewLevelInfo.CircuitIndex;
        Invoke("StartGameInvoke", 0.5f);
    }

    protected void StartGameInvoke()
    {
        NewLevelInfo levelData = mLevelInfo.NewLevelInfo;
        PainCarInfo carInfo = PainCarInfoManager.GetCurrentCarInfo();
        // Circuit 0 uses the car at PainCarInfoData.Infos[8] instead of the current car.
        if (0 == levelData.CircuitIndex)
        {
            carInfo = PainCarInfoData.Infos[8];
        }
        // The chosen car's colour is reset to its show colour before the race.
        carInfo.current_color_id = carInfo.cars_show_color_id;
        UMengConstant.CheckPlayLevelViaPlay(levelData.CircuitIndex); //检查玩过的关卡busiz
        VehicleInfo player1 = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, carInfo, null);
        //由UI设定
        RaceManager.StartLevel(RaceConfig.GetLevelConfig(levelData, player1), player1, levelData.PositionOfTip);
    }
    #endregion

    public NewItemLevelWidget Init(int index, UIEventListener.VoidDelegate callback)
    {
        // Reads the currently selected chapter, so currentChapterId must be set before creating
        // items.
        mLevelInfo = StoryModeInfoData.ms_StoryModeInfos[StoryModeManager.currentChapterId][index];
        mIndex = index;
        mClickCallback = callback;
        AdaptView();
        showLevel(mLevelInfo);
        return this;
    }

    public static NewItemLevelWidget Create(GameObject parent, int index, UIEventListener.VoidDelegate callback)
    {
        GameObject item = GameObject.Instantiate(Resources.Load("Prefab/Component/NewItemLevel")) as GameObject;
        item.transform.parent = parent.transform;
        // Cards are 220 apart starting at x -258, so index 2 sits at x 182.
        item.transform.localPosition = new Vector3(-258 + 220 * index, -35, 0);
        item.transform.localScale = parent.transform.localScale;
        item.transform.localEulerAngles = parent.transform.localEulerAngles;

        return item.GetComponent<NewItemLevelWidget>().Init(index, callback);
    }
}
