/*
 * Shows one car-class tab with a row of dots for its sub-classes. Create places the tab among the
 * others and calls Init, which sets both class sprites from GameData.CarScoreLevel and builds one
 * dot per sub-class. Selected(int) leaves a pending sub-index that OnChange uses up. OnChange dims
 * every dot and lights either the pending one or the first one, and it runs the click callback
 * only in the second case.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemClassTabWidget : AbstractWidget
{
    public UIAtlas mClassAtlas;

    private const float NOT_SELECTED_ALPHA = 0.3f;

    private const string CLASS_IMAGE_NAME = "ico_carClass_";
    private const string BIG_CLASS_IMAGE_NAME = "ico_carClassBig_";
    private List<UISprite> mIndexList;
    public UIToggle mIndexToggle;
    public UISprite mClassSprite;
    public UISprite mBigClassSprite;
    public GameObject mListParent;
    public string mIndexName;

    private int mClassIndex;

    private Constant.VoidVoidDelegate mClickCallback;

    /// <summary>
    /// A value of -1 means no sub-index is pending, and OnChange sets it back to -1 after using it.
    /// </summary>
    private int mSelectedSubIndex = -1;

    /// <summary>
    /// Stays true until the first OnChange, so that first change does not reset
    /// GameSettings.mLastSelectSubClassIndex.
    /// </summary>
    private bool mIsCreating = true;

    public override void Start()
    {
        base.Start();
    }

    public void Selected()
    {
        mIndexToggle.value = true;
    }

    public void Selected(int selectedSubIndex)
    {
        mSelectedSubIndex = selectedSubIndex;
        // When the toggle is already on, OnChange is called directly so the pending sub-index is
        // still applied.
        if (mIndexToggle.value) 
        {
            OnChange();
        }
        mIndexToggle.value = true;
       
    }

    public void OnChange()
    {
        foreach (UISprite index in mIndexList)
        {
            index.alpha = NOT_SELECTED_ALPHA;
        }
        if (mIndexToggle.value)
        {
            // A pending sub-index only lights its dot, without running the callback. Otherwise the
            // first dot is lit and the callback runs.
            if (mSelectedSubIndex >= 0)
            {
                mIndexList[mSelectedSubIndex].alpha = 1;
                mSelectedSubIndex = -1;
            }
            else
            {
                if (!mIsCreating)
                {
                    GameSettings.mLastSelectSubClassIndex = 0; //重置子类
                }
                mIndexList[0].alpha = 1;
                mClickCallback();
            }
        }
        mIsCreating = false;
    }

	public ItemClassTabWidget Init(Constant.VoidVoidDelegate callback, int index, int size)
	{
        mClickCallback = callback;
        mClassIndex = index;
        
        string classSpriteName = GameData.CarScoreLevel[index].ToLowerInvariant();
        mClassSprite.spriteName = CLASS_IMAGE_NAME + classSpriteName;    //"ico_carClass_a";
        mBigClassSprite.spriteName = BIG_CLASS_IMAGE_NAME + classSpriteName;

        mIndexList = new List<UISprite>();
        int indexWidth = mClassAtlas.GetSprite(mIndexName).width;
        int indexHeight = mClassAtlas.GetSprite(mIndexName).height;
        
        // Centres the dots 10 apart; for example, size 5 gives a factor of 2 and dots at x -20,
        // -10, 0, 10 and 20.
        float factor = (size - 1) / 2.0f;
        
        for (int i = 0; i < size; i++)
        {
            UISprite dot = NGUITools.AddSprite(mListParent, mClassAtlas, mIndexName);
            dot.transform.localPosition = new Vector3((i - factor) * 10, 0, 0);
            dot.depth = 15;
            dot.height = indexHeight;
            dot.width = indexWidth;
            dot.alpha = NOT_SELECTED_ALPHA;
            mIndexList.Add(dot);
        }

        return this;
    }

    public static ItemClassTabWidget Create(GameObject parent, Constant.VoidVoidDelegate callback, int index, int size, int subCount)
	{
        GameObject item = GameObject.Instantiate(Resources.Load("Prefab/Component/ItemClassTab")) as GameObject;
		item.transform.parent = parent.transform;
        float mid = (size - 1) / 2.0f;
        // Tabs are 48 apart and centred on the parent; with size 4, mid is 1.5 and index 0 sits at
        // x -72.
        item.transform.localPosition = new Vector3((index - mid) * 48, 0, 0);
		item.transform.localScale = parent.transform.localScale;
		item.transform.localEulerAngles = parent.transform.localEulerAngles;
        // Init receives subCount as its size, so subCount sets the number of dots while size only
        // sets the tab's position.
        return item.GetComponent<ItemClassTabWidget>().Init(callback,index,subCount);
	}

	public override void Disabled()
	{
		GetComponent<BoxCollider>().enabled = false;
	}
}
