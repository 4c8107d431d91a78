/*
 * Static shop table as a jagged array: one row of six coin entries, one of two repair entries and
 * one of three precious entries. Each ShopInfo argument list is the index, type name, name
 * localization key, BuyInfo index and one more value. The index keys run 0 to 10 across the rows.
 * Every entry fetches its BuyInfo when this class's static initializer runs, no later than the
 * first access to ShopInfoArray.
 */
using UnityEngine;

public class ShopInfoData
{
    // index no
    public const int DIAMOND = 0;
    public const int COIN = 1;
    public const int REPAIR = 2;
    public const int INJECTION = 3;
    public const int CAR = 4;
    public const int PRECIOUS = 5;
    public const int BONUS = 6;
    public const int PRESENT = 7;
    public const int GACHA = 8;

    // store info 
    public static readonly ShopInfo[][] ShopInfoArray = 
        new ShopInfo[][]{
        new ShopInfo[]{
                // store page
                new ShopInfo(0, ShopInfo.TypeEnum.coin.ToString(), 20,
                    2, 14),
                new ShopInfo(1, ShopInfo.TypeEnum.coin.ToString(), 21,
                    3, 15),
                new ShopInfo(2, ShopInfo.TypeEnum.coin.ToString(), 22,
                    4, 16),
                new ShopInfo(3, ShopInfo.TypeEnum.coin.ToString(), 23,
                    5, 17),
                new ShopInfo(4, ShopInfo.TypeEnum.coin.ToString(), 36,
                    6, 18),
                new ShopInfo(5, ShopInfo.TypeEnum.coin.ToString(), 37,
                    7, 19),
            },
        new ShopInfo[]{
                new ShopInfo(6, ShopInfo.TypeEnum.repair.ToString(), 24,65, 66),
				new ShopInfo(7, ShopInfo.TypeEnum.repair.ToString(), 25,67, 68),
        },
        new ShopInfo[]{
                // lucky draw (PreciousController): daily offer, one draw, ten draws
                new ShopInfo(8, ShopInfo.TypeEnum.precious.ToString(), 886, 8, 0),
                new ShopInfo(9, ShopInfo.TypeEnum.precious.ToString(), 887, 9, 0),
                new ShopInfo(10, ShopInfo.TypeEnum.precious.ToString(), 888, 10, 0),
        }
    };
}
