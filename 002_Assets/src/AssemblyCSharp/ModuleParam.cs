/*
 * Holds a catalogue of string keys (values mostly ending in Window, Panel or View) and a small
 * object that pairs one such key with an index, an action code, a position and a payload of any
 * type. Callers pick a key from the constants, build a ModuleParam with it, and pass the instance
 * on to whatever reads those fields. Only the key is required, because the constructor fills the
 * other fields with defaults. Nothing is validated: every value is stored as given, and all fields
 * stay publicly writable after construction.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// Acts as both a namespace for the key constants and a plain mutable record describing one
	/// request. Constants are read through the type, e.g. ModuleParam.PACK, and never through an
	/// instance. Each instance carries its own copies of the five public fields and no other state.
	/// </summary>
	public class ModuleParam
	{
		/// <summary>
		/// These fields are C# const, so each value is baked into every assembly that uses it at
		/// compile time. Changing a value here has no effect on already-built callers until they
		/// are recompiled. The identifier and the string are independent: looking a key up at
		/// runtime means matching the string value, not the constant's name.
		/// </summary>
		public const string autoUpdate = "AutoUpdate";

		/// <summary>
		/// RMYALERT and MYALERT hold "RmyAlert" and "myAlert", which differ in more than a prefix
		/// and in casing, so they are separate keys.
		/// </summary>
		public const string RMYALERT = "RmyAlert";

		public const string MYALERT = "myAlert";

		public const string COSTALERT = "costAlert";

		public const string PLAYERDEADWINDOW = "PlayerDeadWindow";

		public const string RECHARGE_ALERT = "rechargeAlert";

		/// <summary>
		/// FUBEN_FAIL ("fubenFail") and FUBEN_FAIL_WINDOW ("fuBenFailWindow") are different
		/// strings, so code handling one key does not receive the other.
		/// </summary>
		public const string FUBEN_FAIL = "fubenFail";

		public const string PACK = "pack";

		public const string INSTANTSHOP = "InstantShop";

		public const string ONEKEYSELL = "OneKeySell";

		public const string PACKVIEW = "packView";

		public const string PACKUNLOCK = "packUnlock";

		public const string SHOPBUYWINDOW = "ShopBuyWindow";

		public const string ITEMDETAIL = "itemDetail";

		public const string FLAUNT = "flaunt";

		public const string BOXDETAILS_WINDOW = "BoxDetailsWindow";

		/// <summary>
		/// Values keep whatever casing is written here: some start lowercase ("pack", "mall"-style)
		/// and some uppercase ("Mall"). Any exact string comparison has to use the constant rather
		/// than a retyped literal.
		/// </summary>
		public const string MALL = "Mall";

		public const string MALLBUYWINDOW = "MallBuyWindow";

		public const string MALLPRESENTWINDOW = "MallPresentWindow";

		public const string COUPLEMALL = "CouPleMall";

		public const string PAY_WINDOW = "PayWindow";

		public const string DAY_RECHARGE_WINDOW = "DayRechargeWindow";

		public const string PLAYER_INFO = "playerInfo";

		public const string GOD_SOUL_WINDOW = "GodSoulWindow";

		public const string GOD_SOUL_DECOMPOSE_WINDOW = "GodSoulDecomposeWindow";

		public const string GOD_SOUL_LEVELUP_WINDOW = "GodSoulLevelUpWindow";

		public const string PLAYER_TITLEWINDOW = "PlayerTitleWindow";

		public const string UPGRADE_TITLEWINDOW = "UpgradeTitleWindow";

		public const string RIDE = "ride";

		public const string RIDE_GRADE_UP_WINDOW = "rideGradeUpWindow";

		public const string RIDE_DISPLAY_WINDOW = "RideDisplayWindow";

		public const string RIDE_FASHION_WINDOW = "RideFashionWindow";

		public const string FAYIN_INLAY_WINDOW = "FayinInlayWindow";

		public const string FAYIN_DECOMPOSE_WINDOW = "FayinDecomposeWindow";

		public const string FAYIN_EXCHANGE_WINDOW = "FayinExchangeWindow";

		public const string FAYIN_BAG_WINDOW = "FayinBagWindow";

		public const string FAYIN_ALLSHOW_WINDOW = "FayinAllLookWindow";

		public const string FAYIN_SUB_FAYIN = "fayinsubfayin";

		public const string FAYIN_TREASURE_WINDOW = "FayinTreasureWindow";

		public const string EQUIP_TREASURE_WINDOW = "EquipTreasureWindow";

		public const string LOTTER_WAREHOUSE_WINDOW = "lotteryWarehouseWindow";

		public const string GETTREASURE_EQUIP = "TreasureGiveEquipView";

		public const string GETTREASURE_FAYIN = "TreasureGiveFaYinView";

		public const string CREDITSSHIO_WINDOW = "CreditsShopWindow";

		public const string OPENBOX_FAYIN_WINDOW = "TreasureGiveBoxOpen";

		public const string OPENBOX_SHENHUN_WINDOW = "TreasureGodSoulView";

		public const string OPENBOX_BEAST_WINDOW = "TreasureBeastView";

		public const string FASHION_PANEL = "FashionPanel";

		public const string FASHION_LOOK_PANEL = "FashionLook";

		public const string FASHION_RSOLVE_PANEL = "FashionResolve";

		public const string RECHARGEGIFTWINDOW = "RechargeGiftWindow";

		public const string WORLD_LEVEL = "worldLevel";

		public const string FIGHT_MODE = "FightModeWindow";

		public const string FUNCTION_PREVIEW = "FunctionPreview";

		public const string FUNCTION_QUILK_WINDOW = "FunctionQuilkWindow";

		public const string QUICK_BUY_WINDOW = "QuickBuyWindow";

		public const string PROPERTY_TIPS = "propertyTips";

		public const string PROPERTY_SETTING = "propertySetting";

		public const string ARTIFACT = "artifact";

		public const string ARTIFACT_SKILL_TIPS = "artifactSkillTips";

		public const string FASHION = "fashion";

		public const string EQUIP_INTENSIFY = "equipintensify";

		public const string EQUIP_UPGRADE = "equipupgrade";

		public const string FACTIONFIGHTINGWINDOW = "FactionFightingWindow";

		public const string EQUIP_TOORANGE = "EquipToOrange";

		public const string EQUIP_RESOLVE = "EquipResolve";

		public const string EQUIP_WASH = "equipwash";

		public const string COMPOUND = "CompoundWindow";

		public const string TICKETCOMPOUND = "TicketCompoundWindow";

		public const string MATERIALCOMPOUND = "MaterialCompoundWindow";

		/// <summary>
		/// The value is not derived from the constant's name and can be spelled differently from
		/// it; here EQUIPCOMPOUND holds "EqiupCompoundWindow". Callers should always refer to the
		/// constant so both sides use the same string.
		/// </summary>
		public const string EQUIPCOMPOUND = "EqiupCompoundWindow";

		public const string FOREVER_EQUIPCOMPOUND = "ForeverEquipWindow";

		public const string COMPOUND_CHOICE_WING = "CompoundChoiceWing";

		public const string COMPOUND_CHOICE_EQUIP = "CompoundChoiceEquip";

		public const string EQUIPCOMPUND_CHOICE_EQUIP = "EquipCompoundChoiceEquip";

		public const string FOREVEREQUIP_CHOICE_EQUIP = "ForeverEquipChoicEquip";

		public const string PRAY_WINDOW = "PrayWindow";

		public const string SOUL_WINDOW = "SoulWindow";

		public const string SOUL_DEVOUR_WINDOW = "SoulDevourWindow";

		public const string SOUL_OPEN_WINDOW = "SoulOpenWindow";

		public const string SOULAUTOEATWINDOW = "SoulAutoEatMsgWindow";

		/// <summary>
		/// A few values start with "Lua_" or "lua_" (this one, WING_MAIN, TASK_BOUNTY_WINDOW,
		/// LUA_EVERYCZWINDOW, LUA_EVERYDAYCZWINDOW), and the prefix casing is not the same in all
		/// of them. They are still ordinary strings in this class and get no special handling here.
		/// </summary>
		public const string LUA_UPGRADETITLE_WINDOW = "Lua_upgradeTitleWindow";

		public const string GROUPRECHARGE_WINDOW = "GroupRechargeWindow";

		public const string SINGLERECHARGE_WINDOW = "SingleRechargeWindow";

		public const string TOTALRECHARGE_WINDOW = "TotalRechargeWindow";

		public const string EQUIP_VOLUME_WASH = "EquipVolumeWashWindow";

		public const string EQUIP_INLAY = "EquipInlay";

		public const string CHOICE_GEMSTONE = "ChoiceGemStonePanel";

		public const string OPRATING_GEM = "OperatingGemPanel";

		public const string OPRATING_GEMLIST = "OperatingGemlistPanel";

		public const string WING_REFIN = "WingRefinWindow";

		public const string WING_MAIN = "Lua_WingMainWindow";

		public const string EQUIP_SUIT = "SuitWindow";

		public const string EQUIP_SUIT_INTRODUCTION = "SuitintroductionPanel";

		public const string EQUIP_INHERIT = "EquipInherit";

		public const string ACTIVITY = "activity";

		public const string YUNGOUWINDOW = "YungouWindow";

		public const string RESTRICTED_GIFT = "RestrictedgiftWindow";

		public const string AUCTION = "auction";

		public const string ONSALEWINDOW = "OnSaleWindow";

		public const string ONBUYWINDOW = "OnBuyWindow";

		public const string TOOLUSEWINDOW = "ToolUseWindow";

		public const string MYAUCTIONWINDOW = "MyAuctionWindow";

		public const string ONCONTINUEWINDOW = "OnContinueWindow";

		public const string ACHIEVEMENT = "achievement";

		public const string RANKING = "ranking";

		public const string FRIEND = "friend";

		public const string RECOMFRIENDPANEL = "recomfriendpanel";

		public const string MAIL = "mail";

		public const string NUMBER_WHEEL = "numberWheel";

		public const string WRITEMAIL = "writeMail";

		public const string CHARGE_WINDOW = "ChargeWindow";

		public const string GOLDINSERT_WINDOW = "GoldInrestWindow";

		public const string MONTHCARD_WINDOW = "MonthCardWindow";

		/// <summary>
		/// The name and the value can describe different words: GREENDRAGON_WINDOW holds
		/// "DragonPowerPanel", and the four entries that follow follow the same "...PowerPanel"
		/// pattern.
		/// </summary>
		public const string GREENDRAGON_WINDOW = "DragonPowerPanel";

		public const string ROSEFINCH_WINDOW = "RosefinchPowerPanel";

		public const string TIGERPOWER_WINDOW = "TigerPowerPanel";

		public const string TORTOISE_WINDOW = "TortoisePowerPanel";

		public const string QILIN_WINDOW = "QilinPowerPanel";

		public const string COPYPEAKEDNESSTOPINFOPANEL = "CopyPeakednessTopInfoPanel";

		public const string COPYQINGYUNTREASUREPANEL = "CopyQingYunTreasurePanel";

		public const string COPYGUARDCITYPANEL = "CopyGuardCityPanel";

		public const string COPYGUARDCITY_WINDOW = "CopyGuardCityWindow";

		public const string BUYVIP_WINDOW = "BuyVipWindow";

		public const string USEVIPCARD_WINDOW = "TempVipCardWindow";

		public const string VIPGUOQIMSG_WINDOW = "VipGuoQiMsgWindow";

		public const string BIGVIP_WINDOW = "BigVipWindow";

		public const string ADDITIONALWINDOW = "AdditionalWindow";

		public const string CHARGEPROMPTWINDOW = "ChargePromptWindow";

		public const string SKILL = "skill";

		public const string OTHERPLAYERINFO = "otherPlayerInfo";

		public const string MENUPOPUP_LIST = "menuPopUpList";

		public const string CHATINFOLIST = "ChatInfoList";

		public const string TEST = "test";

		public const string READ_MAIL = "readMail";

		public const string MAPWORLD = "mapWorld";

		public const string FACTION = "faction";

		public const string FACTION_SHOP = "factionShop";

		public const string FACTION_WAR = "factionWarWindow";

		public const string FACTION_EXPRESS_CAR_WINDOW = "factionExpressCarWindow";

		public const string FACTION_EXPRESS_RANK_WINDOW = "factionExpressRankWindow";

		public const string CUTEPET = "cutePet";

		public const string UNLOCKBOX_WINDOW = "UnlockBoxWindow";

		public const string PET_GROW_UP = "PetGrowUp";

		public const string PET_GROW_UP_SHOW = "PetGrowUpShow";

		public const string PET_GROW_GRADE = "PetGrowGrade";

		public const string PET_JH = "PetJH";

		public const string MW_DEVOUR = "MWDevourWindow";

		public const string PET_STONE = "PetStone";

		public const string PET_FUSE = "PetFuse";

		public const string PET_FORGE_SOUL = "PetForgeSoul";

		public const string MOUNT = "mount";

		public const string RIDE_STONE_WINDOW = "rideStoneWindow";

		public const string CREATE_FACTION_SHOP = "CreateFactionWindow";

		public const string FASHION_TIPS = "tipsWindow";

		public const string FASHION_AUTO = "fashionauto";

		public const string NPC_TALK = "npcTalk";

		public const string NOTICE_AUTO = "noticewindow";

		public const string TITLE_AUTO = "titleauto";

		public const string FUBEN_LIST = "fuBenList";

		public const string FUBEN_TEAM = "fuBenTeam";

		public const string FUBEN_RECRUIT = "fuBenRecruit";

		public const string FUBEN_RECRUIT_AVATAR = "fuBenRecruitAvatar";

		public const string FUBEN_MOPUP = "fuBenMopup";

		public const string FUBEN_ZHANYAO = "fuBenZhanYao";

		/// <summary>
		/// FUBEN_FAIL_WINDOW uses "fuBen" with a capital B, while FUBEN_FAIL above uses "fuben".
		/// The spellings are not interchangeable.
		/// </summary>
		public const string FUBEN_FAIL_WINDOW = "fuBenFailWindow";

		public const string DIVINE = "divine";

		public const string DIVINE_NOTICE = "divinenotice";

		public const string FRIEND_POPUP = "friendPopUp";

		public const string WELFARE = "welfare";

		public const string FUBEN_CORNUCOPIA = "fubenCornucopia";

		public const string FACTION_LIST_WINDOW = "factionListWindow";

		public const string FUBEN_DRAGON_ROAD = "fubenDragonRoad";

		public const string FUBEN_OVER = "fubenOver";

		public const string FUBEN_BUY_WINDOW = "fubenBuyWindow";

		public const string FUBEN_ATTR_IMPROVE = "fubenAttrImprove";

		public const string DAYSIGN_WINDOW = "DaySignWindow";

		public const string ONLINEBOUNS_WINDOW = "OnLineBounsWindow";

		public const string GRADEREWAR_WINDOW = "GradeRewarWindow";

		public const string EXCHANGEPACKAGE_WINDOW = "ExchangePackageWindow";

		public const string GAMECOPY = "GameCopy";

		public const string GUWUTIPS = "guwuTips";

		public const string XIAOLVTIPS = "xiaolvTips";

		public const string LISTGAMECOPY = "ListGameCopy";

		/// <summary>
		/// Unlike most entries, GAMECOPYOVER and GAMECOPYOVER1 use all-uppercase values equal to
		/// their names. They are two distinct keys, because the trailing "1" is part of the string.
		/// </summary>
		public const string GAMECOPYOVER = "GAMECOPYOVER";

		public const string GAMECOPYOVER1 = "GAMECOPYOVER1";

		public const string GAMECOPYFAIL = "GameCopyFail";

		public const string GAMECOPYFAILSTRONG = "GameCopyFailStrong";

		public const string GAMECOPYVIPBUY = "GameCopyVipBuyTimesWindow";

		public const string GAMECOPYSWEEP = "GameCopySweep";

		public const string ARENAWINDOW = "ArenaWindow";

		public const string MELEEWINDOW = "MeleeWindow";

		public const string ARENAPKWINDOW = "ArenaPKWindow";

		public const string ARENAPKREWARD = "ArenaPKReward";

		public const string COMMONPKOVERPANEL = "CommonPKOverPanel";

		public const string GAMECOPYFACTIONWINDOW = "GameCopyFactionWindow";

		public const string TEAMTREASUREWINDOW = "TeamTreasureWindow";

		public const string FAYINTOWER = "FayinTower";

		public const string FAYINTOWERUNLOCK = "FayinTowerUnLockPopUp";

		public const string DAILY_TASK = "DailyTask";

		public const string WEEKACTIVITY = "WeekActivity";

		public const string RECHARGERANK = "RechargeRankWindow";

		public const string OBTAIN_TREASURE = "ObtainTreasure";

		public const string FIELD_DES_VIEW = "fieldDesView";

		public const string FIELD_RECORD_VIEW = "FieldRecordView";

		public const string ACTTENTION_TIPS = "OTActtentionTips";

		public const string OBTAIN_DAOBAO_GAIN_TIP = "ObtainDaoBaoGainTip";

		public const string NOMORETIPSWINDOW = "NoMoreTipsWindow";

		public const string FACTIONDONATE = "factionDonate";

		public const string FACTIONCREATE = "factionCreate";

		public const string INTRODUCEWINDOW = "introduceWindow";

		public const string SETTING = "SettingWindow";

		public const string NOTICEWINDOW = "NoticePanel";

		public const string EATWINDOW = "EatWindow";

		public const string LOGINGIFT = "LoginGiftWindow";

		public const string TIPSPANEL = "TipsPanel";

		public const string UPDATE_RESOUTCE_BG = "updateResourceBg";

		public const string FACTION_AUTO_ACCEPT_WINDOW = "FactionAutoAcceptWindow";

		public const string AREA = "area";

		public const string AIFUBEN = "aiFuBen";

		public const string AIFUBEN_RANK = "aiFuBenRank";

		public const string AIFUBEN_TEAM = "aiFuBenTeam";

		public const string CUSTOMSERVICE = "customService";

		public const string OPEN_SERVER_ACTIVITY = "openServerActivity";

		public const string COMBINE_SERVER_ACTIVITY = "combineServerActivity";

		public const string SPAN_SERVER_ACTIVITY = "spanServerActivity";

		public const string DAILY_SERVER_ACTIVITY = "dailyServerActivity";

		public const string FESTIVAL_SERVER_ACTIVITY = "festivalServerActivity";

		public const string ZERO_GIFT_WINDOW = "ZeroGiftWindow";

		public const string FIRSTCHARGE_WINDOW = "FirstChargeWindow";

		public const string CONTINUERECHARGE_WINDOW = "ContinueRechargeWindow";

		public const string NUMBER_INPUT = "numberInput";

		public const string FACTION_PROTECT = "factionProtect";

		public const string FACTION_PROTECT_RANK = "factionProtectRank";

		public const string SHUSHAN = "shuShan";

		public const string VENDETTARECORD = "VendettaRecord";

		public const string MUDDLESOUL = "muddleSoul";

		public const string TASK_WINDOW = "TaskWindow";

		public const string TASK_DAILY_WINDOW = "TaskDailyWindow";

		public const string TASK_BOUNTY_WINDOW = "Lua_TaskBountyWindow";

		public const string TASK_GUILD_WINDOW = "TaskGuildWindow";

		public const string TASK_LOVE_WINDOW = "TaskLoveWindow";

		public const string TASK_QUICK_FINISH_WINDOW = "TaskQuickFinishWindow";

		public const string TASK_GIVE_EQUIP_WINDOW = "TaskGiveEquipWindow";

		public const string TASK_START_WINDOW = "taskStartWindow";

		public const string LIMITTASK_START_WINDOW = "LimitTaskStartWindow";

		public const string LEVELAWARD = "LevelAward";

		public const string COR_FUBEN_RANK = "corFubenRank";

		public const string DISCOUNTBUYWINDOW = "DiscountBuyWindow";

		public const string ZHANYAO_AWARD = "zhanYaoAward";

		public const string COMPAREWIN = "CompareWindow";

		public const string SACRIFICE_WINDOW = "SacrificeWindow";

		public const string SACRIFICE_INTRO_PANEL = "SacrificeIntroPanel";

		public const string WEALTHYFROMSKYWINDOW = "WealthyFromSkyWindow";

		public const string TOWARDSWELKINWINDOW = "TowardsWelkinWindow";

		/// <summary>
		/// A few constants here and below (TowardsWelkinRankWin, DeliveryAwardWindow,
		/// ChangeLifeWindow, BossMainWindow, FactionSkill, GodsentMarriageWindow,
		/// OperationFireworksRewards) are named in mixed case instead of upper case. They are
		/// referenced exactly as written, e.g. ModuleParam.BossMainWindow.
		/// </summary>
		public const string TowardsWelkinRankWin = "TowardsWelkinRankWin";

		public const string GREEN_FIELD_WINDOW = "greenFieldWindow";

		public const string WINGWINDOW = "wingWindow";

		public const string FUND_WINDOW = "FundWindow";

		public const string ACCRUAL_RECHARGE_WINDOW = "accrualRechareWindow";

		public const string PANIC_BUYING = "panicBuying";

		/// <summary>
		/// OPEN_BOX holds "OPENBOX" without an underscore, while OPEN_BOX_TIPS keeps underscores in
		/// its value "OPEN_BOX_TIPS". The two values therefore do not share a common prefix.
		/// </summary>
		public const string OPEN_BOX = "OPENBOX";

		public const string OPEN_BOX_TIPS = "OPEN_BOX_TIPS";

		public const string VIP_FASHION_OUTDATE_WINDOW = "VipAndFashionOutDateWindow";

		public const string ALLTASKDONETIP = "AllTaskDone";

		public const string FACTION_LIST_POPUP = "factionListPopup";

		public const string WONDER_ACTIVITY_WINDOW = "WonderActivityWindow";

		public const string POINTS_SHOP_WINDOW = "pointsshopwindow";

		public const string TOPWARRANKWINDOW = "TopWarRankWindow";

		public const string SELFDELIVERYWINDOW = "SelfDeliveryWindow";

		public const string DeliveryAwardWindow = "DeliveryAwardWindow";

		public const string CHOOSE_TASK_WINDOW = "chooseTaskWindow";

		public const string LOOP_TASK_WINDOW = "loopTaskWindow";

		public const string ChangeLifeWindow = "ChangeLifeWindow";

		public const string BossMainWindow = "BossMainWindow";

		public const string EQUIPQUENCHING = "EquipQuenching";

		public const string WAREHOUSE = "Warehouse";

		public const string TREASURE = "Treasure";

		public const string TREASURE_PREVIEW = "TreasurePreview";

		public const string TREASURE_STOCK = "TreasureStock";

		public const string CHEST_OPEN_WINDOW = "ChestOpenWindow";

		public const string FactionSkill = "FactionSkillWindow";

		public const string FLY_UP_WINDOW = "flyUpWindow";

		public const string TRAINING = "Training";

		public const string EXCHANGE_WINDOW = "ExchangeWindow";

		public const string FECARINFO_WINDOW = "FECarInfoWindow";

		public const string TREASURE_BOSS_HURT = "treasureBossHurt";

		public const string CHOOSE_FLOWER_WINDOW = "chooseFlowerWindow";

		public const string GodsentMarriageWindow = "GodsentMarriageWindow";

		public const string MARRIAGE = "marriage";

		public const string TIPSMEDICIAN = "tipsmedician";

		public const string FACTION_SIEGE_STORE = "factionsiegestore";

		public const string FACTION_SIEGE_ACTION_WINDOW = "factionsiegeaction";

		public const string FACTION_WAREHOUSE = "FactionWarehouse";

		public const string TRADE = "Trade";

		public const string PEAK_VS = "peakVS";

		public const string PEAK_VS_CREATE_TEAM = "peakVsCreateTeam";

		public const string PEAK_VS_JOIN_TEAM = "peakVsJoinTeam";

		public const string PEAK_VS_BID = "peakVsBid";

		public const string PEAK_VS_STATE = "peakVsState";

		public const string PEAK_VS_RECORD = "peakVsRecord";

		public const string PEAK_VS_MY_BID = "peakVsMyBid";

		public const string PEAK_VS_RANK = "peakVsRank";

		public const string PEAK_VS_COMBAT_INFO = "peakVsCombatInfo";

		public const string PEAK_VS_RESULT = "peakVsResult";

		public const string SWORN = "Sworn";

		public const string MAGICTOWER = "MagicTower";

		public const string TALISMANUPGRADE = "TalismanUpgrade";

		public const string TALISMANSOULE = "TalismanSoul";

		public const string EXTREME_VIP = "ExtremeVIP";

		public const string SKILL_ACTIVE = "skillActive";

		public const string SKILL_PASSIVE = "skillPassive";

		public const string SKILL_INNATE = "skillInnate";

		public const string SKILL_TIPS = "skillTips";

		public const string ARENAGETAWARDWINDOW = "ArenaGetAwardWindow";

		public const string HELL_WINDOW = "HellWindow";

		public const string HELL_JINGSHI_WINDOW = "HellTelvarelShiWindow";

		public const string HELL_DALUO_WINDOW = "HellDaLuoWindow";

		public const string HELL_YULING_WINDOW = "HellYuLingWindow";

		public const string HELL_BAIZE_WINDOW = "HellBaizeWindow";

		public const string HELL_RATE_WINDOW = "HellRateWindow";

		public const string WARN_WINDOW = "WarnWindow";

		public const string TEAM_WINDOW = "TeamWindow";

		public const string APPLY_LIST_PANEL = "ApplylistPanel";

		public const string INVITATION_LIST_PANEL = "InvitationlistPanel";

		public const string TEAMTARGET_PANEL = "TeamtargetPanel";

		public const string TEAMINTOCONFIRM_PANEL = "TeamintoconfirmPanel";

		public const string CREATEFACTIONPANEL = "CreateFactionPanel";

		public const string FACTIONREQUESTLIST_PANEL = "FactionRequestlistPanel";

		public const string SETPOSITION_PANEL = "SetPositionPanel";

		public const string SETNOTICEPANEL = "SetNoticePanel";

		public const string FACTIONSKILLPANEL = "FactionSkillPanel";

		public const string FACTIONBAGPANEL = "FactionBagPanel";

		public const string FACTIONDONATEPANEL = "FactionDonatePanel";

		public const string FACTION_UPLEVELPANEL = "FactionUpLevelPanel";

		public const string FACTION_BATTLE_MAIN = "FactionBattleMain";

		public const string FACTION_BATTLE_POP = "FactionBattlepop";

		public const string FACTION_BATTLE_STREAK_PANEL = "FactionBattleStreakPanel";

		public const string FACTION_BATTLE_ALLOCATE_PANEL = "FactionBattleAllocatePanel";

		public const string FACTION_BATTLE_ALLOCATE_ROLE_PANEL = "FactionBattleAllocateRolePanel";

		public const string FACTION_BATTLE_WIN_END_PANEL = "FactionBattleWinEndPanel";

		public const string FACTION_BATTLE_FINISH_PANEL = "FactionBattleFinishPanel";

		public const string CHANGEOCCPROCESSWINDOW = "ChangeoccprocessWindow";

		public const string OFFLINEHOOKEXPWINDOW = "OffLineHookExpWindow";

		public const string PLAYERDESIGNATIONWINDOW = "PlayerdesignationWindow";

		public const string DESIGNATIONMESWINDOW = "DesignationMesWindow";

		public const string GETNEWDESIGNATIONWINDOW = "GetNewDesignationWindow";

		public const string STRONGWIND = "StrongWindow";

		public const string RESOURCEWIND = "ResourceWindow";

		public const string FRIENDREQUESTLISTPANEL = "FriendRequestlistPanel";

		public const string FRIENDTEAMCPANEL = "FriendTeamCPanel";

		public const string CRAZYADVENTUREWIND = "CrazyAdventureWindow";

		public const string GOLDPOINTWINDWE = "GoldPointWindow";

		public const string GOLDPOINTRECORD = "GoldPoinRecordView";

		public const string SPECIAEQUIPOVER_WINDOW = "SpeciaEquipOverWindow";

		public const string VIPOVER_WINDOW = "VIPOverWindow";

		public const string FESTIVALBUFFEXCHRGE = "FestivalBuffExcharge";

		public const string FACTIONMEETING = "FactionMeetingWindow";

		public const string OPINIONPANEL = "opinionPanel";

		public const string GUILDREDPACKETWINDOW = "GuildRedPacketWindow";

		public const string GUILDREDPACKETGIVE = "RedPointGivePanel";

		public const string OPERATIONWIND = "OperationWind";

		public const string OPERATIONHIGHPANEL = "OperationHighPanel";

		public const string OPERATIONCOSTPANEL = "OperationCostPanel";

		public const string OPERATIONCOFIRWOKSPANEL = "OperationFireworksPanel";

		public const string OperationFireworksRewards = "OperationFireworksRewards";

		public const string GOLDLOTTO = "goldLottoWindow";

		public const string GOLDLOTTOREWARDWINDOW = "goldLottorewardView";

		public const string SMASHEGGWINDOW = "SmashEggWindow";

		public const string SMASHEGGREWARDS = "SmashEggRewards";

		public const string WRITHEEGGWINDOW = "WritheEggWindow";

		public const string JUHUASUANWINDOW = "JuHuaSuanWindow";

		public const string ROTATEPANELWINDOW = "RotatePanelWindow";

		public const string ROTATESCOREEXCHANGEWINDOW = "RotateScoreExchangeWindow";

		public const string SYATEMMSGWINDOW = "SystemMsgWindow";

		public const string ALLPEOPLEREDPACKETWINDOW = "AllPeopleRedPacketWindow";

		public const string ALLPEOPLEREDPACKETSYATEMMSGWINDOW = "RedPacketSystemMsgWindow";

		public const string FINDDIFFERENTWINDOW = "FindDifferentWindow";

		public const string FINDDIFFERENTINFOWINDOW = "FindDifferentInfoWindow";

		public const string FANLIJIANGCHIWINDOW = "FanLiJiangChiWindow";

		public const string BEASTWINDOW = "BeastWindow";

		public const string BEASTBAGPANEL = "BeastBagPanel";

		public const string BEASTSTRONGWINDOW = "BeastStrongWindow";

		/// <summary>
		/// FANPAIWINDOW holds "FlopWindow", and FANPAIREWARDWINDOW holds "FloprewardView". Again,
		/// the value and not the identifier is what a string lookup sees.
		/// </summary>
		public const string FANPAIWINDOW = "FlopWindow";

		public const string FANPAIREWARDWINDOW = "FloprewardView";

		public const string RESETROLENAMEPANEL = "resetRoleNamePanel";

		public const string RESETFACTIONNAMEPANEL = "resetFactionNamePanel";

		public const string UPGRADEWIN = "UpgradeWindow";

		public const string MARRYMAINWINDOW = "MarrymainWindow";

		public const string BUYRINGWINDOW = "BuyRingWindow";

		public const string PROPOSEWINDOW = "ProposeWindow";

		public const string WEDDINGUPARGDEWINDOW = "WeddingupgradeWindow";

		public const string CHOICEWEDDINGTIMEWINDOW = "ChoiceWeddingTimeWindow";

		public const string TODAYWEDDINGWINDOW = "TodayweddingWindow";

		public const string CURALLMARRYVIDEOWINDOW = "CurAllMarryVideoWindow";

		public const string CURMARRYVIDEOWINDOW = "CurMarryVideoWindow";

		public const string MRAAYREDPACKTWINDOW = "MraayRedPacktWindow";

		public const string SPAN_OBTANLSTREASUREWINDOW = "SpanObtanLSTreasureWindow";

		public const string SKYSTAIRMISSION = "SkyStairMissionPanel";

		public const string SKYSTAIRHINT = "SkyStairHintPanel";

		public const string SKY_STAIR_WINDOW = "SkyStairWindow";

		public const string SPAN_MAPWINDOW = "SpanMapWindow";

		public const string SPANINVADEWINDOW = "SpaninvadeWindow";

		public const string PROPOSESUCCESSWINDOW = "ProposeSuccessWindow";

		public const string MARRYFATEWINDOW = "MarryFateWindow";

		public const string HOLIDAYWINDOW = "HoliDayWindow";

		public const string BONUSWAREHOUSEWINDOW = "BonusWareHouseWindow";

		public const string SPANINVADEALERT = "SpaninvadeAlert";

		public const string EXTRACTEQUIPWINDOW = "ExtractEquipWindow";

		public const string EXTRACTINLAYWINDOW = "ExtractInlayWindow";

		public const string EXTRACTTAKEOUTWINDOW = "ExtractTakeOutWindow";

		public const string SNOWMANSUBMITWINDOW = "SnowManSubmitWindow";

		public const string CURVECALCULATION = "Curvecalculation";

		public const string PETINFOMATIONSPANEL = "PetInfomationsPanel";

		public const string PETGROWUPPANEL = "PetGrowUpPanel";

		public const string BUYWINDOW = "BuyWindow";

		public const string BUYCOUPLEWINDOW = "BuyCoupleWindow";

		public const string DESIGNATIONATTRWINDOW = "DesignationAttrWindow";

		public const string LUA_EVERYCZWINDOW = "lua_Everyczwindow";

		public const string LUA_EVERYDAYCZWINDOW = "Lua_EverydayCzWindow";

		public const string GIFTBAGDIAL = "GiftBagDial";

		/// <summary>
		/// ACTION_AUTO is 0, which is also the constructor's default for action. A ModuleParam
		/// built without an explicit action therefore carries ACTION_AUTO.
		/// </summary>
		public const int ACTION_AUTO = 0;

		/// <summary>
		/// The three ACTION_* codes are 0, 1 and 2. The constructor does not restrict action to
		/// these values, so any int can be stored and readers must handle the others.
		/// </summary>
		public const int ACTION_OPEN = 1;

		public const int ACTION_CLOSE = 2;

		/// <summary>
		/// Receives the key passed to the constructor unchanged. It is not checked against the
		/// constants above, so null or an unknown string is stored as-is.
		/// </summary>
		public string type;

		/// <summary>
		/// Defaults to 0 when the caller omits it. The class gives it no range and never reads it.
		/// </summary>
		public int index;

		/// <summary>
		/// Expected to be one of the ACTION_* codes but held as a plain int. For example, new
		/// ModuleParam(ModuleParam.MALL, 0, ModuleParam.ACTION_CLOSE) stores 2.
		/// </summary>
		public int action;

		/// <summary>
		/// Vector3 is a struct, so this field holds its own copy of the coordinates. Later changes
		/// to the MyVector passed in do not reach it.
		/// </summary>
		public Vector3 targetPos;

		/// <summary>
		/// Stored by reference without copying. A value type passed here is boxed, and readers must
		/// cast it back to the type the caller supplied; it stays null when omitted.
		/// </summary>
		public object openData;

		/// <summary>
		/// Only the key is required. new ModuleParam(ModuleParam.PACK) yields index 0, action 0
		/// (ACTION_AUTO), targetPos (0,0,0) and openData null. Because of the optional parameters,
		/// callers wanting to set openData without a position must still pass mv as null or by
		/// name.
		/// </summary>
		public ModuleParam(string type, int index = 0, int action = 0, MyVector mv = null, object openData = null)
		{
			this.type = type;
			this.index = index;
			this.action = action;
			// A null mv and an mv at (0,0,0) end in the same targetPos. A reader of this object
			// cannot tell whether a position was supplied.
			if (mv != null)
			{
				// The components are copied one by one into a new Vector3. For an mv with x=1,
				// y=2, z=3, targetPos becomes (1,2,3), and the MyVector object itself is not kept.
				this.targetPos = new Vector3(mv.x, mv.y, mv.z);
			}
			else
			{
				// Falls back to the origin so that targetPos always holds a defined value when mv
				// is absent.
				this.targetPos = Vector3.zero;
			}
			this.openData = openData;
		}
	}
}
