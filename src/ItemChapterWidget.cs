/*
 * Shows one chapter button in the story-mode chapter row. Create instantiates the prefab, places
 * it by index and calls Init, which stores the parent, index and callback and then runs InitData
 * to set the board sprite, lock icon, labels and current-chapter dot. Only an unlocked chapter
 * gets OnChapterClick as its click handler. A click plays the sound and, half a second later,
 * writes the index into StoryModeManager.currentChapterId and calls the stored callback with null.
 */
using UnityEngine;

public class ItemChapterWidget : AbstractWidget
{
    private GameObject mParent;
    private int mIndex;

    private UIEventListener.VoidDelegate mClickCallback;
    private int mChapterState;
    public UISprite mBoardSprite;
    public UISprite mLockSprite;

    public UILabel mIndexLabel;
    public UILabel mCostLabel;
    public UISprite mDotSprite;

    public AudioClip mClickSound;

    public override void Start ()
    {
        base.Start();
    }

    public void InitData()
    {
        mBoardSprite.spriteName = (mIndex + 1).ToString();
        // For the first nine chapters, a car with the same id that has a nonzero unlock currency
        // decides the lock through its IsLocked flag. Every other chapter falls back to
        // StoryModeManager.IsUnlockChapter. Locked chapters get no click delegate.
        if (9 > mIndex && PainCarInfoManager.GetCarInfoById(mIndex).UnlockCurrency() > 0)
        {
            if (!PainCarInfoManager.GetCarInfoById(mIndex).IsLocked)
            {
                mLockSprite.gameObject.SetActive(false);

                SetDelegate(OnChapterClick);
            }
            else
            {
                mLockSprite.gameObject.SetActive(true);
            }
        }
        else if (StoryModeManager.IsUnlockChapter(mIndex))
        {
            mLockSprite.gameObject.SetActive(false);

            SetDelegate(OnChapterClick);
        }
        else
        {
            mLockSprite.gameObject.SetActive(true);
        }

        // The value is shown one-based, so a duration of 0 is shown as "1".
        mIndexLabel.text = (StoryModeManager.CurrentSelectChapterDuration(mIndex) + 1).ToString();

        // From index 9 up, the cost label keeps whatever the prefab holds.
        if (mIndex < 9)
        {
            mCostLabel.text = string.Format(i18n.GetString(1052), PainCarInfoManager.GetCarInfoById(mIndex).Name);
            if (PainCarInfoManager.GetCarInfoById(mIndex).UnlockCurrency() > 0)
            {
                mCostLabel.gameObject.SetActive(true);
            }
            else
            {
                mCostLabel.gameObject.SetActive(false);
            }
        }
        // The dot is only ever switched on here, never off.
        if (mIndex == StoryModeManager.currentChapterId)
        {
            mDotSprite.gameObject.SetActive(true);
        }
    }

    #region event method
    
    void OnChapterClick(GameObject go)
    {
        NGUITools.PlaySound(mClickSound, NGUITools.soundVolume);
        // Invoke looks up the method by its name string, so renaming SelectChapterInvoke stops the
        // delayed selection without any compile error.
        Invoke("SelectChapterInvoke", 0.5f);
    }
    protected void SelectChapterInvoke()
    {
        StoryModeManager.currentChapterId = mIndex;
        mClickCallback(null);
    }

    #endregion

    public void Init(GameObject parent, int index, UIEventListener.VoidDelegate callback)
	{
		mParent = parent;
		mIndex = index;
        mClickCallback = callback;
        InitData();
	}
	
	public static ItemChapterWidget Create(GameObject parent, int index, UIEventListener.VoidDelegate callback)
	{
        GameObject item = GameObject.Instantiate(Resources.Load("Prefab/Component/ItemChapter")) as GameObject;
		item.transform.parent = parent.transform;
        // Buttons sit 144 apart starting at x -300; for example, index 3 lands at x 132.
        item.transform.localPosition = new Vector3(-300 + index * 144, -20, 0);
		item.transform.localScale = parent.transform.localScale;
		item.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		// The parent's own parent is what Init stores as mParent, not the container passed in.
		item.GetComponent<ItemChapterWidget>().Init(parent.transform.parent.gameObject, index, callback);
		return item.GetComponent<ItemChapterWidget>();
	}
}
