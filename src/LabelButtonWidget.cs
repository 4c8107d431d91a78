/*
 * A text button on top of ImageButtonWidget. It greys its label when disabled and restores the
 * label colour saved before, and it moves the label's depth along with the sprites.
 */
using UnityEngine;

public class LabelButtonWidget : ImageButtonWidget
{

    public UILabel labelContent;
    /// <summary>
    /// Starts white, so Enabled(true) before any Disabled(true) sets the label to white.
    /// </summary>
    private Color color = new Color(1, 1, 1);

    private void Awake()
    {
        AdaptView();
    }
    public override void Start()
    {
    }
    public void SetLabel(string content)
    {
        labelContent.text = content;
    }
    public void SetLabel(int id)
    {
        SetLabel(i18n.GetString(id));
    }

    public void SetLabelSize(int size)
    {
        labelContent.fontSize = size;
    }

    public void SetLabelColor(Color labelColor)
    {
        labelContent.color = labelColor;
    }

    public GameObject GetObjLabel()
    {
        return labelContent.gameObject;
    }

    public override void Disabled()
    {
        Disabled(true);
    }

    public override void Disabled(bool tag)
    {
        // The base call greys or whitens the background and turns off the button components before
        // the label is handled.
        base.Disabled(tag);
        if (tag)
        {
            // The label colour is saved before greying so Enabled(true) can restore it; a label
            // already grey keeps the colour saved before.
            Color grey = new Color((float)153 / 255, (float)153 / 255, (float)153 / 255);
            if (labelContent.color != grey) color = labelContent.color;
            labelContent.color = grey;
        }
    }

    public override void Enabled()
    {
        Enabled(true);
    }

    public override void Enabled(bool tag)
    {
        base.Enabled(tag);
        if (tag)
        {
            labelContent.color = color;
        }
    }

    public override void AdjustDepth(int depthDelta)
    {
        base.AdjustDepth(depthDelta);
        // The label moves by the same delta as the two sprites.
        labelContent.depth += depthDelta;
    }
}
