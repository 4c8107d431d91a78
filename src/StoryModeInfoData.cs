/// <summary>
/// Holds the story-mode level table as fixed data: integer constants naming level ids 0 to 99, and
/// ms_StoryModeInfos, a jagged array of 11 chapters with 9 StoryModeInfo entries each.
/// StoryModeManager reads an entry as ms_StoryModeInfos[levelId / 9][levelId % 9]. It also uses the
/// outer Length to size its per-chapter progress array and to bound chapter checks. No logic runs
/// here; the arrays are built in the static initializer. readonly fixes only the outer reference,
/// so rows and their entries can still be replaced.
/// </summary>
public class StoryModeInfoData
{
	/// <summary>
	/// A level id picks its entry by division and remainder by StoryModeManager.LEVEL_CAPACITY, so
	/// s_Level_0 is row 0, slot 0. Across the table the fourth constructor argument is 0 in every
	/// entry with a non-null sixth argument, except id 0, which has 800. It is nonzero in all other
	/// entries.
	/// </summary>
	public const int s_Level_0 = 0;

	public const int s_Level_1 = 1;

	/// <summary>
	/// Slots 0, 2 and 5 are the ones for which StoryModeManager.currentBossId builds a non-empty id
	/// in chapters below 9. In this table the sixth argument is a non-null string at slots 2 and 5
	/// in chapters 0 to 8, and at slot 0 in chapters 0 to 4, 6 and 7. It is null at every other
	/// slot.
	/// </summary>
	public const int s_Level_2 = 2;

	public const int s_Level_3 = 3;

	public const int s_Level_4 = 4;

	/// <summary>
	/// Outside slots 0, 2 and 5 the eighth argument is always 1047. In chapters 0 to 8 it is 1048
	/// at every slot 2 and 1049 at every slot 5. Slot 0 varies: 1046 for id 0, 1047 for ids 45, 81
	/// and 90, and 1051 otherwise.
	/// </summary>
	public const int s_Level_5 = 5;

	public const int s_Level_6 = 6;

	public const int s_Level_7 = 7;

	/// <summary>
	/// Slot 8 is the only slot whose fifth argument is true. It is true there in chapters 0 to 9,
	/// while chapter 10's slot 8 (id 98) has false.
	/// </summary>
	public const int s_Level_8 = 8;

	/// <summary>
	/// Since 9 / 9 = 1 and 9 % 9 = 0, s_Level_9 is chapter 1's first slot. LoadingView shows its
	/// PreferenceButton exactly when currentLevelId % 9 == 0.
	/// </summary>
	public const int s_Level_9 = 9;

	public const int s_Level_10 = 10;

	public const int s_Level_11 = 11;

	public const int s_Level_12 = 12;

	public const int s_Level_13 = 13;

	public const int s_Level_14 = 14;

	public const int s_Level_15 = 15;

	public const int s_Level_16 = 16;

	public const int s_Level_17 = 17;

	/// <summary>
	/// In every entry the seven trailing floats never increase from left to right. At slot 5 of
	/// every chapter all seven are equal. Elsewhere they may step down: id 18 goes 172, 167, then
	/// down by 3 to 152.
	/// </summary>
	public const int s_Level_18 = 18;

	public const int s_Level_19 = 19;

	public const int s_Level_20 = 20;

	public const int s_Level_21 = 21;

	public const int s_Level_22 = 22;

	public const int s_Level_23 = 23;

	public const int s_Level_24 = 24;

	public const int s_Level_25 = 25;

	public const int s_Level_26 = 26;

	public const int s_Level_27 = 27;

	public const int s_Level_28 = 28;

	public const int s_Level_29 = 29;

	public const int s_Level_30 = 30;

	public const int s_Level_31 = 31;

	public const int s_Level_32 = 32;

	public const int s_Level_33 = 33;

	public const int s_Level_34 = 34;

	public const int s_Level_35 = 35;

	public const int s_Level_36 = 36;

	public const int s_Level_37 = 37;

	public const int s_Level_38 = 38;

	public const int s_Level_39 = 39;

	public const int s_Level_40 = 40;

	public const int s_Level_41 = 41;

	public const int s_Level_42 = 42;

	public const int s_Level_43 = 43;

	public const int s_Level_44 = 44;

	/// <summary>
	/// Chapter 5 (ids 45 to 53) is the only chapter below 8 whose slot 0 has a null sixth argument.
	/// Its fourth arguments run 10000, 12000, 0, 14000, 16000, 0, 20000, 22000, 24000.
	/// </summary>
	public const int s_Level_45 = 45;

	public const int s_Level_46 = 46;

	public const int s_Level_47 = 47;

	public const int s_Level_48 = 48;

	public const int s_Level_49 = 49;

	public const int s_Level_50 = 50;

	public const int s_Level_51 = 51;

	public const int s_Level_52 = 52;

	public const int s_Level_53 = 53;

	public const int s_Level_54 = 54;

	public const int s_Level_55 = 55;

	public const int s_Level_56 = 56;

	public const int s_Level_57 = 57;

	public const int s_Level_58 = 58;

	public const int s_Level_59 = 59;

	public const int s_Level_60 = 60;

	public const int s_Level_61 = 61;

	public const int s_Level_62 = 62;

	public const int s_Level_63 = 63;

	public const int s_Level_64 = 64;

	public const int s_Level_65 = 65;

	public const int s_Level_66 = 66;

	public const int s_Level_67 = 67;

	public const int s_Level_68 = 68;

	public const int s_Level_69 = 69;

	public const int s_Level_70 = 70;

	public const int s_Level_71 = 71;

	public const int s_Level_72 = 72;

	public const int s_Level_73 = 73;

	public const int s_Level_74 = 74;

	public const int s_Level_75 = 75;

	public const int s_Level_76 = 76;

	public const int s_Level_77 = 77;

	public const int s_Level_78 = 78;

	public const int s_Level_79 = 79;

	public const int s_Level_80 = 80;

	/// <summary>
	/// Chapters 9 and 10 (ids 81 to 98) have a null sixth argument everywhere, and their trailing
	/// floats are equal within each entry. Their fourth argument climbs steadily: 50000 to 130000
	/// in steps of 10000 for ids 81 to 89, then 100000 to 260000 in steps of 20000 for ids 90 to
	/// 98.
	/// </summary>
	public const int s_Level_81 = 81;

	public const int s_Level_82 = 82;

	public const int s_Level_83 = 83;

	public const int s_Level_84 = 84;

	public const int s_Level_85 = 85;

	public const int s_Level_86 = 86;

	public const int s_Level_87 = 87;

	public const int s_Level_88 = 88;

	public const int s_Level_89 = 89;

	public const int s_Level_90 = 90;

	public const int s_Level_91 = 91;

	public const int s_Level_92 = 92;

	public const int s_Level_93 = 93;

	public const int s_Level_94 = 94;

	public const int s_Level_95 = 95;

	public const int s_Level_96 = 96;

	public const int s_Level_97 = 97;

	public const int s_Level_98 = 98;

	public const int s_Level_99 = 99;

	/// <summary>
	/// Row k holds chapter k. In each entry the first constructor argument equals k * 9 + slot and
	/// the second equals k: row 2, slot 3 is built with 21 and 2, and 21 / 9 = 2, 21 % 9 = 3. Rows
	/// 0 to 10 cover ids 0 to 98. The third argument follows the same nine-string order in every
	/// row, and each distinct string always comes with the same seventh argument: "S14" with 1041,
	/// "S11" with 1042, "S09" with 1043, "S10" with 1044 and "S13" with 1045.
	/// </summary>
	public static readonly StoryModeInfo[][] ms_StoryModeInfos = new StoryModeInfo[][]
	{
		new StoryModeInfo[]
		{
			new StoryModeInfo(0, 0, "S14", 800, false, "CarB009", 1041, 1046, 110f, 107f, 104f, 101f, 98f, 95f, 92f),
			new StoryModeInfo(1, 0, "S10", 900, false, null, 1044, 1047, 120f, 117f, 114f, 111f, 108f, 105f, 102f),
			new StoryModeInfo(2, 0, "S09", 0, false, "CarA001", 1043, 1048, 130f, 130f, 130f, 130f, 130f, 130f, 130f),
			new StoryModeInfo(3, 0, "S11", 1000, false, null, 1042, 1047, 133f, 130f, 127f, 124f, 121f, 118f, 115f),
			new StoryModeInfo(4, 0, "S13", 1100, false, null, 1045, 1047, 137f, 134f, 131f, 128f, 125f, 122f, 119f),
			new StoryModeInfo(5, 0, "S10", 0, false, "CarS001", 1044, 1049, 140f, 140f, 140f, 140f, 140f, 140f, 140f),
			new StoryModeInfo(6, 0, "S09", 1300, false, null, 1043, 1047, 145f, 142f, 139f, 136f, 133f, 130f, 127f),
			new StoryModeInfo(7, 0, "S11", 1400, false, null, 1042, 1047, 149f, 146f, 143f, 140f, 137f, 134f, 131f),
			new StoryModeInfo(8, 0, "S13", 1500, true, null, 1045, 1047, 150f, 147f, 144f, 141f, 138f, 135f, 132f)
		},
		new StoryModeInfo[]
		{
			new StoryModeInfo(9, 1, "S14", 0, false, "CarB002", 1041, 1051, 155f, 152f, 149f, 146f, 143f, 140f, 137f),
			new StoryModeInfo(10, 1, "S10", 1600, false, null, 1044, 1047, 157f, 154f, 151f, 148f, 145f, 142f, 139f),
			new StoryModeInfo(11, 1, "S09", 0, false, "CarA002", 1043, 1048, 159f, 159f, 159f, 159f, 159f, 159f, 159f),
			new StoryModeInfo(12, 1, "S11", 1700, false, null, 1042, 1047, 161f, 159f, 157f, 155f, 153f, 151f, 149f),
			new StoryModeInfo(13, 1, "S13", 1800, false, null, 1045, 1047, 163f, 160f, 157f, 154f, 151f, 148f, 145f),
			new StoryModeInfo(14, 1, "S10", 0, false, "CarS002", 1044, 1049, 165f, 165f, 165f, 165f, 165f, 165f, 165f),
			new StoryModeInfo(15, 1, "S09", 1900, false, null, 1043, 1047, 167f, 164f, 161f, 158f, 155f, 152f, 149f),
			new StoryModeInfo(16, 1, "S11", 2000, false, null, 1042, 1047, 169f, 166f, 163f, 160f, 157f, 154f, 151f),
			new StoryModeInfo(17, 1, "S13", 2100, true, null, 1045, 1047, 170f, 167f, 164f, 161f, 158f, 155f, 152f)
		},
		new StoryModeInfo[]
		{
			new StoryModeInfo(18, 2, "S14", 0, false, "CarB003", 1041, 1051, 172f, 167f, 164f, 161f, 158f, 155f, 152f),
			new StoryModeInfo(19, 2, "S10", 3400, false, null, 1044, 1047, 175f, 174f, 171f, 168f, 165f, 162f, 159f),
			new StoryModeInfo(20, 2, "S09", 0, false, "CarA003", 1043, 1048, 179f, 176f, 173f, 170f, 167f, 164f, 161f),
			new StoryModeInfo(21, 2, "S11", 3700, false, null, 1042, 1047, 181f, 179f, 177f, 175f, 173f, 171f, 169f),
			new StoryModeInfo(22, 2, "S13", 3900, false, null, 1045, 1047, 183f, 180f, 177f, 174f, 171f, 168f, 165f),
			new StoryModeInfo(23, 2, "S10", 0, false, "CarS003", 1044, 1049, 181f, 181f, 181f, 181f, 181f, 181f, 181f),
			new StoryModeInfo(24, 2, "S09", 4100, false, null, 1043, 1047, 187f, 184f, 181f, 178f, 175f, 172f, 169f),
			new StoryModeInfo(25, 2, "S11", 4200, false, null, 1042, 1047, 189f, 186f, 183f, 180f, 177f, 174f, 171f),
			new StoryModeInfo(26, 2, "S13", 4500, true, null, 1045, 1047, 190f, 187f, 184f, 181f, 178f, 175f, 172f)
		},
		new StoryModeInfo[]
		{
			new StoryModeInfo(27, 3, "S14", 0, false, "CarB004", 1041, 1051, 187f, 184f, 181f, 178f, 175f, 172f, 169f),
			new StoryModeInfo(28, 3, "S10", 4600, false, null, 1044, 1047, 189f, 186f, 183f, 180f, 177f, 174f, 171f),
			new StoryModeInfo(29, 3, "S09", 0, false, "CarA004", 1043, 1048, 187f, 187f, 187f, 187f, 187f, 187f, 187f),
			new StoryModeInfo(30, 3, "S11", 4800, false, null, 1042, 1047, 189f, 186f, 183f, 180f, 177f, 174f, 171f),
			new StoryModeInfo(31, 3, "S13", 4900, false, null, 1045, 1047, 192f, 190f, 188f, 186f, 184f, 182f, 180f),
			new StoryModeInfo(32, 3, "S10", 0, false, "CarS004", 1044, 1049, 189f, 189f, 189f, 189f, 189f, 189f, 189f),
			new StoryModeInfo(33, 3, "S09", 5100, false, null, 1043, 1047, 197f, 195f, 193f, 191f, 189f, 187f, 185f),
			new StoryModeInfo(34, 3, "S11", 5200, false, null, 1042, 1047, 200f, 198f, 196f, 194f, 192f, 190f, 188f),
			new StoryModeInfo(35, 3, "S13", 5500, true, null, 1045, 1047, 205f, 203f, 201f, 199f, 197f, 195f, 193f)
		},
		new StoryModeInfo[]
		{
			new StoryModeInfo(36, 4, "S14", 0, false, "CarB005", 1041, 1051, 197f, 195f, 193f, 191f, 189f, 187f, 185f),
			new StoryModeInfo(37, 4, "S10", 5600, false, null, 1044, 1047, 200f, 198f, 196f, 194f, 192f, 190f, 188f),
			new StoryModeInfo(38, 4, "S09", 0, false, "CarA005", 1043, 1048, 205f, 205f, 205f, 205f, 205f, 205f, 205f),
			new StoryModeInfo(39, 4, "S11", 5800, false, null, 1042, 1047, 207f, 205f, 203f, 201f, 199f, 197f, 195f),
			new StoryModeInfo(40, 4, "S13", 6000, false, null, 1045, 1047, 209f, 207f, 205f, 203f, 201f, 199f, 197f),
			new StoryModeInfo(41, 4, "S10", 0, false, "CarS005", 1044, 1049, 211f, 211f, 211f, 211f, 211f, 211f, 211f),
			new StoryModeInfo(42, 4, "S09", 6400, false, null, 1043, 1047, 215f, 213f, 211f, 209f, 207f, 205f, 203f),
			new StoryModeInfo(43, 4, "S11", 6600, false, null, 1042, 1047, 217f, 215f, 213f, 211f, 209f, 207f, 205f),
			new StoryModeInfo(44, 4, "S13", 6800, true, null, 1045, 1047, 220f, 218f, 216f, 214f, 212f, 210f, 208f)
		},
		new StoryModeInfo[]
		{
			new StoryModeInfo(45, 5, "S14", 10000, false, null, 1041, 1047, 197f, 195f, 193f, 191f, 189f, 187f, 185f),
			new StoryModeInfo(46, 5, "S10", 12000, false, null, 1044, 1047, 200f, 198f, 196f, 194f, 192f, 190f, 188f),
			new StoryModeInfo(47, 5, "S09", 0, false, "CarA006", 1043, 1048, 205f, 205f, 205f, 205f, 205f, 205f, 205f),
			new StoryModeInfo(48, 5, "S11", 14000, false, null, 1042, 1047, 207f, 205f, 203f, 201f, 199f, 197f, 195f),
			new StoryModeInfo(49, 5, "S13", 16000, false, null, 1045, 1047, 209f, 207f, 205f, 203f, 201f, 199f, 197f),
			new StoryModeInfo(50, 5, "S10", 0, false, "CarS006", 1044, 1049, 211f, 211f, 211f, 211f, 211f, 211f, 211f),
			new StoryModeInfo(51, 5, "S09", 20000, false, null, 1043, 1047, 215f, 213f, 211f, 209f, 207f, 205f, 203f),
			new StoryModeInfo(52, 5, "S11", 22000, false, null, 1042, 1047, 217f, 215f, 213f, 211f, 209f, 207f, 205f),
			new StoryModeInfo(53, 5, "S13", 24000, true, null, 1045, 1047, 220f, 218f, 216f, 214f, 212f, 210f, 208f)
		},
		new StoryModeInfo[]
		{
			new StoryModeInfo(54, 6, "S14", 0, false, "CarB007", 1041, 1051, 217f, 215f, 213f, 211f, 209f, 207f, 205f),
			new StoryModeInfo(55, 6, "S10", 7000, false, null, 1044, 1047, 220f, 218f, 216f, 214f, 212f, 210f, 208f),
			new StoryModeInfo(56, 6, "S09", 0, false, "CarA007", 1043, 1048, 225f, 225f, 225f, 225f, 225f, 225f, 225f),
			new StoryModeInfo(57, 6, "S11", 8000, false, null, 1042, 1047, 230f, 225f, 220f, 215f, 210f, 205f, 200f),
			new StoryModeInfo(58, 6, "S13", 9000, false, null, 1045, 1047, 235f, 230f, 225f, 220f, 215f, 210f, 205f),
			new StoryModeInfo(59, 6, "S10", 0, false, "CarS007", 1044, 1049, 240f, 240f, 240f, 240f, 240f, 240f, 240f),
			new StoryModeInfo(60, 6, "S09", 11000, false, null, 1043, 1047, 245f, 240f, 235f, 230f, 225f, 220f, 215f),
			new StoryModeInfo(61, 6, "S11", 12000, false, null, 1042, 1047, 250f, 245f, 240f, 235f, 230f, 225f, 220f),
			new StoryModeInfo(62, 6, "S13", 13000, true, null, 1045, 1047, 250f, 245f, 240f, 235f, 230f, 225f, 220f)
		},
		new StoryModeInfo[]
		{
			new StoryModeInfo(63, 7, "S14", 0, false, "CarB008", 1041, 1051, 245f, 240f, 235f, 230f, 225f, 220f, 215f),
			new StoryModeInfo(64, 7, "S10", 14000, false, null, 1044, 1047, 250f, 245f, 240f, 235f, 230f, 225f, 220f),
			new StoryModeInfo(65, 7, "S09", 0, false, "CarA008", 1043, 1048, 250f, 245f, 240f, 235f, 230f, 225f, 220f),
			new StoryModeInfo(66, 7, "S11", 15000, false, null, 1042, 1047, 250f, 245f, 240f, 235f, 230f, 225f, 220f),
			new StoryModeInfo(67, 7, "S13", 16000, false, null, 1045, 1047, 250f, 245f, 240f, 235f, 230f, 225f, 220f),
			new StoryModeInfo(68, 7, "S10", 0, false, "CarS008", 1044, 1049, 250f, 250f, 250f, 250f, 250f, 250f, 250f),
			new StoryModeInfo(69, 7, "S09", 18000, false, null, 1043, 1047, 255f, 250f, 245f, 240f, 235f, 230f, 225f),
			new StoryModeInfo(70, 7, "S11", 20000, false, null, 1042, 1047, 265f, 260f, 255f, 250f, 245f, 240f, 235f),
			new StoryModeInfo(71, 7, "S13", 22000, true, null, 1045, 1047, 265f, 260f, 255f, 250f, 245f, 240f, 235f)
		},
		new StoryModeInfo[]
		{
			new StoryModeInfo(72, 8, "S14", 23000, false, null, 1041, 1051, 220f, 220f, 220f, 220f, 220f, 220f, 220f),
			new StoryModeInfo(73, 8, "S10", 24000, false, null, 1044, 1047, 220f, 220f, 220f, 220f, 220f, 220f, 220f),
			new StoryModeInfo(74, 8, "S09", 0, false, "CarA009", 1043, 1048, 220f, 220f, 220f, 220f, 220f, 220f, 220f),
			new StoryModeInfo(75, 8, "S11", 25000, false, null, 1042, 1047, 220f, 220f, 220f, 220f, 220f, 220f, 220f),
			new StoryModeInfo(76, 8, "S13", 26000, false, null, 1045, 1047, 220f, 220f, 220f, 220f, 220f, 220f, 220f),
			new StoryModeInfo(77, 8, "S10", 0, false, "CarS009", 1044, 1049, 230f, 230f, 230f, 230f, 230f, 230f, 230f),
			new StoryModeInfo(78, 8, "S09", 28000, false, null, 1043, 1047, 230f, 230f, 230f, 230f, 230f, 230f, 230f),
			new StoryModeInfo(79, 8, "S11", 30000, false, null, 1042, 1047, 240f, 240f, 240f, 240f, 240f, 240f, 240f),
			new StoryModeInfo(80, 8, "S13", 32000, true, null, 1045, 1047, 240f, 240f, 240f, 240f, 240f, 240f, 240f)
		},
		new StoryModeInfo[]
		{
			new StoryModeInfo(81, 9, "S14", 50000, false, null, 1041, 1047, 250f, 250f, 250f, 250f, 250f, 250f, 250f),
			new StoryModeInfo(82, 9, "S10", 60000, false, null, 1044, 1047, 250f, 250f, 250f, 250f, 250f, 250f, 250f),
			new StoryModeInfo(83, 9, "S09", 70000, false, null, 1043, 1047, 253f, 253f, 253f, 253f, 253f, 253f, 253f),
			new StoryModeInfo(84, 9, "S11", 80000, false, null, 1042, 1047, 255f, 255f, 255f, 255f, 255f, 255f, 255f),
			new StoryModeInfo(85, 9, "S13", 90000, false, null, 1045, 1047, 257f, 257f, 257f, 257f, 257f, 257f, 257f),
			new StoryModeInfo(86, 9, "S10", 100000, false, null, 1044, 1047, 260f, 260f, 260f, 260f, 260f, 260f, 260f),
			new StoryModeInfo(87, 9, "S09", 110000, false, null, 1043, 1047, 260f, 260f, 260f, 260f, 260f, 260f, 260f),
			new StoryModeInfo(88, 9, "S11", 120000, false, null, 1042, 1047, 262f, 262f, 262f, 262f, 262f, 262f, 262f),
			new StoryModeInfo(89, 9, "S13", 130000, true, null, 1045, 1047, 262f, 262f, 262f, 262f, 262f, 262f, 262f)
		},
		new StoryModeInfo[]
		{
			new StoryModeInfo(90, 10, "S14", 100000, false, null, 1041, 1047, 262f, 262f, 262f, 262f, 262f, 262f, 262f),
			new StoryModeInfo(91, 10, "S10", 120000, false, null, 1044, 1047, 265f, 265f, 265f, 265f, 265f, 265f, 265f),
			new StoryModeInfo(92, 10, "S09", 140000, false, null, 1043, 1047, 270f, 270f, 270f, 270f, 270f, 270f, 270f),
			new StoryModeInfo(93, 10, "S11", 160000, false, null, 1042, 1047, 275f, 275f, 275f, 275f, 275f, 275f, 275f),
			new StoryModeInfo(94, 10, "S13", 180000, false, null, 1045, 1047, 278f, 278f, 278f, 278f, 278f, 278f, 278f),
			new StoryModeInfo(95, 10, "S10", 200000, false, null, 1044, 1047, 280f, 280f, 280f, 280f, 280f, 280f, 280f),
			new StoryModeInfo(96, 10, "S09", 220000, false, null, 1043, 1047, 285f, 285f, 285f, 285f, 285f, 285f, 285f),
			new StoryModeInfo(97, 10, "S11", 240000, false, null, 1042, 1047, 290f, 290f, 290f, 290f, 290f, 290f, 290f),
			new StoryModeInfo(98, 10, "S13", 260000, false, null, 1045, 1047, 295f, 295f, 295f, 295f, 295f, 295f, 295f)
		}
	};
}
