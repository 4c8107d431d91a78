/*
 * A button with an icon, a main and a sub label, and a corner mark. It sets sprite and text
 * directly and shows or hides the mark by value.
 */
using UnityEngine;

public class MarkButtonWidget : ImageButtonWidget
{
    public UISprite fgIconSprite;
    public UILabel labelContent;
    public UILabel labelSubContent;
    /// <summary>
    /// Unlike IconButtonWidget, the mark is not created here; it must already be assigned before
    /// SetMarkValue is called.
    /// </summary>
    public ItemMarkCornerWidget itemMarkObj;

    private void Awake()
    {
        AdaptView();
    }
    public override void Start()
    {
    }

    public void SetIcon(string spriteName)
    {
        fgIconSprite.spriteName = spriteName;
    }

    public void SetLabel(string content)
    {
        labelContent.text = content;
    }
    public void SetLabel(int id)
    {
        SetLabel(i18n.GetString(id));
    }
    public void SetLabelSub(string content)
    {
        labelSubContent.text = content;
    }
    public void SetLabelSub(int id)
    {
        SetLabelSub(i18n.GetString(id));
    }

    public void SetMarkValue(int markValue)
    {
        // Values of zero or below hide the mark.
        if (markValue > 0)
        {
            itemMarkObj.Show();
            itemMarkObj.SetValue(markValue);
        }
        else
        {
            itemMarkObj.Hide();
        }
    }
}
