/*
 * Shows a small count badge at a corner. Create places it at the given position with unit scale
 * and calls init, which raises its draw depth by index. SetValue picks a gray or normal background
 * and resizes the background to fit the new text.
 */
using UnityEngine;

public class ItemMarkCornerWidget : AbstractWidget
{
    private const string MARK_CORNER_GRAY = "bg_amount_gray";
    private const string MARK_CORNER = "bg_amount";

    public UISprite mBackgroundSprite;
    public UILabel mValueLabel;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public ItemMarkCornerWidget init(int index)
    {
        // Adding the same index to both depths keeps the label and background in the same order,
        // while later badges draw above earlier ones.
        mBackgroundSprite.depth += index;
        mValueLabel.depth += index;
        return this;
    }

    public void SetValue(int value)
    {
        // Zero or negative counts use the gray background.
        if (value <= 0)
        {
            mBackgroundSprite.spriteName = MARK_CORNER_GRAY;
        }
        else
        {
            mBackgroundSprite.spriteName = MARK_CORNER;
        }
        // The label width is read before and after the text changes, and the difference is applied
        // to the background, so the padding around the text stays the same.
        int oldTextWidth = mValueLabel.width;
        mValueLabel.text = value.ToString();
        int newTextWidth = mValueLabel.width;
        mBackgroundSprite.width += (newTextWidth - oldTextWidth);
    }

    public static ItemMarkCornerWidget Create(GameObject parent, Vector3 pos, int index)
    {
        GameObject item = GameObject.Instantiate(Resources.Load("Prefab/Component/ItemMarkCorner")) as GameObject;
        item.transform.parent = parent.transform;
        item.transform.localPosition = pos;
        item.transform.localScale = new Vector3(1, 1, 1);
        item.transform.localEulerAngles = new Vector3(0, 0, 0);

        return item.GetComponent<ItemMarkCornerWidget>().init(index);
    }
}
