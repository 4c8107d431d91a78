/*
 * Holds one car's fixed settings and its saved progress. The constructor stores level speeds,
 * upgrade purchase ids and the unlock purchase id. InitData then loads the level, the lock state
 * and two cooldown start times from PlayerPrefs, under keys made of a prefix plus the model name.
 * An upgrade takes two steps: UpgradeCar buys the current level's item, and its callback
 * StartUpgradeColddown saves the start time. A later CheckUpgradeSuccess raises the level once the
 * cooldown has passed; a start time equal to TIME_RESET means no cooldown is running.
 */
using UnityEngine;
using System;
using System.Globalization;

public class PainCarInfo
{
    private const String KEY_CURRENT_LEVEL = "CurrentLevel";
    private const String KEY_LOCK_STATE = "LockState";

    private const int PERCENT = 100;

    private const String KEY_UPGRADE_CD = "UpgradeCd";
    private const String KEY_UNLOCK_CD = "UnlockCd";
    /// <summary>
    /// Start time that means no cooldown is running. It is saved and compared both as a string and
    /// as a parsed DateTime.
    /// </summary>
    private const String TIME_RESET = "12/31/2014 00:00:00";

    private int mClassIndex;
    private string mModelName;
    private string mUnlockContent;

    private float mBaseSpeed;

    private float mStability;

    private bool mLocked;

    /// <summary>
    /// Purchase id for unlocking. -1 means the car cannot be bought, so BuyCar does nothing and
    /// UnlockCurrency returns 0.
    /// </summary>
    private int mBuyId;

    private int mCurrentLevel;
    private int mMaxLevel;
    private string mName;
    private string mIconName;

    private string mExtra;

    private int mUnlockColddown;

    private CommonController mCommonController;
    private UIEventListener.VoidDelegate mBuyCarDel;
    private UIEventListener.VoidDelegate mUpgradeDel;

    private DateTime mUnlockStartDate;
    private DateTime mUpgradeStartDate;

    /// <summary>
    /// Top speed for each level, indexes 0 to 5, so levels run from 0 up to a MaxLevel of at most
    /// 5. The constructor overwrites every slot.
    /// </summary>
    private float[] mSpeeds = new float[] { 0, 3, 7, 12, 20, 30 };

    /// <summary>
    /// Purchase id of the item that upgrades the car from level i to level i+1.
    /// </summary>
    private int[] mSkillId = new int[5];

    /// <summary>
    /// Upgrade cooldown in seconds, indexed by the level being left; the constructor sets all five
    /// to 3.
    /// </summary>
    private int[] mUpgradeColddown = new int[5];

    public PainCarInfo(
        int classIndex,
        string modelName,
        int unlockColddown,
        int unlockContent,
        float speedLevel0,
        float stability,
        bool needUnlock,
        int unlockStateRmb,
        int unlockStateCoin,
        int maxLevel,
        int skill1,
        int skill2,
        int skill3,
        int skill4,
        int skill5,
        float speedLevel1,
        float speedLevel2,
        float speedLevel3,
        float speedLevel4,
        float speedLevel5)
    {
        this.mClassIndex = classIndex;
        this.mModelName = modelName;
        this.mUnlockContent = i18n.GetString(unlockContent);
        this.mUnlockColddown = unlockColddown;
        this.mBaseSpeed = speedLevel0;
        this.mStability = stability;
        this.mLocked = needUnlock;

        // One of the two ids is chosen once, at construction, by a Payment check.
        if (Payment.IsChinaTelecom())
        {
            this.mBuyId = unlockStateCoin;
        }
        else
        {
            this.mBuyId = unlockStateRmb;
        }
        this.mMaxLevel = maxLevel;
        // The model name is also the display name, the icon name and the suffix of every
        // PlayerPrefs key, as in "CurrentLevel" + name.
        this.mName = this.mModelName;
        this.mSkillId[0] = skill1;
        this.mSkillId[1] = skill2;
        this.mSkillId[2] = skill3;
        this.mSkillId[3] = skill4;
        this.mSkillId[4] = skill5;
        this.mSpeeds[0] = speedLevel0;
        this.mSpeeds[1] = speedLevel1;
        this.mSpeeds[2] = speedLevel2;
        this.mSpeeds[3] = speedLevel3;
        this.mSpeeds[4] = speedLevel4;
        this.mSpeeds[5] = speedLevel5;

        for (int i = 0; i < 5; i++)
        {
            mUpgradeColddown[i] = 3;
        }
        this.mIconName = this.mName;
        // Runs last, so the saved state overrides the values set above.
        InitData();
    }

    private void InitData()
    {
        mCurrentLevel = PlayerPrefs.GetInt(KEY_CURRENT_LEVEL + mName, 0);
        // 2 is the default when nothing is saved; only a saved 1 or 0 overrides the constructor's
        // needUnlock, so an unlocked car stays unlocked in later runs.
        int lockState = PlayerPrefs.GetInt(KEY_LOCK_STATE + mName, 2);
        if (lockState == 1)
        {
            mLocked = true;
        }
        if (lockState == 0)
        {
            mLocked = false;
        }
        // Dates are saved and parsed in the invariant culture, so the month-first sentinel and the
        // saved dates read the same under any device locale.
        mUpgradeStartDate = DateTime.Parse(PlayerPrefs.GetString(KEY_UPGRADE_CD + mName, TIME_RESET), CultureInfo.InvariantCulture);
        mUnlockStartDate = DateTime.Parse(PlayerPrefs.GetString(KEY_UNLOCK_CD + mName, TIME_RESET), CultureInfo.InvariantCulture);

		// An upgrade whose cooldown ended while the game was closed is applied at load, with no
		// callback.
		CheckUpgradeSuccess(null);
    }

    #region Public
    public void UpgradeCar(AbstractController parentController, UIEventListener.VoidDelegate del)
    {
        // A fully upgraded car has no next item, and returning here keeps mSkillId from being read
        // at index 5.
        if (mCurrentLevel == mMaxLevel)
        {
            return;
        }
        this.mUpgradeDel = del;
        // The level does not change here. Only StartUpgradeColddown, when BuyInfoModel.Buy calls
        // it, starts the timer, and del runs after that.
        BuyInfoModel.Buy(mSkillId[mCurrentLevel], null, parentController, StartUpgradeColddown);

    }

    public void BuyCar(AbstractController parentController, UIEventListener.VoidDelegate del)
    {
        if (!mLocked)
        {
            return;
        }
        if (mBuyId != -1)
        {
            this.mBuyCarDel = del;
            BuyInfoModel.Buy(mBuyId, null, parentController, UnlockCarImmediately);
        }
    }

    public string IconName
    {
        get { return mIconName; }
    }

    /// <summary>
    /// Unlock without a purchase. It saves 0, so InitData treats the car as unlocked on the next
    /// load; calls on an unlocked car do nothing.
    /// </summary>
    public void UnlockCarImmediately()
    {
        if (!mLocked)
        {
            return;
        }
        this.mLocked = false;
        PlayerPrefs.SetInt(KEY_LOCK_STATE + mName, 0);
    }

    private void UnlockCarImmediately(string infoId)
    {
        // Purchase callback: it passes the unlock price and class index to the two static checks,
        // unlocks the car, then calls the stored delegate.
        UMengConstant.CheckBuyCarCurrency(UnlockCurrency());
        UMengConstant.CheckCarUnlockViaExchange(ClassIndex);

        UnlockCarImmediately();
        if (null != mBuyCarDel) { mBuyCarDel(null); }
    }

    public void StartUpgradeColddown(string infoId)
    {
        this.mUpgradeStartDate = DateTime.Now;
        // Saved as an invariant-culture string that differs from the sentinel text, so
        // IsUpgradeColddowning reports true until the upgrade is applied.
        PlayerPrefs.SetString(KEY_UPGRADE_CD + mName, this.mUpgradeStartDate.ToString(CultureInfo.InvariantCulture));

        if (null != mUpgradeDel) { mUpgradeDel(null); }
    }

    public void StartUnlockColddown(UIEventListener.VoidDelegate buyCarDel)
    {
        this.mUnlockStartDate = DateTime.Now;
        PlayerPrefs.SetString(KEY_UNLOCK_CD + mName, this.mUnlockStartDate.ToString(CultureInfo.InvariantCulture));
        this.mBuyCarDel = buyCarDel;
    }

    public void CheckUpgradeSuccess(UIEventListener.VoidDelegate func) 
    {
        // At max level no cooldown applies, and mUpgradeColddown has no slot for that level.
        if (mCurrentLevel >= mMaxLevel)
        {
            return;
        }

        if (mUpgradeStartDate.CompareTo(DateTime.Parse(TIME_RESET, CultureInfo.InvariantCulture)) != 0)
        {
            // With a 3 s cooldown started at T, a check at T+4 s raises level 2 to 3, saves it and
            // resets the start time to the sentinel. Each call adds at most one level.
            if (mUpgradeStartDate.AddSeconds(mUpgradeColddown[mCurrentLevel]).CompareTo(DateTime.Now) < 0)
            {
                mCurrentLevel++;

                Debug.Log("Check Upgrade");

                PlayerPrefs.SetInt(KEY_CURRENT_LEVEL + mName, mCurrentLevel);
                // Both the saved string and the field go back to the sentinel, so
                // IsUpgradeColddowning and this check agree that nothing is running.
                PlayerPrefs.SetString(KEY_UPGRADE_CD + mName, TIME_RESET);
                mUpgradeStartDate = DateTime.Parse(TIME_RESET, CultureInfo.InvariantCulture);

                if (null != func)
                {
                    func(null);
                }
            }
        }
    }

    public void CheckUnlockSuccess(UIEventListener.VoidDelegate func)
    {
        if (mUnlockStartDate.CompareTo(DateTime.Parse(TIME_RESET, CultureInfo.InvariantCulture)) != 0)
        {
            // Same pattern for timed unlocks, using the car's single unlock cooldown in seconds.
            if (mUnlockStartDate.AddSeconds(mUnlockColddown).CompareTo(DateTime.Now) < 0)
            {
                UnlockCarImmediately();
                PlayerPrefs.SetString(KEY_UNLOCK_CD + mName, TIME_RESET);
                mUnlockStartDate = DateTime.Parse(TIME_RESET, CultureInfo.InvariantCulture);

                if (null != func)
                {
                    func(null);
                }
            }
        }
    }

    public bool IsUnlockColddowning()
    {
        // Reads the saved string rather than the field, so it reflects the last value written to
        // PlayerPrefs.
        return !PlayerPrefs.GetString(KEY_UNLOCK_CD + mName, TIME_RESET).Equals(TIME_RESET);
    }
    public bool IsUpgradeColddowning()
    {
        return !PlayerPrefs.GetString(KEY_UPGRADE_CD + mName, TIME_RESET).Equals(TIME_RESET);
    }

    public DateTime UnlockColddownStartTime()
    {
        return mUnlockStartDate;
    }

    public DateTime UpgradeColddownStartTime()
    {
        return mUpgradeStartDate;
    }

    public int UpgradeColddownTime()
    {
        // Returns 0 at max level, where the cooldown array has no entry.
        if (mCurrentLevel >= mMaxLevel)
        {
            return 0;
        }
        return mUpgradeColddown[mCurrentLevel];
    }

    public int UnlockColddownTime()
    {
        return mUnlockColddown;
    }

    public static string GetNameObj2Show(int classIndex)
    {
        // Class index 3 gives "3_SHOW".
        return classIndex + "_SHOW";
    }

    public static string GetNameObj2Play(string carModelName)
    {
        return carModelName;
    }

    public string GetRandomSkinSource()
    {
        return "Prefab/Vehicles/" + RandomSkinName;
    }

    public string RandomSkinName
    {
        get 
        {
            string skin = "_B";
            // Range with int bounds excludes 3, so 0, 1 and 2 each pick one of the three suffixes.
            int seed = UnityEngine.Random.Range(0, 3);
            switch (seed)
            {
                case 0: skin = "_B"; break;
                case 1: skin = "_A"; break;
                case 2: skin = "_S"; break;
            }
            return this.mModelName + skin;
        }
    }

    public int MaxLevel
    {
        get { return mMaxLevel; }
    }

    public int CurrentLevel
    {
        get { return mCurrentLevel; }
    }

    public float CurrentSpeed
    {
        // mSpeeds has six entries, so this holds for levels 0 to 5.
        get { return mSpeeds[mCurrentLevel];}
    }

    public float SpeedIncrement
    {
        // Level 0 has no previous speed, so its gain is 0. With speeds 130, 133 and 137 for levels
        // 0 to 2, level 2 gives 4.
        get { return mCurrentLevel == 0 ? 0 : mSpeeds[mCurrentLevel] - mSpeeds[mCurrentLevel - 1]; }
    }

    public float MaxSpeed
    {
        // Top speed at full upgrade; with MaxLevel 5 this is the last entry.
        get { return mSpeeds[mMaxLevel]; }
    }

    public float Stability
    {
        get { return mStability; }
    }

    public bool IsBaseSkinUnlock()
    {
        return !mLocked;
    }

    public bool IsPrimarySkinUnlock()
    {
        // A locked car always shows the base skin. The level checked is the class's block start
        // plus 2, so class 2 checks level 2 * LEVEL_CAPACITY + 2.
        return !mLocked && StoryModeManager.IsPassedLevel(this.mClassIndex * StoryModeManager.LEVEL_CAPACITY + 2);
    }

    public bool IsFinalSkinUnlock()
    {
        return !mLocked && StoryModeManager.IsPassedLevel(this.mClassIndex * StoryModeManager.LEVEL_CAPACITY + 5);
    }

    public string GetResourcePath()
    {
        return "Prefab/Vehicles/" + SkinName;
    }

    public int ClassIndex
    {
        get { return this.mClassIndex; }
    }

    public string Name
    {
        get { return this.mName; }
    }

    public string SkinName
    {
        get
        {
            // Skins are checked from highest to lowest: the final skin needs the later level (+5),
            // the primary skin the earlier one (+2), and otherwise the name ends in "_B".
            if (IsFinalSkinUnlock())
            {
                return this.mModelName + "_S";
            }
            else if (IsPrimarySkinUnlock())
            {
                return this.mModelName + "_A";
            }
            else
            {
                return this.mModelName + "_B";
            }
        }
    }

    public string Extra{
        get { return this.mExtra; }
        set { this.mExtra = value; }
    }

    public string UnlockContent
    {
        get { return this.mUnlockContent;}
    }

    public bool IsLocked
    {
        get { return this.mLocked; }
    }

    //展示用颜色与比赛用颜色
    public int cars_show_color_id { get; set; }
    public int current_color_id { get; set; }

    public int BuyId()
    {
        return mBuyId;
    }

    public int UpgradeCurrency
    {
        get
        {
            if (mCurrentLevel < mMaxLevel)
            {
                // Price of the next upgrade, read from BuyInfoModel by the current level's
                // purchase id.
                return BuyInfoModel.GetInfo(mSkillId[mCurrentLevel]).Value;
            }
            return 0;
        }
    }
    public int UnlockCurrency()
    {
        if (mBuyId >= 0)
        {
            return BuyInfoModel.GetInfo(mBuyId).Value;
        }
        return 0;
    }
    #endregion
}
