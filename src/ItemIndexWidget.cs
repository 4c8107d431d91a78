/*
 * Draws page-indicator dots. Init creates size dots spaced by Utils.GetPositionOfList, all dimmed.
 * SetIndex dims every dot and lights the one at the clamped index.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemIndexWidget : AbstractWidget
{
    private const float NOT_SELECTED_ALPHA = 0.3f;

    private List<UISprite> mIndexList;
    public UIAtlas indexAtlas;
    public string indexName;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void Init(int size, int margin, int depth)
    {
        mIndexList = new List<UISprite>();
        int indexWidth = indexAtlas.GetSprite(indexName).width;
        int indexHeight = indexAtlas.GetSprite(indexName).height;
        for (int i = 0; i < size; i++)
        {
            UISprite index = NGUITools.AddSprite(gameObject, indexAtlas, indexName);
            index.transform.localPosition = new Vector3(Utils.GetPositionOfList(i,size,margin), 0, 0);
            index.depth = depth;
            index.height = indexHeight;
            index.width = indexWidth;
            index.alpha = NOT_SELECTED_ALPHA;
            mIndexList.Add(index);
        }
    }

    public void SetIndex(int index)
    {
        foreach (UISprite plane in mIndexList)
        {
            plane.alpha = NOT_SELECTED_ALPHA;
        }

        // Out-of-range indexes are clamped; with 5 dots, index 7 lights dot 4 and index -2 lights
        // dot 0.
        if (index < 0)
        {
            index = 0;
        }
        if (index >= mIndexList.Count)
        {
            index = mIndexList.Count - 1;
        }
        mIndexList[index].alpha = 1;
    }
}
