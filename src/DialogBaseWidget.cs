/*
 * Dialog frame widget: adapts its view in Awake and sets its title label's text on request.
 */
using UnityEngine;

public class DialogBaseWidget : AbstractWidget
{

    public UISprite background;
    public UILabel lbTitle;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetTitle(string name)
    {
        lbTitle.text = name;
    }
}
