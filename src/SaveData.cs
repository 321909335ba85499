/*
 * Holds a flat set of public fields with defaults for saved game values: scalar progress values
 * first, then fixed, numbered groups of levels, purchase entries and prices. Indexed data is
 * spread over separately named fields, so code that maps it must pair index i with the field whose
 * name ends in i, and a longer list needs new fields. Decimal holds exp, money and both price
 * groups, long holds the two More values, and int holds levels, flags and per-index entries.
 */
using UnityEngine;

/// <summary>
/// new SaveData() gives the initialized values below; every other numeric field starts at zero, and
/// message starts null.
/// </summary>
public class SaveData
{
    /// <summary>
    /// Starts as a fixed string literal, so any comparison against it has to match that text
    /// exactly.
    /// </summary>
    public string adChk = "lorbelia_광고제거_안됨";
    public string message;
    /// <summary>
    /// level starts at 1, while every other int starts at 0.
    /// </summary>
    public int level = 1;
    public string nickName = string.Empty;
    /// <summary>
    /// reviewFlag, firstSet and soundFlag are stored as int, so any code moving them to or from
    /// bool fields has to convert.
    /// </summary>
    public int reviewFlag;
    public int firstSet;
    public int soundFlag;
    /// <summary>
    /// decimal keeps 28 to 29 significant digits and throws OverflowException past about 7.9e28
    /// instead of wrapping.
    /// </summary>
    public decimal exp;
    public decimal money;
    public int ruby;
    /// <summary>
    /// long holds up to about 9.2e18, and unchecked C# arithmetic on it wraps silently past that.
    /// </summary>
    public long dancePriceMore;
    public long danceSalaryMore;
    /// <summary>
    /// danceSalaryTime starts at 300 and piverPerMax at 20, while piverPer below starts at 0.
    /// </summary>
    public float danceSalaryTime = 300.0f;
    public float piverPerMax = 20.0f;
    public float piverPer;
    public int TouchMoneyInfoLevel;
    /// <summary>
    /// Twenty fields, dancerLevelList0 to dancerLevelList19, one per index 0 to 19; an index of 20
    /// or more has no field.
    /// </summary>
    public int dancerLevelList0;
    public int dancerLevelList1;
    public int dancerLevelList2;
    public int dancerLevelList3;
    public int dancerLevelList4;
    public int dancerLevelList5;
    public int dancerLevelList6;
    public int dancerLevelList7;
    public int dancerLevelList8;
    public int dancerLevelList9;
    public int dancerLevelList10;
    public int dancerLevelList11;
    public int dancerLevelList12;
    public int dancerLevelList13;
    public int dancerLevelList14;
    public int dancerLevelList15;
    public int dancerLevelList16;
    public int dancerLevelList17;
    public int dancerLevelList18;
    public int dancerLevelList19;
    /// <summary>
    /// Eleven fields, one per index 0 to 10.
    /// </summary>
    public int reinforceLevelList0;
    public int reinforceLevelList1;
    public int reinforceLevelList2;
    public int reinforceLevelList3;
    public int reinforceLevelList4;
    public int reinforceLevelList5;
    public int reinforceLevelList6;
    public int reinforceLevelList7;
    public int reinforceLevelList8;
    public int reinforceLevelList9;
    public int reinforceLevelList10;
    /// <summary>
    /// 113 int fields, one per index 0 to 112, all starting at 0.
    /// </summary>
    public int buildingInfoList_buyChk_0;
    public int buildingInfoList_buyChk_1;
    public int buildingInfoList_buyChk_2;
    public int buildingInfoList_buyChk_3;
    public int buildingInfoList_buyChk_4;
    public int buildingInfoList_buyChk_5;
    public int buildingInfoList_buyChk_6;
    public int buildingInfoList_buyChk_7;
    public int buildingInfoList_buyChk_8;
    public int buildingInfoList_buyChk_9;
    public int buildingInfoList_buyChk_10;
    public int buildingInfoList_buyChk_11;
    public int buildingInfoList_buyChk_12;
    public int buildingInfoList_buyChk_13;
    public int buildingInfoList_buyChk_14;
    public int buildingInfoList_buyChk_15;
    public int buildingInfoList_buyChk_16;
    public int buildingInfoList_buyChk_17;
    public int buildingInfoList_buyChk_18;
    public int buildingInfoList_buyChk_19;
    public int buildingInfoList_buyChk_20;
    public int buildingInfoList_buyChk_21;
    public int buildingInfoList_buyChk_22;
    public int buildingInfoList_buyChk_23;
    public int buildingInfoList_buyChk_24;
    public int buildingInfoList_buyChk_25;
    public int buildingInfoList_buyChk_26;
    public int buildingInfoList_buyChk_27;
    public int buildingInfoList_buyChk_28;
    public int buildingInfoList_buyChk_29;
    public int buildingInfoList_buyChk_30;
    public int buildingInfoList_buyChk_31;
    public int buildingInfoList_buyChk_32;
    public int buildingInfoList_buyChk_33;
    public int buildingInfoList_buyChk_34;
    public int buildingInfoList_buyChk_35;
    public int buildingInfoList_buyChk_36;
    public int buildingInfoList_buyChk_37;
    public int buildingInfoList_buyChk_38;
    public int buildingInfoList_buyChk_39;
    public int buildingInfoList_buyChk_40;
    public int buildingInfoList_buyChk_41;
    public int buildingInfoList_buyChk_42;
    public int buildingInfoList_buyChk_43;
    public int buildingInfoList_buyChk_44;
    public int buildingInfoList_buyChk_45;
    public int buildingInfoList_buyChk_46;
    public int buildingInfoList_buyChk_47;
    public int buildingInfoList_buyChk_48;
    public int buildingInfoList_buyChk_49;
    public int buildingInfoList_buyChk_50;
    public int buildingInfoList_buyChk_51;
    public int buildingInfoList_buyChk_52;
    public int buildingInfoList_buyChk_53;
    public int buildingInfoList_buyChk_54;
    public int buildingInfoList_buyChk_55;
    public int buildingInfoList_buyChk_56;
    public int buildingInfoList_buyChk_57;
    public int buildingInfoList_buyChk_58;
    public int buildingInfoList_buyChk_59;
    public int buildingInfoList_buyChk_60;
    public int buildingInfoList_buyChk_61;
    public int buildingInfoList_buyChk_62;
    public int buildingInfoList_buyChk_63;
    public int buildingInfoList_buyChk_64;
    public int buildingInfoList_buyChk_65;
    public int buildingInfoList_buyChk_66;
    public int buildingInfoList_buyChk_67;
    public int buildingInfoList_buyChk_68;
    public int buildingInfoList_buyChk_69;
    public int buildingInfoList_buyChk_70;
    public int buildingInfoList_buyChk_71;
    public int buildingInfoList_buyChk_72;
    public int buildingInfoList_buyChk_73;
    public int buildingInfoList_buyChk_74;
    public int buildingInfoList_buyChk_75;
    public int buildingInfoList_buyChk_76;
    public int buildingInfoList_buyChk_77;
    public int buildingInfoList_buyChk_78;
    public int buildingInfoList_buyChk_79;
    public int buildingInfoList_buyChk_80;
    public int buildingInfoList_buyChk_81;
    public int buildingInfoList_buyChk_82;
    public int buildingInfoList_buyChk_83;
    public int buildingInfoList_buyChk_84;
    public int buildingInfoList_buyChk_85;
    public int buildingInfoList_buyChk_86;
    public int buildingInfoList_buyChk_87;
    public int buildingInfoList_buyChk_88;
    public int buildingInfoList_buyChk_89;
    public int buildingInfoList_buyChk_90;
    public int buildingInfoList_buyChk_91;
    public int buildingInfoList_buyChk_92;
    public int buildingInfoList_buyChk_93;
    public int buildingInfoList_buyChk_94;
    public int buildingInfoList_buyChk_95;
    public int buildingInfoList_buyChk_96;
    public int buildingInfoList_buyChk_97;
    public int buildingInfoList_buyChk_98;
    public int buildingInfoList_buyChk_99;
    public int buildingInfoList_buyChk_100;
    public int buildingInfoList_buyChk_101;
    public int buildingInfoList_buyChk_102;
    public int buildingInfoList_buyChk_103;
    public int buildingInfoList_buyChk_104;
    public int buildingInfoList_buyChk_105;
    public int buildingInfoList_buyChk_106;
    public int buildingInfoList_buyChk_107;
    public int buildingInfoList_buyChk_108;
    public int buildingInfoList_buyChk_109;
    public int buildingInfoList_buyChk_110;
    public int buildingInfoList_buyChk_111;
    public int buildingInfoList_buyChk_112;
    /// <summary>
    /// 25 current prices, one per index 0 to 24, the same index range as the first prices below.
    /// </summary>
    public decimal investInfoList_currentPrice_0;
    public decimal investInfoList_currentPrice_1;
    public decimal investInfoList_currentPrice_2;
    public decimal investInfoList_currentPrice_3;
    public decimal investInfoList_currentPrice_4;
    public decimal investInfoList_currentPrice_5;
    public decimal investInfoList_currentPrice_6;
    public decimal investInfoList_currentPrice_7;
    public decimal investInfoList_currentPrice_8;
    public decimal investInfoList_currentPrice_9;
    public decimal investInfoList_currentPrice_10;
    public decimal investInfoList_currentPrice_11;
    public decimal investInfoList_currentPrice_12;
    public decimal investInfoList_currentPrice_13;
    public decimal investInfoList_currentPrice_14;
    public decimal investInfoList_currentPrice_15;
    public decimal investInfoList_currentPrice_16;
    public decimal investInfoList_currentPrice_17;
    public decimal investInfoList_currentPrice_18;
    public decimal investInfoList_currentPrice_19;
    public decimal investInfoList_currentPrice_20;
    public decimal investInfoList_currentPrice_21;
    public decimal investInfoList_currentPrice_22;
    public decimal investInfoList_currentPrice_23;
    public decimal investInfoList_currentPrice_24;
    /// <summary>
    /// 25 first prices, one per index 0 to 24; like every decimal here, they start at 0.
    /// </summary>
    public decimal investInfoList_firstPrice_0;
    public decimal investInfoList_firstPrice_1;
    public decimal investInfoList_firstPrice_2;
    public decimal investInfoList_firstPrice_3;
    public decimal investInfoList_firstPrice_4;
    public decimal investInfoList_firstPrice_5;
    public decimal investInfoList_firstPrice_6;
    public decimal investInfoList_firstPrice_7;
    public decimal investInfoList_firstPrice_8;
    public decimal investInfoList_firstPrice_9;
    public decimal investInfoList_firstPrice_10;
    public decimal investInfoList_firstPrice_11;
    public decimal investInfoList_firstPrice_12;
    public decimal investInfoList_firstPrice_13;
    public decimal investInfoList_firstPrice_14;
    public decimal investInfoList_firstPrice_15;
    public decimal investInfoList_firstPrice_16;
    public decimal investInfoList_firstPrice_17;
    public decimal investInfoList_firstPrice_18;
    public decimal investInfoList_firstPrice_19;
    public decimal investInfoList_firstPrice_20;
    public decimal investInfoList_firstPrice_21;
    public decimal investInfoList_firstPrice_22;
    public decimal investInfoList_firstPrice_23;
    public decimal investInfoList_firstPrice_24;
}
