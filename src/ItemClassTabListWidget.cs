/*
 * Keeps the list of class tabs and forwards selection to a tab by its position in the list.
 * Disabled turns off every tab and then lays one trigger collider over the whole row, with a click
 * sound copied from the first tab.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemClassTabListWidget : AbstractWidget
{
    private List<ItemClassTabWidget> mItemClassTabWidgetList;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void CreateTabList(int count, Constant.VoidVoidDelegate callback)
    {
        // Replaces any earlier list with a new empty one, which SelectTab, InitTab and Disabled
        // index into.
        mItemClassTabWidgetList = new List<ItemClassTabWidget>();
       
    }

    public void SelectTab(int index, int selectedSubIndex)
    {
        mItemClassTabWidgetList[index].Selected(selectedSubIndex);
    }

    public void InitTab(int index)
    {
        mItemClassTabWidgetList[index].Selected();
    }

    public override void Disabled()
    {
        foreach (ItemClassTabWidget tab in mItemClassTabWidgetList)
        {
            tab.Disabled();
        }

        BoxCollider boxCollider = gameObject.AddComponent<BoxCollider>();
        boxCollider.isTrigger = true;
        // Each tab is 40 wide with an 8 gap between tabs, so three tabs give a width of 120 + 16 =
        // 136.
        boxCollider.size = new Vector3(40 * mItemClassTabWidgetList.Count + 8 * (mItemClassTabWidgetList.Count - 1), 40, 0);

        UIPlaySound playSound = gameObject.AddComponent<UIPlaySound>();
        playSound.audioClip = mItemClassTabWidgetList[0].GetComponent<UIPlaySound>().audioClip;
    }
}
