/// <summary>
/// Static table of 49 TipInfo entries whose indices run consecutively from 470 to 518, so entry k
/// holds 470 + k. readonly stops the array reference from being reassigned. The array's elements,
/// and each TipInfo's index through the mTipsIndex setter, can still be changed at run time.
/// </summary>
public class TipInfoData
{
	public static readonly TipInfo[] ms_Tips = new TipInfo[]
	{
		new TipInfo(470),
		new TipInfo(471),
		new TipInfo(472),
		new TipInfo(473),
		new TipInfo(474),
		new TipInfo(475),
		new TipInfo(476),
		new TipInfo(477),
		new TipInfo(478),
		new TipInfo(479),
		new TipInfo(480),
		new TipInfo(481),
		new TipInfo(482),
		new TipInfo(483),
		new TipInfo(484),
		new TipInfo(485),
		new TipInfo(486),
		new TipInfo(487),
		new TipInfo(488),
		new TipInfo(489),
		new TipInfo(490),
		new TipInfo(491),
		new TipInfo(492),
		new TipInfo(493),
		new TipInfo(494),
		new TipInfo(495),
		new TipInfo(496),
		new TipInfo(497),
		new TipInfo(498),
		new TipInfo(499),
		new TipInfo(500),
		new TipInfo(501),
		new TipInfo(502),
		new TipInfo(503),
		new TipInfo(504),
		new TipInfo(505),
		new TipInfo(506),
		new TipInfo(507),
		new TipInfo(508),
		new TipInfo(509),
		new TipInfo(510),
		new TipInfo(511),
		new TipInfo(512),
		new TipInfo(513),
		new TipInfo(514),
		new TipInfo(515),
		new TipInfo(516),
		new TipInfo(517),
		new TipInfo(518)
	};
}
