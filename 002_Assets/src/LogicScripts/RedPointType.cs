/// <summary>
/// Defines integer identifiers as public compile-time constants in a static class that cannot be
/// instantiated and holds no state. None is 0 and every other value is positive. The values are
/// unique but not contiguous, and several are declared out of numeric order. Because const values
/// are copied into the code that uses them at compile time, renumbering one means every dependent
/// assembly must be rebuilt before it sees the new value.
/// </summary>
public static class RedPointType {
        /// <summary>
        /// Zero is also the default of an unassigned int field, so such a field reads as None until
        /// something sets it.
        /// </summary>
        public const int None = 0;

        /// <summary>
        /// Values 1 through 32 run without gaps from here down to Daily. The next declared value is
        /// 35, so 33 and 34 are never assigned.
        /// </summary>
        public const int TitleAdvance = 1;

        public const int PropertyAdd = 2;

        public const int RideStone = 3;

        public const int RideLevelUp = 4;

        /// <summary>
        /// ArtifactHP, ArtifactAttack and ArtifactCrit take three values each, from 5 to 13. For
        /// group g (HP 0, Attack 1, Crit 2) and tier k the value is 5 + 3g + (k - 1), so
        /// ArtifactAttack2 is 5 + 3 + 1 = 9.
        /// </summary>
        public const int ArtifactHP1 = 5;

        public const int ArtifactHP2 = 6;

        public const int ArtifactHP3 = 7;

        public const int ArtifactAttack1 = 8;

        public const int ArtifactAttack2 = 9;

        public const int ArtifactAttack3 = 10;

        public const int ArtifactCrit1 = 11;

        public const int ArtifactCrit2 = 12;

        public const int ArtifactCrit3 = 13;

        public const int PetStone = 14;

        public const int PetDecompose = 15;

        public const int PetLevelUp = 16;

        public const int EquipStrengthen = 17;

        public const int EquipInlay = 18;

        public const int EquipReset = 19;

        public const int WingLevelUp = 20;

        public const int GuildSkill = 21;

        public const int GuildWelfare = 22;

        public const int FayinInlay = 23;

        public const int LotteryFayin = 24;

        public const int WelfareSigned = 25;

        public const int WelfareLevel = 26;

        public const int WelfarePray = 27;

        public const int QuickLoginActivity = 28;

        public const int QuickYuling = 29;

        public const int ActivityCollect = 30;

        public const int ActivityHappy = 31;

        public const int Daily = 32;

        public const int MailUnlook = 35;

        public const int MailAward = 36;

        public const int ArenaFirstWin = 37;

        public const int ArenaFiveWin = 38;

        public const int FayinQiangHua = 39;

        /// <summary>
        /// RideStoneItem1 through RideStoneItem7 hold 40 to 46, so item n equals 39 + n and
        /// RideStoneItem5 is 44. Values 47 to 50 are not declared.
        /// </summary>
        public const int RideStoneItem1 = 40;

        public const int RideStoneItem2 = 41;

        public const int RideStoneItem3 = 42;

        public const int RideStoneItem4 = 43;

        public const int RideStoneItem5 = 44;

        public const int RideStoneItem6 = 45;

        public const int RideStoneItem7 = 46;

        /// <summary>
        /// PetInfomationstab and PetGrowUptab use 51 and 52, then numbering jumps to 63, leaving 53
        /// to 62 free.
        /// </summary>
        public const int PetInfomationstab = 51;

        public const int PetGrowUptab = 52;

        /// <summary>
        /// Values 63 to 71 form three blocks of three (PetStoneItem, PetexpItem and RidejhItem),
        /// each suffixed 0 to 2. For example, PetexpItem1 is 63 + 3 + 1 = 67.
        /// </summary>
        public const int PetStoneItem0 = 63;

        public const int PetStoneItem1 = 64;

        public const int PetStoneItem2 = 65;

        public const int PetexpItem0 = 66;

        public const int PetexpItem1 = 67;

        public const int PetexpItem2 = 68;

        public const int RidejhItem0 = 69;

        public const int RidejhItem1 = 70;

        public const int RidejhItem2 = 71;

        public const int Factionfuntab = 72;

        public const int Dragontab = 73;

        public const int Rosefinchtab = 74;

        public const int ClothFahion = 75;

        public const int WeaponFahion = 76;

        public const int HandFahion = 77;

        public const int ResolveFashion = 78;

        public const int ReplaceEquip = 79;

        public const int FestivalBuff = 80;

        public const int GuildRedPacket = 81;

        public const int GoldPointDo = 82;

        public const int MelverixDianHigh = 83;

        public const int SmashEgg = 84;

        public const int SmashFreeEgg = 85;

        public const int SmashEggDock = 86;

        /// <summary>
        /// A new range starts at 101 after SmashEggDock at 86, leaving 87 to 100 undeclared.
        /// </summary>
        public const int OpenPet = 101;

        public const int OpenSkill = 102;

        public const int OpenFirstPay = 103;

        public const int OpenMall = 104;

        public const int OpenXianmengZhengba = 105;

        public const int OpenFuwenta = 106;

        public const int OpenShijiefu = 107;

        public const int OpenDaily = 108;

        public const int OpenExchange = 109;

        public const int OpenRank = 110;

        public const int OpenDabao = 111;

        public const int OpenChangeOcc = 112;

        public const int OpenWelfare = 113;

        public const int OpenServerOpenActivity = 114;

        public const int OpenLoginActivity = 115;

        public const int QuickRankHelper = 116;

        public const int OpenTreasure = 117;

        public const int OpenMap = 118;

        public const int TOWelfarePray = 119;

        public const int ExpAchievement = 120;

        /// <summary>
        /// The a-prefixed names are declared together, but their values are not sequential. 121 to
        /// 124 follow ExpAchievement at 120, while the next three use 215, 383 and 384.
        /// </summary>
        public const int a100000005 = 121;

        public const int a100000006 = 122;

        public const int a100000017 = 123;

        public const int a100000015 = 124;

        /// <summary>
        /// 215 falls numerically between factionBattleMainReward at 214 and mainBossHurt at 216,
        /// which are both declared further down.
        /// </summary>
        public const int a100000010 = 215;

        /// <summary>
        /// The nearest declared neighbours of 383 and 384 are AccumulaRed at 381 and fayinFenJie at
        /// 390.
        /// </summary>
        public const int a100000013 = 383;

        public const int a100000016 = 384;

        /// <summary>
        /// Numbering resumes at 126. Because 125 is never assigned, a value of 125 matches no
        /// constant here.
        /// </summary>
        public const int VIPYuanBao = 126;

        public const int VIPYueKa = 127;

        public const int LimitTreasure = 128;

        public const int TabVIPCharge = 129;

        /// <summary>
        /// Icondanbi starts at 140 after TabVIPCharge at 129, and 142 is skipped between Iconleiji
        /// and SingleTreasure.
        /// </summary>
        public const int Icondanbi = 140;

        public const int Iconleiji = 141;

        public const int SingleTreasure = 143;

        public const int Iconshouchong = 144;

        public const int Iconyungou = 145;

        public const int btnFactionlisttab = 146;

        public const int AllApplyBtn = 147;

        public const int PetGrowUp = 148;

        public const int FApplylist = 149;

        public const int btnFactionmemberlisttab = 150;

        public const int meleeReward = 151;

        public const int FirstPayAward = 152;

        public const int PayRepeat = 153;

        /// <summary>
        /// HellSkillLevelUp covers 154 to 180 as nine groups of three, so HellSkillLevelUpA_B
        /// equals 154 + 3(A - 1) + (B - 1). For example, HellSkillLevelUp4_2 gives 154 + 9 + 1 =
        /// 164.
        /// </summary>
        public const int HellSkillLevelUp1_1 = 154;

        public const int HellSkillLevelUp1_2 = 155;

        public const int HellSkillLevelUp1_3 = 156;

        public const int HellSkillLevelUp2_1 = 157;

        public const int HellSkillLevelUp2_2 = 158;

        public const int HellSkillLevelUp2_3 = 159;

        public const int HellSkillLevelUp3_1 = 160;

        public const int HellSkillLevelUp3_2 = 161;

        public const int HellSkillLevelUp3_3 = 162;

        public const int HellSkillLevelUp4_1 = 163;

        public const int HellSkillLevelUp4_2 = 164;

        public const int HellSkillLevelUp4_3 = 165;

        public const int HellSkillLevelUp5_1 = 166;

        public const int HellSkillLevelUp5_2 = 167;

        public const int HellSkillLevelUp5_3 = 168;

        public const int HellSkillLevelUp6_1 = 169;

        public const int HellSkillLevelUp6_2 = 170;

        public const int HellSkillLevelUp6_3 = 171;

        public const int HellSkillLevelUp7_1 = 172;

        public const int HellSkillLevelUp7_2 = 173;

        public const int HellSkillLevelUp7_3 = 174;

        public const int HellSkillLevelUp8_1 = 175;

        public const int HellSkillLevelUp8_2 = 176;

        public const int HellSkillLevelUp8_3 = 177;

        public const int HellSkillLevelUp9_1 = 178;

        public const int HellSkillLevelUp9_2 = 179;

        public const int HellSkillLevelUp9_3 = 180;

        /// <summary>
        /// MaterialCompound is 190 and FactionWarehouse is 192, so 181 to 189 and 191 are unused.
        /// </summary>
        public const int MaterialCompound = 190;

        public const int FactionWarehouse = 192;

        public const int FactionSkill = 193;

        public const int EquipSuit = 194;

        public const int factionBattleGetDaily = 195;

        public const int IconWuxianhaoli = 196;

        /// <summary>
        /// GodSoulCell1 to GodSoulCell10 span 197 to 206, giving cell n the value 196 + n, so
        /// GodSoulCell10 is 206.
        /// </summary>
        public const int GodSoulCell1 = 197;

        public const int GodSoulCell2 = 198;

        public const int GodSoulCell3 = 199;

        public const int GodSoulCell4 = 200;

        public const int GodSoulCell5 = 201;

        public const int GodSoulCell6 = 202;

        public const int GodSoulCell7 = 203;

        public const int GodSoulCell8 = 204;

        public const int GodSoulCell9 = 205;

        public const int GodSoulCell10 = 206;

        public const int GodSoulBetter = 207;

        public const int FactionBattleJoin = 208;

        public const int factionBattleTab = 209;

        public const int EquipTreasure = 210;

        public const int FactionBattleAllocate1 = 211;

        public const int FactionBattleAllocate2 = 212;

        /// <summary>
        /// FactionBattleAllocate has no suffix and is 213, numerically after FactionBattleAllocate1
        /// and FactionBattleAllocate2.
        /// </summary>
        public const int FactionBattleAllocate = 213;

        public const int factionBattleMainReward = 214;

        public const int mainBossHurt = 216;

        public const int TbtnChangeOneocc = 217;

        public const int TbtnChangeTowocc = 218;

        public const int TbtnChangeThreeocc = 219;

        public const int btnChangeOneocc = 220;

        public const int btnChangeTwoocc = 221;

        public const int btnChangeThreeocc = 222;

        public const int factionCopyStart = 223;

        public const int FactionCopyEntry = 224;

        public const int TbtnChangeStarPalace = 225;

        public const int btnChangeStarPalace = 226;

        /// <summary>
        /// The twelve two-letter names run consecutively from 227 to 238 in declaration order.
        /// </summary>
        public const int by = 227;

        public const int jn = 228;

        public const int sz = 229;

        public const int jx = 230;

        public const int sj = 231;

        public const int cn = 232;

        public const int tp = 233;

        public const int tx = 234;

        public const int ss = 235;

        public const int mj = 236;

        public const int sp = 237;

        public const int sy = 238;

        public const int OnlineBonus = 239;

        /// <summary>
        /// RideFashionOpen n is 239 + n and RideFashionLevelUp n is 259 + n, so the two constants
        /// for the same n differ by 20. For example, RideFashionOpen3 is 242 and
        /// RideFashionLevelUp3 is 262. Values 250 to 259 are not declared.
        /// </summary>
        public const int RideFashionOpen1 = 240;

        public const int RideFashionOpen2 = 241;

        public const int RideFashionOpen3 = 242;

        public const int RideFashionOpen4 = 243;

        public const int RideFashionOpen5 = 244;

        public const int RideFashionOpen6 = 245;

        public const int RideFashionOpen7 = 246;

        public const int RideFashionOpen8 = 247;

        public const int RideFashionOpen9 = 248;

        public const int RideFashionOpen10 = 249;

        public const int RideFashionLevelUp1 = 260;

        public const int RideFashionLevelUp2 = 261;

        public const int RideFashionLevelUp3 = 262;

        public const int RideFashionLevelUp4 = 263;

        public const int RideFashionLevelUp5 = 264;

        public const int RideFashionLevelUp6 = 265;

        public const int RideFashionLevelUp7 = 266;

        public const int RideFashionLevelUp8 = 267;

        public const int RideFashionLevelUp9 = 268;

        public const int RideFashionLevelUp10 = 269;

        /// <summary>
        /// Values 280 to 304 run without gaps down to FashionTitle, and 270 to 279 are unused
        /// before this block.
        /// </summary>
        public const int TaskExtraAwardBounty = 280;

        public const int TaskExtraAwardGuild = 281;

        public const int Touzifanli = 282;

        public const int Xianshihuodong = 283;

        public const int BeastSystem = 284;

        public const int BeastStrong = 285;

        public const int RedArenaPKReward = 286;

        public const int InnateSkill = 287;

        public const int ZeroActBuyIcon = 288;

        public const int ZeroActBuyBtn = 289;

        public const int WritheEgg = 290;

        public const int TaskExtraAwardLove = 291;

        public const int HellBaizeWear = 292;

        public const int TicketCompound = 293;

        public const int NationRedPacket = 294;

        /// <summary>
        /// SoulLevelUpItem1 to SoulLevelUpItem3 take 295 to 297, so item n is 294 + n.
        /// </summary>
        public const int SoulLevelUpItem1 = 295;

        public const int SoulLevelUpItem2 = 296;

        public const int SoulLevelUpItem3 = 297;

        public const int SoulLevelUpEquip = 298;

        public const int IconWorldServer = 299;

        public const int SpanMapTap = 300;

        public const int SpaninvadeTap = 301;

        public const int Jingcaihuodong = 302;

        public const int ChangeOccSkillAttrPoint = 303;

        public const int FashionTitle = 304;

        /// <summary>
        /// After FashionTitle at 304 the next value is 370. Dragonred through Qilinred take 370 to
        /// 374, and the three btn constants below take 375 to 377.
        /// </summary>
        public const int Dragonred = 370;

        public const int Rosered = 371;

        public const int Tigerred = 372;

        public const int Tortoisered = 373;

        public const int Qilinred = 374;

        public const int btnhpred = 375;

        public const int btnAttackred = 376;

        public const int btnCritred = 377;

        /// <summary>
        /// The last three constants are declared out of order as 390, 381 and then 410, which is
        /// the largest value in the class.
        /// </summary>
        public const int fayinFenJie = 390;

        public const int AccumulaRed = 381;

        public const int AccumuladayRed = 410;
    }
