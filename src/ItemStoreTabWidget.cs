/*
 * A tab button backed by a UIToggle. OnChange swaps the background between the normal and pressed
 * sprites, and when the toggle turns on it calls the delegate given to SetDelChange. Awake calls
 * AdaptView and caches the toggle, so Selected only works after Awake.
 */
using UnityEngine;

public class ItemStoreTabWidget : AbstractWidget
{
    // logic
    private UIToggle mtoggle;
    private UIEventListener.VoidDelegate delChange;

    // ui
    public UISprite spriteBg;
    public UILabel labelName;

    // view
    private static string bgNormal = "BtnTab";
    private static string bgSelected = "BtnTabPressed";

    // Method
    private void Awake()
    {
        AdaptView();
        this.mtoggle = GetComponent<UIToggle>();
    }

    /// <summary>
    /// This override is empty, so the base Start logic does not run for tabs.
    /// </summary>
    public override void Start()
    {
    }

    /// <summary>
    /// 设置文本key
    /// </summary>
    /// <param name="key"></param>
    public void SetLabel(int key)
    {
        labelName.text = i18n.GetString(key);
    }

    /// <summary>
    /// 设置按下事件
    /// </summary>
    /// <param name="delChange">Del.</param>
    public void SetDelChange(UIEventListener.VoidDelegate delChange)
    {
        this.delChange = delChange;
    }

    /// <summary>
    /// 选择
    /// </summary>
    public void Selected()
    {
        mtoggle.value = true;
    }

    /// <summary>
    /// 响应切换
    /// </summary>
    public void OnChange()
    {
        if (mtoggle.value)
        {
            spriteBg.spriteName = bgSelected;
            // Without a delegate set, turning on only changes the sprite.
            if (delChange != null)
            {
                delChange(null);
            }
        }
        else
        {
            spriteBg.spriteName = bgNormal;
        }
    }
}
