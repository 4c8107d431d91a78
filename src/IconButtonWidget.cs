/*
 * A button with a currency icon, a main and a sub label, and an optional corner mark.
 * ShowCurrencyContent looks up a BuyInfo and lays out icon and price according to its PayType.
 * Extra position offsets apply when the background uses the small2 sprite. The corner mark is
 * created on first use by SetMarkValue and dropped by RemoveMark.
 */
using UnityEngine;

public class IconButtonWidget : ImageButtonWidget
{

    private const string smallButtonSprite = "btn_small_color";
    private const string smallButton2Sprite = "btn_small2_color";
    /// <summary>
    /// Sprite names are the enum member names, so the atlas must contain sprites named exactly like
    /// these members.
    /// </summary>
    private static string coinSprite = GameData.ItemImgEnum.item_coin.ToString();
    private static string diamondSprite = GameData.ItemImgEnum.item_diamond.ToString();
    public UISprite fgIconSprite;
    public UILabel labelContent;
    public UILabel labelSubContent;
    private ItemMarkCornerWidget itemMarkObj;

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
    public void SetLabelSub(string content)
    {
        labelSubContent.text = content;
    }
    public void SetLabelSub(int id)
    {
        SetLabelSub(i18n.GetString(id));
    }

    /// <summary>
    /// A lookup that finds nothing passes null on, which leaves the button unchanged.
    /// </summary>
    public void ShowCurrencyContent(int goodId)
    {
        BuyInfo buyInfo = BuyInfoModel.GetInfo(goodId);
        ShowCurrencyContent(buyInfo);
    }

    public void ShowCurrencyContent(BuyInfo buyInfo)
    {
        if (null != buyInfo)
        {
            // PayType is compared with enum names as strings; any other value leaves the
            // button unchanged.
            if (buyInfo.PayType.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
            {
                fgIconSprite.gameObject.SetActive(true);
                fgIconSprite.spriteName = coinSprite;
                labelContent.pivot = UIWidget.Pivot.Left;
                labelContent.text = buyInfo.Value.ToString();
                // Only the small2 background gets fixed x offsets. On other backgrounds the icon
                // and label keep their current x, so a layout left by an earlier call stays.
                if (bgSprite.spriteName.Equals(smallButton2Sprite))
                {
                    fgIconSprite.transform.localPosition = new Vector3(-35, fgIconSprite.transform.localPosition.y, fgIconSprite.transform.localPosition.z);
                    labelContent.transform.localPosition = new Vector3(-23, labelContent.transform.localPosition.y, labelContent.transform.localPosition.z);
                }
            }
            else if (buyInfo.PayType.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
            {
                fgIconSprite.gameObject.SetActive(true);
                fgIconSprite.spriteName = diamondSprite;
                labelContent.pivot = UIWidget.Pivot.Left;
                labelContent.text = buyInfo.Value.ToString();
                if (bgSprite.spriteName.Equals(smallButton2Sprite))
                {
                    fgIconSprite.transform.localPosition = new Vector3(-20, fgIconSprite.transform.localPosition.y, fgIconSprite.transform.localPosition.z);
                    labelContent.transform.localPosition = new Vector3(-2, labelContent.transform.localPosition.y, labelContent.transform.localPosition.z);
                }
            }
            else if (buyInfo.PayType.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
            {
                fgIconSprite.gameObject.SetActive(false);
                labelContent.pivot = UIWidget.Pivot.Center;
                // The price is localized string 569 followed by the value, centred, with no icon.
                labelContent.text = i18n.GetString(569) + buyInfo.Value;
                if (bgSprite.spriteName.Equals(smallButton2Sprite))
                {
                    labelContent.transform.localPosition = new Vector3(0, labelContent.transform.localPosition.y, labelContent.transform.localPosition.z);
                }
            }
        }
    }

    public void ShowLabelContent(string content)
    {
        // Destroy here takes the UISprite component, not its GameObject. The label is then centred
        // at (0, -3).
        GameObject.Destroy(fgIconSprite);
        labelContent.pivot = UIWidget.Pivot.Center;
        labelContent.transform.localPosition = new Vector3(0, -3, 0);
        labelContent.text = content;
    }

    public void SetMarkValue(int markValue)
    {
        if (null == itemMarkObj)
        {
            // The mark is created once, at the background's top-left corner. Integer division
            // applies, so a 120 by 60 background puts it at (-60, 25).
            itemMarkObj = ItemMarkCornerWidget.Create(this.gameObject, new Vector3(-bgSprite.width / 2, bgSprite.height / 2 - 5), 0);
        }

        // A value of zero or below hides the mark but keeps it for reuse.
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

    public void RemoveMark()
    {
        if (null != itemMarkObj)
        {
            itemMarkObj.Remove();
            // Clearing the reference lets the next SetMarkValue create a fresh mark.
            itemMarkObj = null;
        }
    }
}
