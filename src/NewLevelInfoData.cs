/// <summary>
/// Static table of per-level settings, indexed by a level's overall position. The constants number
/// levels 0 to 99, and each entry's circuit index equals its own array position. Entries are
/// grouped in blocks of 18 labelled chapter 0 to 5, and every entry has star position 8 and tip
/// position 1. The first ten entries of each block have getCar true and the rest false. Chapter 5
/// lists only nine entries, all true, so the array holds 99 items and L_100 (99) has none.
/// StoryModeInfo looks up entries by levelOfChapter, so that index must stay below 99.
/// </summary>
public class NewLevelInfoData {
	
	public const int L_01		= 0;
	public const int L_02		= 1;
	public const int L_03		= 2;
	public const int R_04		= 3;
	public const int PARKING_05	= 4;
	public const int L_06		= 5;
	public const int L_07		= 6;
	public const int R_08		= 7;
	public const int MOTO_09	= 8;
	public const int IL_10		= 9;
	public const int FULL_11	= 10;
	public const int L_12		= 11;
	public const int R_13		= 12;
	public const int CAR_14		= 13;
	public const int L_15		= 14;
	public const int BLASIA_16	= 15;
	public const int PARKING_17	= 16;
	public const int L_18		= 17;
	public const int L_19		= 18;
	public const int IL_20		= 19;
	public const int L_21		= 20;
	public const int PARKING_22	= 21;
	public const int IL_23		= 22;
	public const int L_24		= 23;
	public const int R_25		= 24;
	public const int MOTO_26	= 25;
	public const int L_27		= 26;
	public const int BLASIA_28	= 27;
	public const int PARKING_29	= 28;
	public const int SPORT_30	= 29;
	public const int L_31		= 30;
	public const int R_32		= 31;
	public const int CAR_33		= 32;
	public const int L_34		= 33;
	public const int FULL_35	= 34;
	public const int MOTO_36	= 35;
	public const int R_37		= 36;
	public const int SPORT_38	= 37;
	public const int L_39		= 38;
	public const int L_40		= 39;
	public const int PARKING_41	= 40;
	public const int BLASIA_42	= 41;
	public const int L_43		= 42;
	public const int R_44		= 43;
	public const int FULL_45	= 44;
	public const int MOTO_46	= 45;
	public const int SPORT_47	= 46;
	public const int L_48		= 47;
	public const int R_49		= 48;
	public const int L_50		= 49;
	public const int R_51		= 50;
	public const int MOTO_52	= 51;
	public const int CAR_53		= 52;
	public const int CAR_54		= 53;
	public const int SPORT_55	= 54;
	public const int L_56		= 55;
	public const int FULL_57	= 56;
	public const int L_58		= 57;
	public const int PARKING_59	= 58;
	public const int IL_60		= 59;
	public const int L_61		= 60;
	public const int R_62		= 61;
	public const int FULL_63	= 62;
	public const int CAR_64		= 63;
	public const int L_65		= 64;
	public const int L_66		= 65;
	public const int IL_67		= 66;
	public const int L_68		= 67;
	public const int A_BLASIA_69	= 68;
	public const int FULL_70	= 69;
	public const int L_71		= 70;
	public const int R_72		= 71;
	public const int BLASIA_73	= 72;
	public const int L_74		= 73;
	public const int R_75		= 74;
	public const int PARKING_76	= 75;
	public const int L_77		= 76;
	public const int CLASIC_78	= 77;
	public const int MOTO_79	= 78;
	public const int SPORT_80	= 79;
	public const int L_81		= 80;
	public const int L_82		= 81;
	public const int CAR_83		= 82;
	public const int L_84		= 83;
	public const int R_85		= 84;
	public const int BLASIA_86	= 85;
	public const int L_87		= 86;
	public const int L_88		= 87;
	public const int FULL_89	= 88;
	public const int L_90		= 89;
	public const int R_91		= 90;
	public const int MOTO_92	= 91;
	public const int L_93		= 92;
	public const int CLASIC_94	= 93;
	public const int L_95		= 94;
	public const int L_96		= 95;
	public const int CAR_97		= 96;
	public const int L_98		= 97;
	public const int BLASIA_99	= 98;
	public const int L_100		= 99;
	
	public static readonly NewLevelInfo[] infoOfNewChapter = new NewLevelInfo[] { 
		//chapter_0
		new NewLevelInfo(L_01, true, 8, 1),
		new NewLevelInfo(L_02, true, 8, 1),
		new NewLevelInfo(L_03, true, 8, 1),
		new NewLevelInfo(R_04, true, 8, 1),
		new NewLevelInfo(PARKING_05, true, 8, 1),
		new NewLevelInfo(L_06, true, 8, 1),
		new NewLevelInfo(L_07, true, 8, 1),
		new NewLevelInfo(R_08, true, 8, 1),
		new NewLevelInfo(MOTO_09, true, 8, 1),
		new NewLevelInfo(IL_10, true, 8, 1),
		new NewLevelInfo(FULL_11, false, 8, 1),
		new NewLevelInfo(L_12, false, 8, 1),
		new NewLevelInfo(R_13, false, 8, 1),
		new NewLevelInfo(CAR_14, false, 8, 1),
		new NewLevelInfo(L_15, false, 8, 1),
		new NewLevelInfo(BLASIA_16, false, 8, 1),
		new NewLevelInfo(PARKING_17, false, 8, 1),
		new NewLevelInfo(L_18, false, 8, 1),
		//chapter_1
		new NewLevelInfo(L_19, true, 8, 1),
		new NewLevelInfo(IL_20, true, 8, 1),
		new NewLevelInfo(L_21, true, 8, 1),
		new NewLevelInfo(PARKING_22, true, 8, 1),
		new NewLevelInfo(IL_23, true, 8, 1),
		new NewLevelInfo(L_24, true, 8, 1),
		new NewLevelInfo(R_25, true, 8, 1),
		new NewLevelInfo(MOTO_26, true, 8, 1),
		new NewLevelInfo(L_27, true, 8, 1),
		new NewLevelInfo(BLASIA_28, true, 8, 1),
		new NewLevelInfo(PARKING_29, false, 8, 1),
		new NewLevelInfo(SPORT_30, false, 8, 1),
		new NewLevelInfo(L_31, false, 8, 1),
		new NewLevelInfo(R_32, false, 8, 1),
		new NewLevelInfo(CAR_33, false, 8, 1),
		new NewLevelInfo(L_34, false, 8, 1),
		new NewLevelInfo(FULL_35, false, 8, 1),
		new NewLevelInfo(MOTO_36, false, 8, 1),
		//chapter_2
		new NewLevelInfo(R_37, true, 8, 1),
		new NewLevelInfo(SPORT_38, true, 8, 1),
		new NewLevelInfo(L_39, true, 8, 1),
		new NewLevelInfo(L_40, true, 8, 1),
		new NewLevelInfo(PARKING_41, true, 8, 1),
		new NewLevelInfo(BLASIA_42, true, 8, 1),
		new NewLevelInfo(L_43, true, 8, 1),
		new NewLevelInfo(R_44, true, 8, 1),
		new NewLevelInfo(FULL_45, true, 8, 1),
		new NewLevelInfo(MOTO_46, true, 8, 1),
		new NewLevelInfo(SPORT_47, false, 8, 1),
		new NewLevelInfo(L_48, false, 8, 1),
		new NewLevelInfo(R_49, false, 8, 1),
		new NewLevelInfo(L_50, false, 8, 1),
		new NewLevelInfo(R_51, false, 8, 1),
		new NewLevelInfo(MOTO_52, false, 8, 1),
		new NewLevelInfo(CAR_53, false, 8, 1),
		new NewLevelInfo(CAR_54, false, 8, 1),
		//chapter_3
		new NewLevelInfo(SPORT_55, true, 8, 1),
		new NewLevelInfo(L_56, true, 8, 1),
		new NewLevelInfo(FULL_57, true, 8, 1),
		new NewLevelInfo(L_58, true, 8, 1),
		new NewLevelInfo(PARKING_59, true, 8, 1),
		new NewLevelInfo(IL_60, true, 8, 1),
		new NewLevelInfo(L_61, true, 8, 1),
		new NewLevelInfo(R_62, true, 8, 1),
		new NewLevelInfo(FULL_63, true, 8, 1),
		new NewLevelInfo(CAR_64, true, 8, 1),
		new NewLevelInfo(L_65, false, 8, 1),
		new NewLevelInfo(L_66, false, 8, 1),
		new NewLevelInfo(IL_67, false, 8, 1),
		new NewLevelInfo(L_68, false, 8, 1),
		new NewLevelInfo(A_BLASIA_69, false, 8, 1),
		new NewLevelInfo(FULL_70, false, 8, 1),
		new NewLevelInfo(L_71, false, 8, 1),
		new NewLevelInfo(R_72, false, 8, 1),
		//chapter_4
		new NewLevelInfo(BLASIA_73, true, 8, 1),
		new NewLevelInfo(L_74, true, 8, 1),
		new NewLevelInfo(R_75, true, 8, 1),
		new NewLevelInfo(PARKING_76, true, 8, 1),
		new NewLevelInfo(L_77, true, 8, 1),
		new NewLevelInfo(CLASIC_78, true, 8, 1),
		new NewLevelInfo(MOTO_79, true, 8, 1),
		new NewLevelInfo(SPORT_80, true, 8, 1),
		new NewLevelInfo(L_81, true, 8, 1),
		new NewLevelInfo(L_82, true, 8, 1),
		new NewLevelInfo(CAR_83, false, 8, 1),
		new NewLevelInfo(L_84, false, 8, 1),
		new NewLevelInfo(R_85, false, 8, 1),
		new NewLevelInfo(BLASIA_86, false, 8, 1),
		new NewLevelInfo(L_87, false, 8, 1),
		new NewLevelInfo(L_88, false, 8, 1),
		new NewLevelInfo(FULL_89, false, 8, 1),
		new NewLevelInfo(L_90, false, 8, 1),
		//chapter_5
		new NewLevelInfo(R_91, true, 8, 1),
		new NewLevelInfo(MOTO_92, true, 8, 1),
		new NewLevelInfo(L_93, true, 8, 1),
		new NewLevelInfo(CLASIC_94, true, 8, 1),
		new NewLevelInfo(L_95, true, 8, 1),
		new NewLevelInfo(L_96, true, 8, 1),
		new NewLevelInfo(CAR_97, true, 8, 1),
		new NewLevelInfo(L_98, true, 8, 1),
		new NewLevelInfo(BLASIA_99, true, 8, 1)
	};
}
