/*
 * Looks up shop offers in the static ShopInfoData table, where offers are grouped by type key.
 * Each type's array is cached in infoMap on first request. Index, discount and best-fit lookups
 * all go through that cache, while lookup by key scans the raw table. Two methods read and set a
 * one-time flag in PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * 大厅商店，测试模块
 */
public class ShopInfoModel {

    /// <summary>
    /// Maps a type key to its offer array. An unknown type caches an empty array, so later calls
    /// for that type also return empty.
    /// </summary>
    private static Dictionary<string, ShopInfo[]> infoMap = new Dictionary<string, ShopInfo[]>();

    /**
     * 获得数据
     */
    public static ShopInfo[] GetShopInfoArray(string type) {
        if (infoMap.ContainsKey(type)) {
            return infoMap[type];
        } else {
            ShopInfo[] infos = new ShopInfo[0];
            for (int i = 0; i < ShopInfoData.ShopInfoArray.Length; i++) {
                // A group is matched by its first entry's typeKey, so an empty group in
                // ShopInfoData would throw here.
                if (type.Equals(ShopInfoData.ShopInfoArray[i][0].typeKey)) {
                    infos = ShopInfoData.ShopInfoArray[i];
                    break;
                }
            }
            infoMap.Add(type, infos);
        }
        return infoMap[type];
    }

    public static int GetShopInfoIndex(ShopInfo shopInfo) {
        ShopInfo[] infos = GetShopInfoArray(shopInfo.typeKey);
        for (int i = 0; i < infos.Length; i++) {
            if (shopInfo.key == infos[i].key) {
                return i;
            }
        }
        return -1;
    }

    /**
     * 获得第一个比例最低的selected=true
     */
    public static int[] GetDiscount(ShopInfo info) {
        ShopInfo[] infos = GetShopInfoArray(info.typeKey);
        // The type's first offer is the base for comparison; an empty array for the type throws
        // here.
        ShopInfo postInfo = infos[0];//基准最便宜比例
        BuyInfo postBuyInfo = postInfo.buyInfo;
        BuyInfo selectBuyInfo = info.buyInfo;
        //同一个币种比较
        if (selectBuyInfo.PayType.Equals(postBuyInfo.PayType) && selectBuyInfo.Type.Equals(postBuyInfo.Type)) {
            //车辆折扣
            if (selectBuyInfo.Type.Equals(GameData.ItemTypeEnum.car.ToString())) {
                return new int[]{8,0};
            }
            //除车辆类型购买的折扣，组成类型均是item
            int baseValue;
            //金币，钻石，珍珠,人民币分别单独处理与最便宜的项比较
            if (selectBuyInfo.Type.Equals(GameData.ItemTypeEnum.coin.ToString())) {
                if (selectBuyInfo.PayType.Equals(GameData.CurrencyTypeEnum.DIA.ToString())) {
                    baseValue = selectBuyInfo.Value * 300;
                } else if (selectBuyInfo.PayType.Equals(GameData.CurrencyTypeEnum.RMB.ToString())) {
                    baseValue = selectBuyInfo.Value * 10 * 300;//一块钱＝10颗钻石
                } else {
                    baseValue = selectBuyInfo.Value;
                }
            } else if (selectBuyInfo.Type.Equals(GameData.ItemTypeEnum.diamond.ToString())) {
                baseValue = selectBuyInfo.Value * 10;//钻石换算成金币计算
            } else {
                // Other item types scale the base offer's CarId by the value ratio. For example,
                // Value 4 against a base Value 2 with base CarId 100 gives 200.
                baseValue = (int)(((float)selectBuyInfo.Value / postBuyInfo.Value) * postBuyInfo.CarId);
            }
            int discount = selectBuyInfo.CarId;
            // Returns {ratio in tenths, CarId minus baseValue}. Example: a coin offer paid in DIA
            // with Value 2 gives baseValue 600; with CarId 750 the result is
            // {RoundToInt(600/750*10) = 8, 150}.
            return new int[]{Mathf.RoundToInt(((float)baseValue / discount) * 10), discount - baseValue};
        } else {
            //修理包折扣判断
            if (info.typeKey.Equals(ShopInfo.TypeEnum.repair.ToString()) && GetShopInfoIndex(info) == 3) {
                int sum = infos[0].buyInfo.Value + infos[1].buyInfo.Value + infos[2].buyInfo.Value;
                int count = selectBuyInfo.Value;
                return new int[]{Mathf.RoundToInt(((float)count / sum) * 10), 0};
            }
        }
        // All other cases, including differing pay or item types, fall back to {10, 0}.
        return new int[]{10,0};
    }

    /**
     * 返回合适的内购选值,20140712修改满足需求改为大于即满足
     */
    public static ShopInfo GetSuitedShopInfo(string type, int rest) {
        // Returns the first offer in array order whose CarId reaches rest. For example, rest 120
        // with CarIds 100 and 200 picks the second offer.
        if (rest <= 0) return null;
        ShopInfo[] infos = GetShopInfoArray(type);
        foreach (ShopInfo info in infos) {
            if (info.buyInfo.CarId >= rest) {
                return info;
            }
        }
        //不存在购买信息的ID类型返回null NO
        if (infos.Length == 0) return null;
        if (type.Equals(ShopInfo.TypeEnum.diamond.ToString())) {
            // If no diamond or coin offer is big enough, the last and largest-indexed offer is
            // returned.
            return infos[infos.Length - 1];
        } else if (type.Equals(ShopInfo.TypeEnum.coin.ToString())) {
            return infos[infos.Length - 1];
        }
        return null;
    }

    /**
     * 获得item对应的数据项
     */
    public static ShopInfo GetShopInfo(int id) {
        for (int i = 0; i < ShopInfoData.ShopInfoArray.Length; i++) {
            for (int j = 0; j < ShopInfoData.ShopInfoArray[i].Length; j++) {
                ShopInfo item = ShopInfoData.ShopInfoArray[i][j];
                if (item.key == id) {
                    return item;
                }
            }
        }
        return null;
    }

    public static ShopInfo GetShopInfo(string type, int index) {
        // Throws when index is outside the type's array, including for an unknown type, whose
        // array is empty.
        return GetShopInfoArray(type)[index];
    }

    /**
     * 检测钻石忍术是否使用
     */
    public static bool IsDiamondBenefitUsed() {
        // An unset key reads as 0, so this is false until UseDiamondBenefit has run.
        return PlayerPrefs.GetInt(TAG_DIAMOND_BENEFIT) == 1;
    }

    /**
     * 使用钻石忍术
     */
    public static void UseDiamondBenefit() {
        PlayerPrefs.SetInt(TAG_DIAMOND_BENEFIT, 1);
    }

    private const string TAG_DIAMOND_BENEFIT = "TagDiamondBenefit";
}
