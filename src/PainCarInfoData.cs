/*
 * Defines the nine cars as one static array of PainCarInfo, plus index constants that match each
 * entry's class index and array position. The array is built on first access to the class. Each
 * PainCarInfo constructor loads that car's saved level, lock state and cooldowns from PlayerPrefs
 * at that moment, so the first read of Infos also reads saved progress.
 */
using UnityEngine;

public class PainCarInfoData
{
    /// <summary>
    /// Each constant equals the classIndex given to the entry at that position, so
    /// Infos[c].ClassIndex == c for each constant c below CAR_COUNT. CAR_COUNT equals the array
    /// length.
    /// </summary>
    public const int CAR_AE86 = 0;
    public const int CAR_Z4 = 1;
    public const int CAR_GTR = 2;
    public const int CAR_LFCC = 3;
    public const int CAR_NSXGT = 4;
    public const int CAR_SLS = 5;
    public const int CAR_LAMBO = 6;
    public const int CAR_ASTON = 7;
    public const int CAR_MCLAREN = 8;
    public const int CAR_COUNT = 9;

    public PainCarInfoData() { }

    /// <summary>
    /// Arguments follow the constructor order: class index, model name, unlock cooldown in seconds,
    /// localized unlock text id, level 0 speed, stability, start locked, the two unlock purchase
    /// ids, max level, five upgrade purchase ids, then speeds for levels 1 to 5. Only the first
    /// entry starts unlocked, and only entries 5 and 8 have purchase ids other than -1. Base speed
    /// rises by 15 per entry from 130 to 250, stability falls by 0.5 from 5.5 to 1.5, and every max
    /// level is 5.
    /// </summary>
    public static readonly PainCarInfo[] Infos = new PainCarInfo[]
        {
            new PainCarInfo(
                0,
                "AE86",
                0,
                850,
                130f,
                5.5f,
                false,
                -1,
                -1,
                5,
                40,
                41,
                42,
                43,
                44,
                133f,
                137f,
                142f,
                150f,
                160f
            ),
            new PainCarInfo(
                1,
                "Z4",
                30,
                851,
                145f,
                5f,
                true,
                -1,
                -1,
                5,
                20,
                21,
                22,
                23,
                24,
                148f,
                152f,
                157f,
                165f,
                175f
            ),
            new PainCarInfo(
                2,
                "GTR",
                120,
                852,
                160f,
                4.5f,
                true,
                -1,
                -1,
                5,
                35,
                36,
                37,
                38,
                39,
                163f,
                167f,
                177f,
                180f,
                190f
            ),
            new PainCarInfo(
                3,
                "LFCC",
                240,
                853,
                175f,
                4f,
                true,
                -1,
                -1,
                5,
                30,
                31,
                32,
                33,
                34,
                178f,
                182f,
                192f,
                195f,
                205f
            ),
            new PainCarInfo(
                4,
                "NSXGT",
                1200,
                854,
                190f,
                3.5f,
                true,
                -1,
                -1,
                5,
                25,
                26,
                27,
                28,
                29,
                193f,
                197f,
                207f,
                210f,
                220f
            ),
            new PainCarInfo(
                5,
                "SLS",
                0,
                855,
                205f,
                3f,
                true,
                0,
                69,
                5,
                45,
                46,
                47,
                48,
                49,
                220f,
                240f,
                250f,
                260f,
                270f
            ),
            new PainCarInfo(
                6,
                "LAMBO",
                10800,
                856,
                220f,
                2.5f,
                true,
                -1,
                -1,
                5,
                55,
                56,
                57,
                58,
                59,
                223f,
                227f,
                237f,
                240f,
                250f
            ),
            new PainCarInfo(
                7,
                "ASTON",
                18000,
                857,
                235f,
                2f,
                true,
                -1,
                -1,
                5,
                50,
                51,
                52,
                53,
                54,
                238f,
                242f,
                253f,
                255f,
                265f
            ),
            new PainCarInfo(
                8,
                "MCLAREN",
                0,
                858,
                250f,
                1.5f,
                true,
                1,
                70,
                5,
                60,
                61,
                62,
                63,
                64,
                253f,
                257f,
                268f,
                270f,
                280f
            )

        };
}
