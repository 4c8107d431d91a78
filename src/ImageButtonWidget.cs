/*
 * Base button holding a background and a foreground sprite. It tints the background and switches
 * the UIButton and UIButtonScale components on or off to show disabled and enabled states. It also
 * shifts both sprites' depths together.
 */
using UnityEngine;

public class ImageButtonWidget : AbstractWidget
{

    public UISprite bgSprite;

    public UISprite fgSprite;

    private void Awake()
    {
        AdaptView();
    }
    public override void Start()
    {
    }
    public void SetBGColor(Color color)
    {
        bgSprite.color = color;
        // Default and disabled colours are set to the same tint, and UIButton is left off.
        this.GetComponent<UIButton>().defaultColor = color;
        this.GetComponent<UIButton>().disabledColor = color;
        this.GetComponent<UIButton>().enabled = false;
    }

    public void SetBGImg(string spriteName)
    {
        bgSprite.spriteName = spriteName;
    }

    public void SetFGImg(string spriteName)
    {
        fgSprite.spriteName = spriteName;
    }

    public GameObject GetObjBG()
    {
        return bgSprite.gameObject;
    }

    public override void Disabled()
    {
        // The parameterless overrides go through the virtual bool overloads with true, so
        // subclasses that override those overloads also run on these calls.
        Disabled(true);
    }

    /// <summary>
    /// With tag true, the background turns mid-grey (128/255). With tag false, it and both button
    /// colours go white. Both paths turn off UIButton and UIButtonScale.
    /// </summary>
    public virtual void Disabled(bool tag)
    {
        base.Disabled();
        if (tag)
        {
            bgSprite.color = new Color(128.0f / 255.0f, 128.0f / 255.0f, 128.0f / 255.0f);
        }
        else
        {
            bgSprite.color = new Color(1, 1, 1);
            this.GetComponent<UIButton>().defaultColor = new Color(1, 1, 1);
            this.GetComponent<UIButton>().disabledColor = new Color(1, 1, 1);
        }
        this.GetComponent<UIButton>().enabled = false;
        this.GetComponent<UIButtonScale>().enabled = false;
    }

    public override void Enabled()
    {
        Enabled(true);
    }

    /// <summary>
    /// The background returns to white only when tag is true; the components are re-enabled either
    /// way.
    /// </summary>
    public virtual void Enabled(bool tag)
    {
        base.Enabled();
        if (tag)
        {
            bgSprite.color = new Color(1f, 1f, 1f);
        }
        this.GetComponent<UIButton>().enabled = true;
        this.GetComponent<UIButtonScale>().enabled = true;
    }

    public virtual void AdjustDepth(int depthDelta)
    {
        // Both depths move by the same delta, so their order relative to each other is kept.
        bgSprite.depth += depthDelta;
        fgSprite.depth += depthDelta;
    }
}
