/*
 * A single store tile whose colors, discount badge and count label depend on the shop type string
 * and on ShopInfoModel.GetDiscount. Create and Create4Scroll instantiate one of two prefabs, place
 * it in a horizontal row through Utils.GetPositionOfList with spacing 220, and call Init. Both a
 * tile click and the IconButtonWidget lead to BuyRequest, which goes through BuyInfoModel.Buy.
 * BuySucced then sends an analytics event only for coin-type shop entries and always shows a toast
 * on the object tagged ViewStore.
 */
using UnityEngine;

public class ItemPreciousGoodsWidget : AbstractWidget
{
    // color
    private static Color colorRed = new Color(1, 0, 0, 0.6f);
    /// <summary>
    /// Init tints spriteBG red for diamond entries and blue for coin and repair entries.
    /// </summary>
    private static Color colorBlue = new Color(0, 0.4f, 1, 0.6f);

    // sprite
    private static Color colorLabelBRed = new Color(1, 0, 0, 0.6f);
    private static Color colorLabelBBlue = new Color(0, 0.4f, 1, 0.6f);
    private static string bgRed = "bg_label";
    /// <summary>
    /// Sprite names that Init assigns to spriteBGLabel, the badge background.
    /// </summary>
    private static string bgBlue = "bg_label2";
    private static string bgLabelRed = "bg_label";
    private static string bgLabelBlue = "bg_label2";

    private static Color colorLabelLRed = new Color(0.7019608f, 0.21568628f, 0f);
    /// <summary>
    /// Init uses the orange-red color for the diamond discount label and white for coin and repair.
    /// </summary>
    private static Color colorLabelLWhite = new Color(1, 1, 1);
    private static Color colorLabelRRed = new Color(0.7019608f, 0.21568628f, 0f);
    private static Color colorLabelRWhite = new Color(1, 1, 1);

    // controller
    AbstractController controller;
    // model info
    ShopInfo mshopInfo;
    // buy info
    BuyInfo mbuyInfo;
    // count
    int mindex;

    // diy widget
    ItemMarkCornerWidget itemMarkWidget;

    // ui
    public UISprite spriteBG;
    public UISprite spriteBGFrame;
    public UISprite spriteBGLabel;
    public UILabel labelDiscount;
    public UILabel labelName;
    public UISprite spriteIcon;
    public UILabel labelCount;
    public UILabel labelSuffix;

    public IconButtonWidget iconButtonWidget;

    public override void Start()
    {
        base.Start();
        UIEventListener.Get(this.gameObject).onClick = BuyRequest;
        // The tile and its icon button share one purchase path, so either one starts the same Buy
        // call.
        iconButtonWidget.SetDelegate(BuyRequest);
    }

    public void BuyRequest(GameObject go)
    {
        BuyInfoModel.Buy(mbuyInfo, i18n.GetString(this.mshopInfo.nameKey), controller, BuySucced);
    }

    private void BuySucced(string msgContent)
    {
        // Types are compared as enum name strings. A coin BuyInfo logs Shop_Coin_ with index + 1,
        // and a gift BuyInfo always logs Shop_ToolGroup_01.
        if (mshopInfo.typeKey.Equals(ShopInfo.TypeEnum.coin.ToString()))
        {
            if (mbuyInfo.Type.Equals(GameData.ItemTypeEnum.coin.ToString()))
            {
                UMengConstant.OnEvent("Exchange", string.Format("Shop_Coin_{0}", Utils.FormatDoubleDigit(this.mindex + 1)));
            }
            else if (mbuyInfo.Type.Equals(GameData.ItemTypeEnum.gift.ToString()))
            {
                UMengConstant.OnEvent("Exchange", string.Format("Shop_ToolGroup_{0}", Utils.FormatDoubleDigit(1)));
            }
        }
        ToastWidget.Toast(GameObject.FindGameObjectWithTag("ViewStore"), msgContent);
    }



    /// <summary>
    /// 设置
    /// </summary>
    /// <param name="controller">Controller.</param>
    /// <param name="sinfo">Sinfo.</param>
    /// <param name="index">Index.</param>
    public void Init(AbstractController controller, ShopInfo sinfo, int index)
    {
        this.controller = controller;

        this.mshopInfo = sinfo;
        string mtype = sinfo.typeKey;
        this.mbuyInfo = sinfo.buyInfo;
        this.mindex = index;

        // Types other than diamond, coin and repair keep the prefab's default colors and sprite.
        if (mtype.Equals(ShopInfo.TypeEnum.diamond.ToString()))
        {
            spriteBG.color = colorRed;
            spriteBGLabel.spriteName = bgRed;
            labelDiscount.color = colorLabelLRed;
        }
        else if (mtype.Equals(ShopInfo.TypeEnum.coin.ToString()))
        {
            spriteBG.color = colorBlue;
            spriteBGLabel.spriteName = bgBlue;
            labelDiscount.color = colorLabelLWhite;
        }
        else if (mtype.Equals(ShopInfo.TypeEnum.repair.ToString()))
        {
            spriteBG.color = colorBlue;
            spriteBGLabel.spriteName = bgBlue;
            labelDiscount.color = colorLabelLWhite;

            // For repair entries, the name label is hidden on the first three indices (0 to 2) and
            // shown from index 3 on.
            if (index < 3)
            {
                labelName.gameObject.SetActive(false);
            }
            else
            {
                labelName.gameObject.SetActive(true);
            }


            // The repair suffix label is clamped to a 155 by 30 box.
            labelSuffix.overflowMethod = UILabel.Overflow.ClampContent;
            labelSuffix.width = 155;
            labelSuffix.height = 30;
        }

        // discount[0] is formatted into the badge text and discount[1] is the count shown in
        // labelCount.
        int[] discount = ShopInfoModel.GetDiscount(sinfo);

        // A value of 10 or more destroys the badge and its background instead of showing them.
        if (discount[0] >= 10)
        {
            UnityEngine.Object.Destroy(spriteBGLabel.gameObject);
            UnityEngine.Object.Destroy(labelDiscount.gameObject);
        }
        else
        {
            labelDiscount.text = string.Format(i18n.GetString(15), discount[0]);
        }

        labelName.text = i18n.GetString(sinfo.nameKey);

        // label
        string finalCount = discount[1].ToString();
        // Counts of 10000 or more are shown in units of ten thousand with one decimal and
        // localized suffix 570. For example, 12345 becomes 1.2345, times 10 is 12.345, rounds to
        // 12 and divides to 1.2. Exactly 10000 shows as "1" plus the suffix.
        if (discount[1] >= 10000)
        {
            finalCount = Mathf.RoundToInt(discount[1] / 10000.0f * 10) / 10.0f + i18n.GetString(570);
        }
        labelCount.text = finalCount;

        // The button shows the currency and price taken from mbuyInfo.
        iconButtonWidget.ShowCurrencyContent(mbuyInfo);

    }

    public static ItemPreciousGoodsWidget Create(AbstractController controller, GameObject goPar, ShopInfo sinfo, int index, int count)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemStoreGoods"));
        go.transform.parent = goPar.transform;
        go.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 220), 0, 0);
        go.transform.localScale = new Vector3(1, 1, 1);
        go.transform.localEulerAngles = goPar.transform.localEulerAngles;

        go.GetComponent<ItemPreciousGoodsWidget>().Init(controller, sinfo, index);

        return go.GetComponent<ItemPreciousGoodsWidget>();
    }

    public static ItemPreciousGoodsWidget Create4Scroll(AbstractController controller, GameObject goPar, ShopInfo sinfo, int index, int count)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemStoreGoodsScroll"));
        go.transform.parent = goPar.transform;
        // This differs from Create only in the prefab it loads.
        go.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 220), 0, 0);
        go.transform.localScale = new Vector3(1, 1, 1);
        go.transform.localEulerAngles = goPar.transform.localEulerAngles;

        go.GetComponent<ItemPreciousGoodsWidget>().Init(controller, sinfo, index);

        return go.GetComponent<ItemPreciousGoodsWidget>();
    }
}
