/*
 * Shows one upgrade row with its name, value, a segmented level bar, a cost and an upgrade button.
 * Init sets the texts and the button callback. ResetLayout rebuilds the segments to fit maxWidth.
 * UpdateValue fills segments up to the level and shows either the cost or the max-level state.
 * ResetLayout must run before UpdateValue, because UpdateValue indexes the segment lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemUpgradeWidget : AbstractWidget
{
    private List<UISprite> mSpriteList = new List<UISprite>();
    private List<UISprite> mSpecialColorSpriteList = new List<UISprite>();

    private int mCount;
    private int mMaxWidth;
    private int mItemMargin;
    private int mItemWidth;

    public UIAtlas mAtlas;

    public string mMainSpriteName;
    public string mLevelPointSpriteName;

    public UILabel mItemText;
    public UILabel mValueText;
    public UILabel mCostValueText;
    public UILabel mMaxLevelText;
    public GameObject mCostObject;
    public GameObject mLevelNode;
    public IconButtonWidget mUpgradeBtn;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void Init(string itemText, string valueText, UIEventListener.VoidDelegate callback)
    {
        mItemText.text = itemText;
        mValueText.text = valueText;
        mUpgradeBtn.SetDelegate(callback);
    }

    public void ResetLayout(int count, int itemMargin, int maxWidth)
    {
        ResetLayout(count, itemMargin, maxWidth, null);
    }

    public void ResetLayout(int count, int itemMargin, int maxWidth, string levelPointSpriteName)
    {
        mCount = count;
        mItemMargin = itemMargin;
        mMaxWidth = maxWidth;
        // Integer width per segment; for example, maxWidth 300, margin 4 and count 5 give (300 -
        // 16) / 5 = 56, and the remainder is dropped.
        mItemWidth = (mMaxWidth - itemMargin * (count - 1)) / count;//计算每个element宽度

        // Old segments are destroyed before the lists are replaced, so repeated layouts do not
        // pile up.
        foreach (UISprite sprite in mSpriteList)
        {
            GameObject.Destroy(sprite.gameObject);
        }
        foreach (UISprite sprite in mSpecialColorSpriteList)
        {
            GameObject.Destroy(sprite.gameObject);
        }

        mSpriteList = new List<UISprite>();
        mSpecialColorSpriteList = new List<UISprite>();

        for (int i = 0; i < mCount; ++i)
        {
            UISprite item = NGUITools.AddSprite(mLevelNode, mAtlas, mMainSpriteName);
            item.type = UISprite.Type.Sliced;
            item.pivot = UIWidget.Pivot.Left;
            // With a left pivot, each segment starts at i * (width + margin); with width 56 and
            // margin 4, segment 2 starts at x 120.
            item.transform.localPosition = new Vector3((i * (mItemWidth + mItemMargin)), 0, 0);
            item.depth = 15;
            item.width = mItemWidth;
            item.height = mAtlas.GetSprite(mMainSpriteName).height;
            mSpriteList.Add(item);
            
            if (!string.IsNullOrEmpty(levelPointSpriteName))
            {
                var pointSprite = NGUITools.AddSprite(mLevelNode, mAtlas, levelPointSpriteName);
                pointSprite.type = UISprite.Type.Simple;
                pointSprite.pivot = UIWidget.Pivot.Center;
                // Each point is centred on its segment and raised by 2. It starts as
                // half-transparent cyan until UpdateValue sets its alpha to 1.
                pointSprite.transform.localPosition = item.transform.localPosition + new Vector3(mItemWidth / 2, 2, 0);
                pointSprite.depth = 16;
                pointSprite.color = new Color(0, 1, 1, 0.5f);
                pointSprite.width = 30;
                pointSprite.height = 30;
                mSpecialColorSpriteList.Add(pointSprite);
            }
        }
    }

    public void UpdateValue(int level, string value, string costValue, int condition)
    {
        mMaxLevelText.text = value;
		// A negative condition means no further upgrade: the cost objects are destroyed and the
		// button shows string 314 instead of a currency amount.
		if (condition >= 0) 
		{
            mCostValueText.text = costValue;
            mUpgradeBtn.ShowCurrencyContent(condition);
		}
        else
        {
            //隐藏消费东西
            Destroy(mCostObject);
            Destroy(mCostValueText);
            mUpgradeBtn.ShowLabelContent(i18n.GetString(314));
            mUpgradeBtn.Disabled(false);
        }

        // Level is zero-based, so level 2 fills segments 0 through 2. Segments above the level
        // keep whatever sprite they had.
        for (int i = 0; i < level + 1; ++i)
        {
            mSpriteList[i].spriteName = mLevelPointSpriteName;
            // Points are touched only when ResetLayout was given a point sprite name.
            if (null != mSpecialColorSpriteList && 0 < mSpecialColorSpriteList.Count)
            {
                mSpecialColorSpriteList[i].alpha = 1.0f;
            }
        }
    }
}
