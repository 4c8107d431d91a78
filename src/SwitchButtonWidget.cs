/*
 * A two-state switch built from an on and an off LabelButtonWidget. A click on this object flips
 * isOpen and runs the matching delegate. TurnOn and TurnOff set the state without running
 * delegates. Switch shows the active side's background and orange label and greys and offsets the
 * other side. Disabled greys both halves and blocks clicks through isAble.
 */
using UnityEngine;


public class SwitchButtonWidget : AbstractWidget
{
    public UILabel label;
    public LabelButtonWidget on;
    public LabelButtonWidget off;

    /// <summary>
    /// 打开开关的方法
    /// </summary>
    public UIEventListener.VoidDelegate openDelegate;

    /// <summary>
    /// 关闭开关的方法
    /// </summary>
    public UIEventListener.VoidDelegate closeDelegate;

    private bool isAble = true;

    /// <summary>
    /// Start does not apply this value, so the halves' look matches it only after TurnOn, TurnOff
    /// or a click.
    /// </summary>
    public bool isOpen = true;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
        // Clicks are registered on this object, not on the on and off buttons.
        UIEventListener.Get(this.gameObject).onClick = OnButtonClick;
    }

    public void SetLabel(string name)
    {
        label.text = name;
    }

    public void InitLabel(string name, string on, string off)
    {
        label.text = name;
        this.on.SetLabel(on);
        this.off.SetLabel(off);
    }

    public void InitDelegate(UIEventListener.VoidDelegate open, UIEventListener.VoidDelegate close)
    {
        this.openDelegate = open;
        this.closeDelegate = close;
    }

    public void TurnOn()
    {
        this.isOpen = true;
        Switch(true);
    }

    public void TurnOff()
    {
        this.isOpen = false;
        Switch(true);
    }

    public override void Disabled()
    {
        // Disabled(false) resets both halves to white and turns their button components off.
        // UIButton is then switched back on and the alpha set to 0.7.
        this.on.Disabled(false);
        this.off.Disabled(false);
        this.on.GetComponent<UIButton>().enabled = true;
        this.off.GetComponent<UIButton>().enabled = true;
        this.on.SetAlpha(0.7f);
        this.off.SetAlpha(0.7f);
        // While false, OnButtonClick ignores clicks; TurnOn and TurnOff still work.
        this.isAble = false;
    }

    private void OnButtonClick(GameObject go)
    {
        if (isAble)
        {
            this.isOpen = !this.isOpen;
            Switch(false);
        }
    }

    /// <summary>
    /// The active half shows its background, with its label at x 0 in colour (179, 55, 0)/255. The
    /// inactive half hides its background, turns its label grey (153/255) and shifts it 10 outward:
    /// -10 for on, +10 for off.
    /// </summary>
    private void Switch(bool doNotInvokeDelegate)
    {
        if (this.isOpen)
        {
            this.on.GetObjBG().SetActive(true);
            this.on.GetObjLabel().transform.localPosition = new Vector3(0, this.on.GetObjLabel().transform.localPosition.y, this.on.GetObjLabel().transform.localPosition.z);
            this.on.SetLabelColor(new Color(179.0f / 255, 55.0f / 255, 0));
            this.off.GetObjBG().SetActive(false);
            this.off.GetObjLabel().transform.localPosition = new Vector3(10, this.off.GetObjLabel().transform.localPosition.y, this.off.GetObjLabel().transform.localPosition.z);
            this.off.SetLabelColor(new Color((float)153 / 255, (float)153 / 255, (float)153 / 255));
            if (!doNotInvokeDelegate && openDelegate != null)
            {
                // Delegates are called with null in place of the clicked GameObject.
                openDelegate(null);
            }
        }
        else
        {
            this.on.GetObjBG().SetActive(false);
            this.on.GetObjLabel().transform.localPosition = new Vector3(-10, this.on.GetObjLabel().transform.localPosition.y, this.on.GetObjLabel().transform.localPosition.z);
            this.on.SetLabelColor(new Color((float)153 / 255, (float)153 / 255, (float)153 / 255));
            this.off.GetObjBG().SetActive(true);
            this.off.GetObjLabel().transform.localPosition = new Vector3(0, this.off.GetObjLabel().transform.localPosition.y, this.off.GetObjLabel().transform.localPosition.z);
            this.off.SetLabelColor(new Color(179.0f / 255, 55.0f / 255, 0));
            if (!doNotInvokeDelegate && closeDelegate != null)
            {
                closeDelegate(null);
            }
        }
    }
}
