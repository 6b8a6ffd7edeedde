/*
 * Builds the application's PureMVC facade as a lazily created shared instance and, while it is
 * being built, maps a long list of notification names to the command types that handle them. The
 * inherited Facade construction calls InitializeController, which registers four single commands
 * and then the grouped ones through registerMultiCommand. Every registration goes through the
 * overridden RegisterCommand. The three Register overrides remove any existing entry under the
 * same name before delegating, so a later registration replaces an earlier one. startUp sends the
 * startUp notification once the instance exists, and reset tears the instance down so the next
 * getInstance call rebuilds and re-registers everything.
 */
using System;
using PureMVC.Patterns;


namespace AssemblyCSharp {
	public class AppFacade:Facade {
		/// <summary>
		/// Shared instance handed out by getInstance. It stays null until the first getInstance
		/// call and goes back to null after reset.
		/// </summary>
		private static AppFacade _instance;

		/// <summary>
		/// The body is empty because the PureMVC base construction runs the model, controller and
		/// view initialisation. That includes the overridden InitializeController below, so a new
		/// AppFacade already has every command mapping in place when this returns.
		/// </summary>
		public AppFacade() {
		}

		/// <summary>
		/// Creates the instance on first use and returns the same object on later calls. After
		/// reset, the next call builds a fresh facade and runs InitializeController again.
		/// </summary>
		public static AppFacade getInstance() {
			if (_instance == null) {
				_instance = new AppFacade();
			}
			return _instance;
		}

		/// <summary>
		/// Does nothing when no instance exists, so calling it twice in a row is harmless. Any
		/// reference to the old instance kept elsewhere is left with null model, view and
		/// controller fields. Its Register overrides would then fail on the null field, so callers
		/// must fetch a new instance through getInstance after this.
		/// </summary>
		public static void reset() {
			if (_instance != null) {
				// The view is cleared while m_view still points at it; the next line but two drops
				// that reference, after which it could no longer be reached from here.
				_instance.m_view.Clear();
				_instance.m_controller = null;
				_instance.m_model = null;
				_instance.m_view = null;
				// Clearing the static field last means getInstance will build a new facade rather
				// than return the dismantled one.
				_instance = null;
			}
		}

		/// <summary>
		/// Dispatches the startUp notification through the facade. InitializeController maps that
		/// name to StartUpCommand, so this should only be called on an instance returned by
		/// getInstance, whose construction has already registered the mapping.
		/// </summary>
		public void startUp() {
			SendNotification("startUp");
		}

		/// <summary>
		/// Replace-on-duplicate rule for mediators. If a mediator with the same MediatorName is
		/// already registered, it is removed first, so the new mediator takes its place.
		/// Registering two mediators named "A" leaves only the second one in the view.
		/// </summary>
		public override void RegisterMediator(PureMVC.Interfaces.IMediator mediator) {
			if (m_view.HasMediator(mediator.MediatorName)) {
				m_view.RemoveMediator(mediator.MediatorName);
			}
			base.RegisterMediator(mediator);
		}



		/// <summary>
		/// Replace-on-duplicate rule for commands, which every call in InitializeController relies
		/// on. An existing mapping for the notification name is removed before the new type is
		/// registered, so the last registration for a name decides which command type runs.
		/// m_controller must already exist when this is called.
		/// </summary>
		public override void RegisterCommand(string notificationName,Type commandType)
		{
			if(m_controller.HasCommand(notificationName))
			{
				m_controller.RemoveCommand(notificationName);
			}
			base.RegisterCommand(notificationName, commandType);
		}


		/// <summary>
		/// Same replace-on-duplicate rule for proxies, keyed by ProxyName. A second proxy with the
		/// same name removes the first one from the model before the base registration adds the new
		/// one.
		/// </summary>
		public override void RegisterProxy(PureMVC.Interfaces.IProxy proxy)
		{
			if(m_model.HasProxy(proxy.ProxyName))
			{
				m_model.RemoveProxy(proxy.ProxyName);
			}
			base.RegisterProxy(proxy);
		}

		/// <summary>
		/// Registers the multi command.
		/// </summary>
		/// <param name="commandClassRef">Class reference.</param>
		/// <param name="notificationName">Notification name.</param>
		public void registerMultiCommand(PureMVC.Patterns.SimpleCommand commandClassRef,params string[] notificationName)
		{
			// The passed command instance is used only for its runtime type. It is not stored, so
			// the controller works from the type for each listed name. With no names given, len is
			// 0 and nothing is registered.
			int len = notificationName.Length;
			// Names are registered in argument order through the overriding RegisterCommand. If a
			// name repeats within one call, or was used in an earlier call, the mapping from this
			// call replaces the earlier one.
			for(int i = 0; i < len;i ++){
				RegisterCommand (notificationName[i],commandClassRef.GetType());
			}
		}

		/// <summary>
		/// Reverse of registerMultiCommand. It removes the command mapping for each listed name
		/// regardless of which type is mapped, and an empty argument list removes nothing.
		/// </summary>
		public void removeMultiCommand(params string[] notificationName)
		{
			int len = notificationName.Length;
			for(int i = 0; i < len;i ++){
				RemoveCommand(notificationName[i]);
			}
		}


		/// <summary>
		/// Runs during facade construction. Each group below maps every listed notification name to
		/// the runtime type of the command instance passed first. Because RegisterCommand replaces
		/// existing mappings, a name that appears in more than one group ends up handled only by
		/// the group registered last.
		/// </summary>
		protected override void InitializeController() {
			// Must run before any RegisterCommand call, because the overriding RegisterCommand
			// calls HasCommand on m_controller. That field is set up by the base initialisation.
			base.InitializeController();

			// Four mappings registered one at a time. The startUp name here is what the startUp
			// method sends.
			RegisterCommand("startUp", typeof(StartUpCommand));
			RegisterCommand("menuOpen", typeof(MenuOpenCommand));
			RegisterCommand("sceneEnter", typeof(SceneEnterCommand));
			RegisterCommand("sceneEnterAfter", typeof(SceneEnterAfterCommand));

			// First grouped registration. Only the HellCommand type is kept, mapped to each of the
			// three names that follow.
			registerMultiCommand(new HellCommand(),
				"sHellList","sHellBaizeWear",
				"sHellYingZhaoLevelUp" );

			// Registers ChatCommand for the chat-related names that follow. None of these names is
			// reused by a later group, so ChatCommand keeps all of them.
			registerMultiCommand(
				//公共聊天棒
				new ChatCommand(),
				"sSendMsgPublic","sSendMsgPrivate",
				"sUnifHsitoryMsg","sPrivHsitoryMsg",
				"sSendFlaunt","sGetFlauntInfo",
				"sSendHorn","sBuyHorn", "sVoiceMsg");
			
			// Registers TaskCommand for a long list of names. None of these names is reused later
			// in this method, so every one stays mapped to TaskCommand.
			registerMultiCommand(
				new TaskCommand(),
				"sTaskList","sAcceptTask",
				"sCommitTask","sGiveUpTask",
				"rPickNPCTask","sTaskFuBen","sTaskBountyInfo",
				"sTaskHook","sTaskBountyExtraAward","sTaskQuickFinish",
				"sTaskGiveEquip", "sTaskGuildExtraAward", "sTaskLoveExtraAward",
				"sTaskGuildInfo","sTaskLoveInfo", "sChangeTaskpoint",
				"sgettasklimit", "sFunctionList", "updateTask",
				"sNpcTaskList", "dramaTaskFinish","sFastFinish",
				"sLoopTaskState", "sLoopTaskInfo", "sTrialTaskInfo",
				"sRefreshStar", "sTaskFinishAll", "sTrialFinishAll",
				"sChatTask");

			registerMultiCommand (
			new MailCommand(),
				"sMailList","sMailDetailInfo",
				"sSubmitAttachment","sSubmitAllAttachment",
				"sDeleteMail","sSendMail","sALLDeleteMail");

			registerMultiCommand (
				new SkillCommand(),
				"sHellSkillUp","sChangeSkillScheme",
				"sSkillCDList","sGetReikiSkill");

		
			registerMultiCommand(
				new VipCommand(),
				"sVipInfo","sOpenVip",
				"sChargeInfo",
				"sGetInvestGold","sGetMonthCard",
				"sInvestGold","sGetGoldRebate",
				"sInvestMonthCard","sGetMonthCardRebate",
				"sUpdateInvestGold","sUpdateMonthCard","sGoldInvest",
				"sgetMemberInfo","sChangeRedPoint", "rocordShowWindow");
		
			// S_PANEL_MONEY is mapped to CutePetcommand here, but it is listed again for
			// MountCommand further down. That later call replaces this mapping, so after
			// initialisation S_PANEL_MONEY runs MountCommand.
			registerMultiCommand (new CutePetcommand(),
				"sGetPetInfo","sGetPetLIst",
				"sChangePetName","sFreePetLife",
				"sFightOrSitePet",
				"sPromotoPetGrowUp","sGetPetSoul",
				"sUpdatePetSoul","sGetPetGrowUp","sGetPetSkillList",
				"sRealizePetSkill","sGetPetSkillPackList",
				"sLockPetSkill","sFuseAllSkill",
				"sAddPetSkillList","sEatPetSkillList",
				"sAddPetSkillPack","sEatPetSkillPack",
				"sListEatList","sMovePetSkillPack","sMovePetSkillList","sFusePet",
				"sPetMove","sPetSkillEat","sEatPetSkill",
				"S_PANEL_MONEY","S_PET_PROMOTE","sEatPetitem","spetUseSpiritStone","schangePetShow");
		
			// A one-name group. registerMultiCommand handles a single name the same way as a
			// longer list.
			registerMultiCommand(new RedPointCommand(),"sgetredpointdata");
		
			registerMultiCommand (new PlayerInfoCommand(), 
				"sGetPlayerPropertyInfo","sEquipDetail",
				"sBattleMode","sGetPlayerRandomName","sRedpointInfo",
				"sresetplayername", "sresetfactionname", "retrunplayermsg");
		
			registerMultiCommand (
				new PropertyCommand(),
				"roleAttrFreeToRoleAttr");
		
			// Worked example of the last-wins rule for sChatContent. It is mapped to
			// MiniChatCommand here, then to ChatViewCommand, MiniChatCommand again and finally
			// ChatViewCommand again in the calls below. The final handler is ChatViewCommand.
			registerMultiCommand (new MiniChatCommand(),
				"sChatContent");
		
			// The sGMCommand name in this list is registered again below with the same
			// ChatViewCommand type, so the remapping leaves its handler unchanged. The other names
			// here stay mapped to ChatViewCommand.
			registerMultiCommand (new ChatViewCommand(),
				"sChatContent","sGMCommand",
				"ssendEquipInfo","sgetEquipInfo",
				"sToTeamChatContent","sgetChatLimitLevel");
		
			// sGetResource is listed only here. SGetDailyTaskInfo and sGetActiveAward are
			// re-registered below with the same TaskDailyCommand type; sGetActiveAward is also not
			// reused by any other group. All three stay mapped to TaskDailyCommand.
			registerMultiCommand (new TaskDailyCommand(),
				"SGetDailyTaskInfo","sGetActiveAward","sGetResource");
		
			registerMultiCommand (new ObtainTreasureCommand(),
				"sGetBossInfo","sFocusBoss","sGetDropList",
				"sEnter_Obtain_Treasure_Scene","sGetEvilBossTimes",
				"sGetDaoBaoTreasure","sGetDaoBaoMapInfo",
				"sSpanGetDropList","sEnterSpanScene","sGetbosslist");

			// sGetMountInfo is registered again a few calls below with MountCommand, so this
			// mapping is replaced by an identical one.
			registerMultiCommand(new MountCommand() ,
				"sGetMountInfo");

			registerMultiCommand(new PlayerTitleCommand() ,
				"sgetplayertitle","supgradeTitle",
				"sgetDesignation", "sadornDesignation",
				"sdisboardDesignation", "sgetDesignationAttr");

			// Maps sChatContent back to MiniChatCommand, but only until the next call remaps it to
			// ChatViewCommand.
			registerMultiCommand(new MiniChatCommand() ,
				"sChatContent");

			registerMultiCommand (new ChatViewCommand() ,
				"sChatContent","sGMCommand");
		
			registerMultiCommand (new TaskDailyCommand() ,
				"SGetDailyTaskInfo","sGetActiveAward");
				
			// Besides the mount names, this call takes over S_PANEL_MONEY from the earlier
			// CutePetcommand registration, because it comes later in the method.
			registerMultiCommand (new MountCommand() ,
				"sGetMountInfo","sMountEvolution",
				"sSitonMount","sGetOffMount","sChooseMount",
				"S_PANEL_MONEY");

			registerMultiCommand (new IntensifyCommand() ,
				"sGetIntensifyEquipInfo","sIntensifyEquip");

			registerMultiCommand (new UpgradeEquipCommand() ,
				"sGetUpgradeEquipInfo","sUpgradeEquip" ,"sExUpgradeEquip",
				"S_REFINE_EQUIP");

			registerMultiCommand (new ToOrangeCommand() ,
				"s_ToOrange");

			registerMultiCommand (new EquipResolveCommand() ,
				"s_ResolveEquip");

			registerMultiCommand (new InlayCommand() ,
				"sAddJewel","sReplaceJewel","sRemoveJewel", "autoInlay");

			registerMultiCommand (new EquipWashCommand() ,
				"sEquipWashInfo","sEquipWash",
				"sEquipWashSave","sOpenwash","SupdateXilianCheck");

			registerMultiCommand (new EquipInheritCommand() ,
				"sEquipInherit");

			registerMultiCommand (new WingRefinCommand() ,
				"swingrefin","sActiveWing");
		
			registerMultiCommand (new SuitCommand() ,
				"S_GETTAOZHUANG","S_taozhuangDuanzhao");
		
			registerMultiCommand (new MallCommand() ,
				"sGetMallInfo","sMallBuy");

			registerMultiCommand (
				new AchievementCommand(),
				"getOverviewInfo","sGetAchievementAward","getPersonGrownUp",
				"getPetCulture","getEquipBuild","getActivityDaily","getSocialRelation",
				"getKindJourney");

			// sOpenAllRedPacket appears twice in this list. The second pass removes and re-adds
			// the same ActivityCommand type, so the result is one mapping.
			registerMultiCommand (new ActivityCommand() ,
				"sGetActivityListInfo","sGetActivityInfo","sClickActivity", //活动相关
				"s_GetTowardsWelikinQulify", //朝向乌托邦资格额外请求
				"S_getYuling" ,"S_KFCBREDPOINT" , "S_getYulingAward" ,
				"S_getQitian", "S_getQitianAward",
				"S_getKaifuKH", "S_getKaifuKHAward",
				"S_getJiziInfo", "S_jiziExchange", "sGetActivityList","SclientLoadComplete",
				"S_SingleRecharge", "S_SingleRechargeT","S_SingleRechargeF" ,
				"S_buyYungou" ,"S_getActivityYungou",  
				"s_highGet" , "s_fireworks_buy",
				"freeJianbao","goldJianbao",
				"s_hitOneEgg", "s_hitAllEgg", "s_boardSmashEgg" ,
				"s_smashCDfree", "s_smashCDMoney" ,"s_getEggReward",
				"S_buyKFCBPack" ,
				"fanpaiOne" , "fanpaiAll" , "fanpaiReUpdate" ,
				"sGetZeroInfo", "sGetZeroGift","sBuyZeroGift" ,
				"sWritheEgg" , "sGetWritheEggReward" , 
				"sJuHuaSuanBox" , "sJuHuaSuanBigBox" ,
				"sGiveLuckyBonus", "sExchangeScoreItem",
				"sGetAllPoppleRedPacketInfo" , "sOpenAllRedPacket" ,
				"getInfoJC" , "clickJCBox" , "wishUpdate" , "sOpenAllRedPacket",
				"sHoliDayShakings_GetBonus", "sHoliDayShakings_GetBonusBox",
				"sGetLuckBoxInfo","sGetPayBonus","sGetComsumeBonus" ,"sGetOpenLuckBox","sGetPayReturn",
				"ScommitYetiItem","ScommitYetiGold","SgetYetiAllAccAward",
				"sGetComsumGiftBonus",
			   	"sLoginAward ","S_SINGLERECHARGENEW","S_LOGINGAWARDNEW");
 
			// Registers FactionFightingCommand for its eight names. None of them is reused later
			// in this method.
			registerMultiCommand (new FactionFightingCommand() ,
				"sRegisterFactionFighting" ,"sEnterFactionFighting" ,
				"sGetFactionFightingAward" ,"sGetFactionFightingPlayerList" ,
				"sGetFactionFightingFactionList" ,"sOpenFactionFightingWindow" ,
				"sCloseFactionFightingWindow" , "sGetFactionFightingState");

			registerMultiCommand (
				new AuctionCommand(),
				"sAuctionSearchInfo","sAuctionOnBuy",
				"sMyAuctionInfo","sGetBackAuctionItem",
				"sFuzzySearchInfo","sGetLastAuctionPrice","sDuringAuctionInfo");

			registerMultiCommand(new OnSaleCommand() ,
				"sAuctionOnSale");

			registerMultiCommand (new PackCommand() ,
				"sGetPackInfo","sGetMoney",
				"sGetPackCellOpenInfo","sOpenPackCell",
				"sPackSort","sUsePackItem",
				"sSellItem", "sDropPackItem",
				"sSaleAllItem","UpdatePackItem",
				"sGetDailInfo","sUseDail",
				"sChangeRoleNameByCard","sPutInWarehouse",
				"sTakeOutWarehouse","sGetonEquip",
				"sGetoffEquip", "sOpenPackItemTips",
				"sSellAllEquip", "sSplitItem", "sResolveWing",
				"sShakingsTackOutToPack ", "sShakingsTackOutToPackAll ", "sOpenHole ","sTackOutBall" ,"sinlayJCBall" ,
				"GetAllFlagState","GetOneFlagState","SetOneFlagState");

			registerMultiCommand (new InstantShopCommand() ,
				"sBuyDrag");

			registerMultiCommand (new FriendCommand() ,
				"sFindFriend","sLookFriendInfo",
				"sDelBlack","sDelFriend",
				"sAddFriendToList","sGoodFriendInfo",
				"sNearInfo","sBlackInfo",
				"sFoesInfo","sFubenApplyToTeam",
				"sFubenInviteToTeam","sFriendPushInfo",
				"sGoToFoe", "SconfirmAddFriend",
				"SprivateChat",
				"sSearchStranger","SrecommendPlayers","Saddallfriend");
		
			registerMultiCommand (
				new FashionCommand(),
				"rFashionInfo" ,"sReloveFashion","sChargeFashion",
				"rFashionHide");

			registerMultiCommand (new LoginGiftCommand() ,
				"sIsHaveLoginGift","sObtainLoginGift",
				"sGetLoginGift");

			registerMultiCommand (new ShuShanCommand() ,
				"sEnterShushan","sGetShushanBossInfo","sGetVendettaRecordInfo");

			// FactionCommand receives the longest single list in the method. Blank lines and
			// comment lines inside the argument list do not affect which names are passed.
			registerMultiCommand (
				new FactionCommand(),
				"sFactionList",
				"sJoinInFaction",
				"sCancelJoinInFaction",
				"sCreateFaction",
				"sExitFaction",
				"sEditFactionIntro",
				"sFactionDonate",
				"sGetFactionShopInfo",
				"sExchangeFactionShop",
				"sFactionSkill",
				"sLearnFactionSkill",
				"sMemberManager",
				"sMyFactionInfo",
				"sMyFactionInfoEX",
				"sfactionPostMan",
				"sfactionChangeToLeager",
				"sLeaveFaction",
				"sFactionLog",
				"sFactionAudit",
				"sAcceptFactionAudit",
				"sRejectFactionAudit",
				"sHasFaction",
				"sEnterFactionBorFire",
				"sJoinFightFaction",
				"sAddFightFactionHit",
				"sExitFactionFight",
				"sUseTreasureMapGood",
				"sFinishTreasureMap",
				"sSelectedTreasure",
				"sServerTime",
				"sEnterFactionGuard",
				"sSalaryFaction",
				"sDonateLeft",
				"sFactionAccept",
				"sJoinFightFactionQuan",
				"sFactionProtectWinInfo",
				"sOpenFactionProtect",
				"sEnterFactionProtect",
				"sFactionProtectRank",
				"s_FERankInfo",
					"sRecruitFaction",
					"sRenameFaction",
					"sCrystal_FactionList",

					"sEnterOtherFaction",
					"sIsSameFaction",

				//军团运镖
					"s_FECarPosition",

					"sgetSelfFaction",

					"SdeleteMember",

				"sJoinInALLFaction",
				//新增
				"ssetPosition",
				"schangeLeader",
				"ssetNotice",
				"sAcceptallFactionAudit",
				"sRejectallFactionAudit",
				"sgetFactionBag",
				"sdonateEquip",
				"stradeEquip",
				"sdeleteEquip",
				"SupgradeFaction",
				"SgetWages",
				"SsetfactionAutoAccept",
				"sGetFactionAgainstInfo",//军团请求
				"sGetFactionBattleMainInfo",  //军团场景请求
				"rFactionBattleRewardAssign",	//潘多拉请求
				"rFactionBattleGetDaily",	//领取参战奖励请求
				"rinvifaction",
				"ranswerfaction"
			);

			// The groups from here onward follow the same pattern. Only names repeated in a later
			// group change hands; the repeated ones are noted where they are taken over.
			registerMultiCommand(new DivineCommand(),
				"sDivineInfo","sDivineDetailInfo","sDivineOnce",
				"sDivineAll" ,"sDivineAndRefresh", "sDivineOpenPanel",
				"sDivineClosePanel" ,"sGetAwardRecord", "sGetPkInfo",
				"sOpenPk" ,"sGetDivineMode" , "sGetUnusualInfo");

			registerMultiCommand (
				new MapWorldCommand(),
				"sSceneChangeExit","sSceneChangeEntry","sGetScene",
				"sTransferToSpecialPosition", "sTransferNewBie", "sLeaveMainCity",
				"sEnterMainCity", "sMapLine", "sChangeBranch",
				"sChangeSceneOfFree", "sQuickReach");

				registerMultiCommand (new RankingCommand() ,
				"sGetRankAttackList","sSetRankingModel");

			registerMultiCommand(new TeamCommand() ,
				"sTeamInfo","sCreateTeam","sChangeToLeager","sTeamOut","sExitTeam",
				"sInviteToTeam","sApplyToTeam","sJoinTeam","S_TEAM_APPLYIN","sMiniMapClose",
				"sMiniMapOpen","S_kickTeam","Sgetasklist","sgetnearhuman","SacceptRequest",
				"SaskTeam","SacceptAskteam","SrefusedAskeam",
				"SrefuseRequest","SmodifyLimit","SmodifyKind",
				"SteamCreateMatching","Sgetteaminfo","SteamDeleteMatching",
				"SmemberCreateMatching","SmemberDeleteMatching","SmemberModifyMatching",
				"SrequestEnterCopy","SsetAutoAccept","SacceptEnterCopy",
				"SremindLeader", "Sfactionteamasklisk", "SconfirmPushCopy");

			// sGetActivityAward is mapped to WelfareCommand here, but ServingActivityCommand
			// registers it again further down. After initialisation that name is handled by
			// ServingActivityCommand; the other names in this list stay with WelfareCommand.
			registerMultiCommand(new WelfareCommand() ,
				"sGetWelfareItems","sGetWelfare",
				"sGetWelfareIndex","sGetActivityData",
				"sGetActivityAward","sGetAllExpRestoreInfo",
				"sGetOneExpRestore","sGetAllExpRestore",
				"sGetGiftPackList","sGetGiftByCode",
				"sgetGiftPackInfo","sgetAward",
				"sgetSupplicate", "sSupCopper",
				"sSupExp", "sexchange",
				"sGetOnLineData", "s_GetOnLineUnit");

			// FuBenCommand is mapped to every name in this list. The interleaved line comments
			// only group the names and are not passed as arguments.
			registerMultiCommand (new FuBenCommand() ,
				"sFubenNewbie","sExchallengeFuben","sMopupFuben",
				"sFubenInfo","sFubenStart","sFubenPause","sFubenExit",
				"sExitNewbie","sFubenRankData","sPlayerJump",
				"sPlayerSlide","sFubenZhanyao","sTurnCard",
				"sFubenChapter","sFubenMopupInfo","sFubenMopupAward",
				"sFubenMopup","sFubenFastMopup","sFubenOverMopup",
				"sFubenTeamInfo",
				"sFubenResponseTeam",
				"sFubenPrepare",
				"sFubenAvatarList",
				"sFubenRecruit",
				"sFubenDissolve",
				"sFubenTeamFriend",
				"sFubenMopupStop",
				"sFubenTime",
				"sFubenFastTime",
				"sFubenMopupMoney",
				"sFubenMoneyMopup",
				"sFubenRecruitAll",
				"sFubenSwitch",
				"sFubenInto",
				"sFubenTeamInfo2",
				"sMopupLeftTimes",
				"sFubenLeftTimes",
				"sFubenZhenFa",
				"sTeamerCloseWindow",
				"sPlayerJumpOver",
				"sStartFuben",
				"sFubenBuyUse",
				"sFubenReveiveInfo",
				"sFubenList",
				"sRecruitNewbie",
				"sFubenAddTimes",
				// 剧情副本
				"sDramaFubenStart",
				"sDramaFubenStep",
				//日常副本，
				"sZhayaoAwardInfo","sGetZhanyaoAward",
				//战役中的野外Boss
				"sEnterFieldFuben",
				//新手副本战斗开始请求
				"sNewBieFubenFight",
				//世界BOSS副本的通用命令
				"sBossLastHit",
				"sBuyFubenTime",
				"sGuwuBuff",
				"sXiaolvBuff",
				//通用玩法
				"sGeneralCopyInfo",
				"sBuyExpFubenTime",
				"sNextSkillCopy",
				"sGroupBossInfo",
				//古战场
				"sSweepCopy",
				"sClearCopyCD",
				"sFactionCopyInfo",
				"sFactionCopyOpen",
				"sFactionCopyFeed",
				"sFactionCopyMonster",
				//发饰副本
				"sFayinTowerInfo",
				"sCopyGetReward",

				//单人钟王
				"s_SingleTreasureBoss",
				//单人装备副本相关
				"sGetMeleeShenFu",
				"sOnFuBenStartCountDown",
				"sFactionBattleStartFlag",
				"sFactionBattleStopFlag", //停止夺旗战斗
				"sGodSoulControl",
				"sGodSoulBuild",
				"sSingleCopyBagState",
				"sBuySingleCopyBag",
				"sGetPKCopyInfo", //玩法副本pk帮，个人排行榜
				"sGetPKRecord", //记录
				"sGetPKChallengeList", //被挑战列表
				"rRefreshChallengeList", //刷新
				"sPKVipBuy", //pkvip购买
				"sPKToChallenge", //挑战某个人
				"sPKGetReward", //领取复仇金
				"sentryweed",//监狱军挑战杂兵
				"sChangeSitState" //副本切换原地站立
				);

			registerMultiCommand (new CornucopiaCommand() ,
				"sChooseCor","sBeginGameCor", "sCorResult",
				"sEnterGameCor", "sRewardCor",
				"sCorRank");

			registerMultiCommand (new DragonRoadCommand() ,
				"sBeginDragonRoad","sEnterDragonRoad","sDragonBoatDice",
				"sGetWardDragonroad","sClearCoolTimeRoad");

			registerMultiCommand (new HegemontCommand() ,
				"sRankHegemont","sEnterHegemont","sHegemontAllRank");

			registerMultiCommand (new WorldBossCommand() ,
				"sEnterWorldBoss");

			registerMultiCommand (new CharChoseeCommand() ,
				"choose_getaward");

			registerMultiCommand (new ChargifCommand(),
				"chargif_award");

			registerMultiCommand (new charexchangeCommand(),
				"charexchange_getaward");

			registerMultiCommand(new FactionWarCommand(),
				"sJoinFactionWar","sExitFactionWar",
				"sGetFactionWarRank","sGetInstanceRankingData",
				"sRequestInfoFirstTime");

			// sResourceRewardState and sResourceRewardGet are registered here for MainWinCommand
			// and again near the end of the method for UpdateReCommand. The later call wins, so
			// those two names end up running UpdateReCommand. The rest of this list stays with
			// MainWinCommand.
			registerMultiCommand (new MainWinCommand() ,
				"sTipIconinfo","sClickTipIcon",
				"ignoreTipsItem","sResourceRewardState", "sResourceRewardGet",
				"DRLIconHandle","sGetOpenedModules",
				"sGetHumanInfo","sGetGeneralInfo",
				"sGetWorldLevel","sGetRankHumanInfo");

			registerMultiCommand(new FanLiJiangChiCommand(),
				"buyluckprize");

			registerMultiCommand (
				new SettingCommand(),
				"sSettingInfo","sEditSetting","sGetAnnouncement",
				"sGetHookingInfo","sHookingInfo","sEditHookingInfo",
				"sStartHooking", "sStopHooking", "sGetHookExe" );

			registerMultiCommand (new CustomServiceCommand() ,
				"sOpenFeedBack" ,"sOpenReply",
				"sSubmitFb","sReadReply",
				"sDelReply","sAssess");

			registerMultiCommand (new AreaCommand() , 
				"sGetAreaInfo","sGetAreaTimeMoney",
				"sGetAreaTime","sFightArea",
				"sAreaReward", "sCloseArea","sGetAreaCoolTime"
			);

			// Being later than the WelfareCommand group, this call takes over sGetActivityAward,
			// so ServingActivityCommand is its final handler.
			registerMultiCommand(
				new ServingActivityCommand(), "sPanicInfo",
				"sPanicBuy","sGetServerFlag", 
				"sOpenActivity", "sGetActivityAward",
				"sGetActivityPanelInfo");

			registerMultiCommand(
				new FirstChargeCommand(), "sGetFirstChargeInfo",
				"sGetChargeAward",
				"sGetContinueRecharge",
				"sGetContinueRechargeReward",
				"sGetWuXianHaoLi",
				"sGetFreeReward",
				"sGet_CostReward");
			registerMultiCommand(new DayRechargeCommand(),
				"DRSGetRewardInfo","DRSGetReward",
				"DRRGetReward","sAccrualRecharge");

			registerMultiCommand(
				new InnateCommand(), "s_GetInnateInfo",
				"s_ReSetPoint", "s_AddSkillPoint");
			registerMultiCommand(
				new LevelAwardCommand(), "s_GetLvAwardInfo",
				"s_GetLvAward");
			registerMultiCommand(
				new DailyTaskCommand(),
				"SGetDailyTaskReward");
			registerMultiCommand(
				new SacrificeCommand(),
				"sSacrificeBallInfoReq",
				"sSacrificeResultInfoReq");
			registerMultiCommand(
				new WealthyFromSkyCommand(),
				"s_GetWealthyInfo",
				"s_CloseWealthy");
			registerMultiCommand(new AIFuBenCommand(),
				"S_AIFUBEN_INFO",
				"S_AIFUBEN_SINGLE");
			registerMultiCommand(new AIFuBenRankCommand(),
				"S_AIFUBEN_RANKDATA",
				"S_AIFUBEN_REWARD");
			registerMultiCommand(new TowardsWelkinCommand(),
				"s_GetVotePanelInfo",
				"s_EnterTowardsWelkin",
				"s_Vote",
				"s_GetWelkinRankInfo",
				"s_AskWatch");
			registerMultiCommand(
				new FECarCommand(),
				"s_FECarInfo",
				"s_FEChooseCar",
				"s_FECarPositionInfo",
				"s_FactionExpressEnter");
			registerMultiCommand(
				new FundCommand(),
				"S_FundBuy",
				"S_FundGetAward",
				"S_FundInformation");
			registerMultiCommand(
				new OpenBoxCommond(),
				"S_OPENBOX_INFO",
				"S_OPENBOX_REWARD","S_OPENBOX_REWARD2",
				"S_OPENBOX_RANK_S",
				"S_OPENBOX_RANK_C","S_OPENBOX_MULTIREWARD");
			registerMultiCommand(
				new WonderActivityCommand(),
				"S_GetWonderActivityInfo",
				"S_GetWonderAcitvityAward");
			registerMultiCommand(
				new TopWarCommand(),
				"sEnterTopWar",
				"sGetTopWarInfo",
				"sGetTopWarRank",
				"sExitTopWar");
			registerMultiCommand(
				new DeliveryCommand(),
				"sEnterSelfDelivery",
				"s_StartDelivery",
				"s_OpenCarChooseWin");

			registerMultiCommand(
				new CompoundCommand(),
				"sGetCompoundInfo",
				"sCompoundItem",
				"sTicketCOMPOUND",
				"sMaterialCOMPOUND",
				"sWingCOMPOUND",
				"sreqEquipSynthetic", "sreYHEquipSynthetic");
			registerMultiCommand(
				new ChangeLifeCommand(),
				"sEnterChangeLife",
				"sDoChangeLife",
				"sEnterExchange",
				"sDoExchange",
				"sQuickBuy",
				"slightingGird",
				"sChangeLifeSkillAttrGetInfo",
				"sChangeLifeSkillAttrClear",
				"sChangeLifeSkillAttrLevel");
			registerMultiCommand(
				new BossCommand(),
				"sBossData",
				"sEnterBossPage",
				"sRefreshPage",
				"sEnterScene",
				"sCreatePanel",
				"sOwnerPanel");

			registerMultiCommand(
				new FlyUpCommand(),
				"sFlyUpInfo",
				"sFlyUp");
			// smarryPartyPanelOper appears twice in this list. Both entries map to MarryCommand,
			// so the repeat leaves a single mapping.
			registerMultiCommand(new MarryCommand(),
				"sGiveFlower",
				"sRequestMarry",
				"sResponseMarry",
				"sRequestMarryType",
				"sGetmarryinfo",
				"sbuyWeddingRing",
				"sreplyMarryMe",
				"supgradeWedding",
				"schooseWeddingTime",
				"soperDivorce",
				"sgetTodayMarryParty",
				"sgetCurAllMarryVideo",
				"smarryPartyPanelOper",
				"SRedGiftBasicInfo",
				"SgetTheMarryVideoBYID",
				"smarryPartyPanelOper",
				"sGetCoupleMallInfo",
				"sCouPleMallBuy",
				"S_replyFate",
				"S_reqChooseWedding"
				);
			registerMultiCommand(
				new TrainingCommand(),
				"sDirect",
				"sYungong",
				"sShougong",
				"sXianqiExchange",
				"sTrainingInfo");
			registerMultiCommand(
				new FactionSiegeStoreCommand(),
				"sGetFactionSiegeStoreInfo",
				"sFactionSiegeBuy");
			registerMultiCommand(
				new FactionSiegeActionCommand(),
				"sEnterFactionSiege",
				"sGetFactionSiegeActiveInfo",
				"sGetFactionSiegeApply",
				"sProclaimSiege",
				"rRespectStatu"
				);
			registerMultiCommand(
				new MarriageKeepsakeCommand(),
				"sJieYuanInfo",
				"sDivorce",
				"sUpgradeKeepsake",
				"sMendMarry"
				);
			registerMultiCommand(
				new FactionWarehouseCommand(),
				"sGetFactionWarehouseInfo",
				"sGetAskForGoodsList",
				"sSortFactionWarehouse",
				"sPutInFactionWarehouse",
				"sTakeOutFactionWarehouse",
				"sApplyGoods",
				"sGetFactionWarehouseRecords",
				"sOpenFactionWarehouse",
				"sCloseFactionWarehouse"
				);

			registerMultiCommand(
				new TradeCommand(),
				"sRequestTrade",
				"sRespondTradeRequest",
				"sPutInTrade",
				"sTakeOutTrade",
				"sLockTrade",
				"sApplyTrade",
				"sCancelTrade"
				);
			registerMultiCommand(
				new SwornCommand(),
				"sSworn",
				"sOpenSwornPanel",
				"sChangeOath",
				"sGiveWine",
				"sPartCompany",
				"sEasyFormTeam",
				"sOpenSwornMissionPanel",
				"sDrawSwornMissionAward"
				);
			registerMultiCommand(
				new MagicTowerCommand(),
				"sGetWindowInfo",
				"sFuBenTeam",
				"sSavePeople"
				);
			// sChangeTalisman is mapped to TalismanUpgradeCommand here and then replaced in the
			// next call. Only the other three names stay with TalismanUpgradeCommand.
			registerMultiCommand(
				new TalismanUpgradeCommand(),
				"sGetTalismanUpgradeInfo",
				"sActivityTalismanUpgrade",
				"sUpgradeTalisman",
				"sChangeTalisman"
				);
			// Because this call follows the TalismanUpgradeCommand group, sChangeTalisman ends up
			// handled by TalismanSoulCommand.
			registerMultiCommand(
				new TalismanSoulCommand(),
				"sGetTalismanSoulInfo",
				"sActivityTalismanSoul",
				"sSoulTalisman",
				"sChangeTalisman"
				);
			registerMultiCommand(
				new RideCommand(),
				"sRideInfo",
				"sBreedRide",
				"sAutoBreedRide",
				"sUseRideStone",
				"sChangeShow",
				"sRideChangeState",
				"sRideFashionLevelUp",
				"sRideFashionLevelUpAuto",
				"sRideFashionActive"
				);
			registerMultiCommand(
				new GodSoulCommand(),
				"sGodSoulGetInfo",
				"sGodSoulLevelUp",
				"sGodSoulInlay",
				"sGodSoulDecompose",
				"sGodSoulDecomposeAuto",
				"sGodSoulTakeDown"
				);
			registerMultiCommand(
				new SoulCommand(),	
				 "sGetSoulInfo", 
				 "sSoulLevelUpItem", 
			 	"sSoulLevelUpEquip",
				"sSoulOpen",
				"sAutoEatSoul"
				);
			registerMultiCommand(
				new ArtifactCommand(),
				"sArtifactOpen",
				"sArtifactGetInfo",
				"sArtifactAddExp",
				"sArtifactAddExpAuto"
				);
			registerMultiCommand(
				new FayinCommand(),
				"sFayinInfo",
				"sFayinInlay",
				"sFayinDecompose",
				"sFayinExchange",
				"sFayinLevelUp"
				);
			registerMultiCommand(
				new FayinTreasureCommand(),
				"sGetFayinAward",
				"FayinOneLottery",
				"FayinTenLottery"
				);
			registerMultiCommand(
				new EquipTreasureCommand(),
				"sGetEquipAward",
				"sGetEquipMaxInfo",
				"sGetEquipAwardBag",
				"sGetCreditsShop",
				"EquipOneLottery",
				"takeoutOneEquip",
				"takeoutAllEquip",
				"scoreExchange",
				"sGetEquipCJAffiche",
				"EquipTenLottery",
				"sEquipCJPerson"
				);
			registerMultiCommand(
				new StrongCommand(),
				"sStrongInfo",
				"sGetResTips",
				"sOneKeyStrong"
				);
		//竞技场
			registerMultiCommand(
					new ArenaCommand(),
					"sGetArenaRank",
					"sGetArenaPanel",
					"sGetArenaReward",
					"sGetArenaMatch"
			);
			registerMultiCommand(
					new MeleeCommand(),
					"sGetMeleeBaseInfo",
					"sGetMeleeGetReward",
					"sGetMeleeRankInfo"
			);
			registerMultiCommand(
				new CrazyAdventureCommand(),
				"sCrazyAnswerInfo",
				"sendAnswer",
				"sAnswerBoard"
			);
			
			registerMultiCommand(
				new GoldPoinCommand(),
				"sGetGoldWinning",
				"sGetGoldHistory",
				"sGetEquip",
				"sRunningEnd"
			);

				registerMultiCommand(
					new FestivalBuffCommand(),
					"sGetFestivalInfo",
					"sGetFestivalRechange"
				);


				registerMultiCommand(
					new FactionMeetingCommand(),
					"sPartyRewardInfo",
					"getpickUpPeach"
				);

			registerMultiCommand(
				new GuildRedPacketCommand(),
				"sGetPacketInfo",
				"sGiveRedPacket",
				"sOpenRedPacket",
				"sOneRedInfo"
			);

				registerMultiCommand(
					new opinionCommand(),
					"getFeedBackPanelInfo",
					"sendFeed",
					"DeleteFeed",
					"readFeed"
				);

				registerMultiCommand(
					new FindDifferentCommand(),
					"getdifferentInfo",
					"sendAnswerDiff",
					"reqAddTiLi",
					"getFindDiffAward"
				);
			// Comes after the MainWinCommand group, so its two names are remapped from
			// MainWinCommand to UpdateReCommand by the replace-on-duplicate rule.
			registerMultiCommand(new UpdateReCommand(),
				"sResourceRewardState", "sResourceRewardGet"
			);

			//神兽
			registerMultiCommand(new BeastCommand(),
				"sBeastInfo", "sOpenBeastCount",
				"sPutoffBeast", "sBeastStrong",
				"sBeastHelp", "sBeastNoHelp","s_offBeastAll",
				"sSellBeast"
				);
				//天阶竞技
				registerMultiCommand(new SkyStairCommand(),
					"sGetSkyStairInfo",
					"sSkyStartMatch",
					"sSkyStairMissionInfo",
					"sSkyStairGetMissionReward",
					"sSkyStairBuyTimes",
					"sSkyStairGetHonorInfo",
					"sSkyStairGetHonorReward",
					"sSkyStairSeasonTopInfo"
				);
				

			// Last registration in the method. Its names are not used by any earlier group, so no
			// existing mapping is replaced here.
			registerMultiCommand(new SpanCommand(),
				"sGetWorldServer",
				"sgetPersionalRob",
				"scommitMinerals"
			);
		}
	}
}
