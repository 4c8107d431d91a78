/*
 * Shows a row of medal slots. SetMedal(count) marks the first count slots as obtained and the rest
 * as empty, and destroys the whole row when count is zero or less.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemMedalListWidget : AbstractWidget
{
    public List<ItemMedalWidget> medalList;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetMedal(int count)
    {
        if (count > 0)
        {
            for (int i = 0; i < count; i++)
            {
                medalList[i].SetStateGetted();
            }
            for (int i = count; i < medalList.Count; i++)
            {
                medalList[i].SetStateNull();
            }
        }
        else
        {
            Destroy(this.gameObject);
        }
       
    }
}
