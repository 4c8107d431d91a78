/*
 * Holds one shop entry: an index, a type name compared elsewhere against TypeEnum names, a
 * localization key for the name, and the BuyInfo fetched from BuyInfoModel.GetInfo when the entry
 * is constructed. All fields are set only in the constructor and exposed through read-only
 * properties.
 */
using UnityEngine;

public class ShopInfo
{
    // enum
    public enum TypeEnum
    {
        diamond,
        coin,
        repair,
        car,
        precious,
        bonus,
        present,
    }


    // logic
    private int indexKey;
    private string typeName;
    private int nameId;

    private BuyInfo mbuyInfo;

    public ShopInfo(int index, string typeName, int nameKey, int mExcelBuyInfoIndex, int repairCarValue)
    {
        this.indexKey = index;
        this.typeName = typeName;
        this.nameId = nameKey;

        // The BuyInfo is looked up once here, so a change to BuyInfoModel later does not reach
        // this entry.
        this.mbuyInfo = BuyInfoModel.GetInfo(mExcelBuyInfoIndex);
    }

    #region 属性

    public BuyInfo buyInfo
    {
        get { return mbuyInfo; }
    }

    public int key
    {
        get { return indexKey; }
    }

    public string typeKey
    {
        get { return typeName; }
    }

    public int nameKey
    {
        get { return nameId; }
    }

    #endregion
}
