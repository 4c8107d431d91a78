using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the first count star objects and destroys the rest. A count at or above the list size
/// keeps them all, and destroyed stars do not come back.
/// </summary>
public class ItemStarListWidget : AbstractWidget
{
    public List<GameObject> starList;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetStarCount(int count)
    {
        for (int i = count; i < starList.Count; ++i)
        {
            Destroy(starList[i]);
        }
    }
}
