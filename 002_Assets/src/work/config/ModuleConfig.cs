/*
 * Keeps one registry that maps window names to either a System.Type or a live component, plus a
 * table of Lua window data and a static list of extra names. The constructor fills the registry
 * through ModuleContainer.AddF. AddF also passes any entry whose function key is not "NONE" to
 * FunctionManager. addLuaWindow adds entries later under typeof(LuaWindow). getModule turns a
 * stored Type into a component on a fresh GameObject and stores that instance back under the same
 * name, and removeModule turns it back into its Type. theTotelOpenNumber counts stored Popups
 * whose isShow is set, and getInstance and reset control the one shared object.
 */
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds per-instance tables only. The shared object lives in the static instance field, and any
/// construction through new replaces it, because the constructor assigns itself there.
/// </summary>
public class ModuleConfig
{
    /// <summary>
    /// Shared object returned by getInstance. The constructor sets it and reset clears it, so it is
    /// null only before first use or after reset.
    /// </summary>
    private static ModuleConfig instance;
    /// <summary>
    /// Each value is a System.Type until getModule instantiates it. It then holds the component
    /// created for it, and goes back to a Type after removeModule. Code that reads a value must
    /// handle both forms, as getModule and theTotelOpenNumber do with is and as checks.
    /// </summary>
    public ModuleContainer moduleDic = new ModuleContainer();
    /// <summary>
    /// Filled only by addLuaWindow. getModule reads it with the indexer whenever a name maps to
    /// typeof(LuaWindow), so every such name must have been added through addLuaWindow or that
    /// lookup throws KeyNotFoundException.
    /// </summary>
    public Dictionary<string, LuaWindowData> luaModuleDic = new Dictionary<string, LuaWindowData>();
    
    /// <summary>
    /// Static, so every ModuleConfig shares it and it outlives reset. Each run of init appends the
    /// same names again, and as a List it keeps every duplicate. Nothing in this class reads it.
    /// </summary>
    public static List<string> otherOpenModule = new List<string>();
    public ModuleConfig()
    {
        // Assigned before init runs, so any code reached from init that calls getInstance gets
        // this object rather than constructing a second one.
        instance = this;
        init();
    }

    /// <summary>
    /// Registers every built-in window. The first argument is the key callers pass to getModule.
    /// The second is the component type created on first open. The third is the function key sent
    /// to FunctionManager unless it is "NONE". The dictionary does not care about order, but a
    /// repeated key would overwrite the earlier value and call FunctionManager again.
    /// </summary>
    private void init()
    {
        // Entries with "NONE" stay local to moduleDic. For example, pack and packView can be
        // reached through getModule but are never passed to FunctionManager.AddModule.
        moduleDic.AddF("pack", typeof(PackWindow),"NONE");
        moduleDic.AddF("packView", typeof(PackViewWindow),"NONE");

        moduleDic.AddF("rechargeAlert", typeof(RechargeAlert),"NONE");

        // First entry with a real function key, so AddF calls FunctionManager.AddModule("cutePet",
        // "Pet"). PetInfomationsPanel near the end is registered under the same "Pet" key.
        moduleDic.AddF("cutePet", typeof(CutePetWindow),"Pet");

		moduleDic.AddF("PetGrowUp", typeof (PetGrowUpWindow),"NONE");

        moduleDic.AddF("PetGrowUpShow", typeof(PetGrowUpShowWindow),"NONE");

        moduleDic.AddF("PetGrowGrade", typeof(PetGrowGradeWindow),"NONE");

        moduleDic.AddF("PetJH", typeof(PetJHWindow),"NONE");

        moduleDic.AddF("MWDevourWindow", typeof(MWDevourWindow), "NONE");

        moduleDic.AddF("PetStone", typeof(PetStoneWindow), "NONE");

        moduleDic.AddF("otherPlayerInfo", typeof(OtherPlayerInfoWinodw), "NONE");

        // Several names share one function key. TempVipCardWindow, BuyVipWindow and
        // VipGuoQiMsgWindow all pass "VIP", so FunctionManager gets one AddModule call per name
        // with the same key.
        moduleDic.AddF("TempVipCardWindow", typeof(TempVipCardWindow), "VIP");

        // ChargeWindow and ChargePromptWindow both use "ReCharge". Each name is still its own
        // moduleDic entry and gets its own instance once opened.
        moduleDic.AddF("ChargeWindow", typeof(ChargeWindow), "ReCharge");

        moduleDic.AddF("GoldInrestWindow", typeof(GoldInrestWindow), "InvestGold");   

        moduleDic.AddF("MonthCardWindow", typeof(MonthCardWindow), "InvestMonthCard"); 


        moduleDic.AddF("BuyVipWindow", typeof(BuyVipWindow), "VIP");
        // Each of these five panels passes a different function key, so FunctionManager receives
        // five separate keys here.
        moduleDic.AddF("DragonPowerPanel", typeof(DragonPowerPanel), "GREENDRAGON");
        moduleDic.AddF("RosefinchPowerPanel", typeof(RosefinchPowerPanel), "ROSEFINCH");
        moduleDic.AddF("TigerPowerPanel", typeof(TigerPowerPanel), "TIGERFINCH");

        moduleDic.AddF("TortoisePowerPanel", typeof(TortoisePowerPanel), "TORTOISEFINCH");
        moduleDic.AddF("QilinPowerPanel", typeof(QilinPowerPanel), "QILIMEFINCH");

        moduleDic.AddF("ChargePromptWindow", typeof(ChargePromptWindow), "ReCharge");

        moduleDic.AddF("BigVipWindow", typeof(BigVipWindow),"NONE");
        //技能 skill
        //  skill_active 主动技能   skill_passive 被动技能  skill_tips 技能tips
        moduleDic.AddF("skill", typeof(SkillActiveWindow),"NONE");
        // skill and skillActive both map to SkillActiveWindow but are separate keys. Opening each
        // through getModule creates a separate GameObject and component, and calling removeModule
        // on one leaves the other's stored instance as it is.
        moduleDic.AddF("skillActive", typeof(SkillActiveWindow), "NONE");
        moduleDic.AddF("skillPassive", typeof(SkillPassiveWindow), "NONE");
        moduleDic.AddF("skillTips", typeof(SkillTips), "NONE");
        //节日活动
        moduleDic.AddF("HoliDayWindow", typeof(BaseHoliDayWindow),"NONE");
        moduleDic.AddF("UnlockBoxWindow", typeof(UnlockBoxWindow),"NONE");
        moduleDic.AddF("flaunt", typeof(FlauntWindow),"NONE");
        moduleDic.AddF("BoxDetailsWindow", typeof(BoxDetailsWindow), "NONE");
        // Mall and MallPresentWindow share the "Mall" key. MallPresentWindow is also appended to
        // otherOpenModule at the end of init.
        moduleDic.AddF("Mall", typeof(MallWindow), "Mall");
        moduleDic.AddF("VipGuoQiMsgWindow", typeof(VipGuoQiMsgWindow), "VIP");
        moduleDic.AddF("MallPresentWindow", typeof(MallGivePresentWindow), "Mall");
        moduleDic.AddF("CouPleMall", typeof(CoupleMallWindow), "NONE");
        moduleDic.AddF("playerInfo", typeof(PlayerInfoWindow), "Role");
        moduleDic.AddF("GodSoulWindow", typeof(GodSoulWindow), "GodSoul");//神魂
        moduleDic.AddF("GodSoulDecomposeWindow", typeof(GodSoulDecomposeWindow), "GodSoul");//神魂分解
        moduleDic.AddF("GodSoulLevelUpWindow", typeof(GodSoulLevelUpWindow), "GodSoul");//神魂升级

        moduleDic.AddF("rideGradeUpWindow", typeof(RideGradeUpWindow),"NONE");
        
        moduleDic.AddF("artifact", typeof(ArtifactWindow),"Artifact");
        moduleDic.AddF("artifactSkillTips", typeof(ArtifactSkillTips),"NONE");
        // ride, RideDisplayWindow and RideFashionWindow share "Ride". rideGradeUpWindow above and
        // rideStoneWindow further down use "NONE".
        moduleDic.AddF("ride", typeof(RideWindow), "Ride");
        moduleDic.AddF("RideDisplayWindow", typeof(RideDisplayWindow), "Ride");
        moduleDic.AddF("RideFashionWindow", typeof(RideFashionWindow), "Ride");

        //法印
        moduleDic.AddF("FayinInlayWindow", typeof(FayinInlayWindow), "Fayin");//镶嵌（法印）
        moduleDic.AddF("FayinDecomposeWindow", typeof(FayinDecomposeWindow),"NONE");//分解(法印)
        moduleDic.AddF("FayinExchangeWindow", typeof(FayinExchangeWindow), "NONE");//兑换(法印)
        moduleDic.AddF("FayinBagWindow", typeof(FayinBagWindow),"NONE");
        moduleDic.AddF("FayinAllLookWindow", typeof(FayinAllLookWindow), "NONE");
        moduleDic.AddF("fayinsubfayin", typeof(FayinSubWindow), "NONE");


        moduleDic.AddF("worldLevel", typeof(WorldLevelWindow),"WorldLevel");
        moduleDic.AddF("DesignationAttrWindow", typeof(DesignationAttrWindow),"NONE");
        
        //战斗模式
        moduleDic.AddF("FightModeWindow", typeof(FightModeWindow),"NONE");

        //系统预告
        moduleDic.AddF("FunctionPreview", typeof(PreviewWindow),"NONE");

        //快捷购买  FunctionQuilk
        moduleDic.AddF("FunctionQuilkWindow", typeof(FunctionQuickWindow),"NONE");
        moduleDic.AddF("QuickBuyWindow", typeof(QuickBuyWindow),"NONE");

        //查看战力

        moduleDic.AddF("propertyTips", typeof(PropertyTipsWindow), "NONE");
        moduleDic.AddF("propertySetting", typeof(PropertySettingWindow), "NONE");


        // SoulWindow, SoulOpenWindow, SoulDevourWindow and the later SoulAutoEatMsgWindow all
        // register under "Soul".
        moduleDic.AddF("SoulWindow", typeof(SoulWindow), "Soul");
        //  思念面板（Soul ：单词）
        moduleDic.AddF("SoulOpenWindow", typeof(SoulOpenWindow), "Soul");
        moduleDic.AddF("SoulDevourWindow", typeof(SoulDevourWindow), "Soul");


        //装备
        moduleDic.AddF("equipintensify", typeof(IntensifyWindow),"TongqianQianghua");//强化装备-铜钱强化    intensify
        moduleDic.AddF("equipupgrade", typeof(UpgradeEquipWindow),"NONE");//升阶
        moduleDic.AddF("EquipInlay", typeof(InlayWindow), "BaoshiQiangqian");//宝石镶嵌, yuanbao and money
        moduleDic.AddF("WingRefinWindow", typeof(WingRefinWindow),"NONE");//羽翼炼制
        moduleDic.AddF("AdditionalWindow", typeof(AdditionalWindow),"NONE");//附加属性
        moduleDic.AddF("SuitWindow", typeof(SuitWindow),"NONE");//套装系统
        moduleDic.AddF("SuitintroductionPanel", typeof(SuitintroductionPanel),"NONE");//套装介绍
        moduleDic.AddF("ChoiceGemStonePanel", typeof(ChoiceGemStonePanel),"NONE");//选择宝石
        moduleDic.AddF("OperatingGemPanel", typeof(OperatingGemPanel),"NONE");//操作宝石
        moduleDic.AddF("OperatingGemlistPanel", typeof(OperatingGemlistPanel),"NONE");//宝石列表


        moduleDic.AddF("equipwash", typeof(EquipWashWindow),"NONE");//装备洗炼
        moduleDic.AddF("EquipInherit", typeof(EquipInheritWindow), "NONE");//传承


        // auction registers with "Exchange". The sub-windows OnSaleWindow and OnBuyWindow that
        // follow use "NONE" and are also appended to otherOpenModule.
        moduleDic.AddF("auction", typeof(AuctionWindow),"Exchange");
        moduleDic.AddF("OnSaleWindow", typeof(OnSaleWindow),"NONE");
        moduleDic.AddF("ToolUseWindow", typeof(ToolUseWindow),"NONE");
        moduleDic.AddF("OnBuyWindow", typeof(OnBuyWindow),"NONE");

        moduleDic.AddF("achievement", typeof(AchievementWindow),"NONE");


        moduleDic.AddF("ranking", typeof(RankingWindow),"Rank");

        moduleDic.AddF("activity", typeof(ActivityWindow),"NONE");

        moduleDic.AddF("mail", typeof(MailWindow),"NONE");
        moduleDic.AddF("writeMail", typeof(WriteMailPane),"NONE");



       // Types in the AssemblyCSharp namespace are written fully qualified. AddF stores the
       // resulting Type exactly like the unqualified ones.
       moduleDic.AddF("test", typeof(AssemblyCSharp.DebugWindow),"NONE");

        moduleDic.AddF("friend", typeof(FriendWindow), "NONE");

        moduleDic.AddF("recomfriendpanel", typeof(RecomFriendPanel), "NONE");

        moduleDic.AddF("mapWorld", typeof(AssemblyCSharp.MapWorldWindow), "NONE");

        moduleDic.AddF("fashion", typeof(FashionWindow), "NONE");
        moduleDic.AddF("FashionPanel", typeof(FashionPanel), "NONE");
        moduleDic.AddF("FashionLook", typeof(FashionLook), "NONE");
        moduleDic.AddF("FashionResolve", typeof(FashionResolve), "NONE");
        // faction uses "Xianmeng". factionShop, right after it, uses "NONE" and is one of the
        // names appended to otherOpenModule.
        moduleDic.AddF("faction", typeof(FactionWindow), "Xianmeng");
        moduleDic.AddF("factionShop", typeof(FactionShopWindow), "NONE");

        //组队玩法
        moduleDic.AddF("tipsWindow", typeof(TipsWindow), "NONE");
        moduleDic.AddF("npcTalk", typeof(NpcTalkPopup), "NONE");
        moduleDic.AddF("fuBenList", typeof(FuBenListWindow), "NONE");
        moduleDic.AddF("divine", typeof(AssemblyCSharp.DivineWindow), "NONE");
        moduleDic.AddF("fuBenTeam", typeof(AssemblyCSharp.FuBenTeamWindow), "NONE");
        moduleDic.AddF("fuBenRecruit", typeof(AssemblyCSharp.FuBenRecruitWindow), "NONE");
        moduleDic.AddF("fuBenRecruitAvatar", typeof(AssemblyCSharp.RecruitAvatarWindow), "NONE");
        moduleDic.AddF("fuBenMopup", typeof(AssemblyCSharp.FuBenMopupWindow), "NONE");
        moduleDic.AddF("fuBenZhanYao", typeof(AssemblyCSharp.FuBenZhanyaoWindow), "NONE");
        moduleDic.AddF("divinenotice", typeof(AssemblyCSharp.DivineNoticeWindow), "NONE");

        //精彩活动
        moduleDic.AddF("welfare", typeof(AssemblyCSharp.WelfareWindow), "NONE");
        moduleDic.AddF("DaySignWindow", typeof(DaySignWindow), "NONE");
        moduleDic.AddF("OnLineBounsWindow", typeof(OnLineBounsWindow), "OnlineBonus");
        moduleDic.AddF("GradeRewarWindow", typeof(GradeRewarWindow), "NONE");
        moduleDic.AddF("ExchangePackageWindow", typeof(ExchangePackageWindow), "NONE");

        //任务
        moduleDic.AddF("TaskWindow", typeof(TaskWindow), "NONE");
        moduleDic.AddF("TaskDailyWindow", typeof(TaskDailyWindow), "NONE");
        moduleDic.AddF("DailyTask", typeof(TaskDailyView), "NONE");
        // Despite its prefix, this name maps to the C# type TaskBountyWindow, not
        // typeof(LuaWindow). getModule therefore takes the ordinary branch and never reads
        // luaModuleDic for it.
        moduleDic.AddF("Lua_TaskBountyWindow", typeof(TaskBountyWindow), "Shangjin");
        moduleDic.AddF("TaskGuildWindow", typeof(TaskGuildWindow), "GuildTask");
        moduleDic.AddF("TaskLoveWindow", typeof(TaskLoveWindow), "CoupleTask");
        moduleDic.AddF("TaskQuickFinishWindow", typeof(TaskQuickFinishWindow), "NONE");
        moduleDic.AddF("TaskGiveEquipWindow", typeof(TaskGiveEquipWindow), "NONE");
        moduleDic.AddF("taskStartWindow", typeof(TaskStartWindow), "NONE");
        moduleDic.AddF("LimitTaskStartWindow", typeof(LimitTaskStartWindow), "NONE");
        moduleDic.AddF("fubenCornucopia", typeof(CornucopiaWindow), "NONE");

        //family
        moduleDic.AddF("factionListWindow", typeof(AssemblyCSharp.FactionListWindow), "NONE");

        moduleDic.AddF("fubenDragonRoad", typeof(DragonRoadWindow), "NONE");
        moduleDic.AddF("fubenOver", typeof(FuBenOverPopup), "NONE");
        moduleDic.AddF("factionWarWindow", typeof(AssemblyCSharp.FactionWarWindow), "NONE");
        moduleDic.AddF("factionDonate", typeof(FactionDonateWindow), "NONE");
        moduleDic.AddF("factionCreate", typeof(CreateFactionWindow), "NONE");
        moduleDic.AddF("introduceWindow", typeof(IntroduceWindow), "NONE");

        // 锦瑟年华活动
        moduleDic.AddF("EatWindow", typeof(AssemblyCSharp.EatWindow), "NONE");

        
        //设置
        moduleDic.AddF("SettingWindow", typeof(SettingWindow), "NONE");
        moduleDic.AddF("NoticePanel", typeof(NoticePanel), "NONE");
        moduleDic.AddF("GiftBagDial", typeof(GiftBagDialWindow), "NONE");
        moduleDic.AddF("LoginGiftWindow", typeof(AssemblyCSharp.LoginGiftWindow),"NONE");
        moduleDic.AddF("mount", typeof(MountWindow),"NONE");
        
        moduleDic.AddF("TipsPanel", typeof(TipsPanel),"NONE");
        //客服中心
        moduleDic.AddF("updateResourceBg", typeof(UpdateReBgWindow),"NONE");
        moduleDic.AddF("customService", typeof(CustomServiceWin),"NONE");
        moduleDic.AddF("FactionAutoAcceptWindow", typeof(FactionAutoAcceptWindow), "NONE");
        moduleDic.AddF("area", typeof(AreaWindow), "NONE");
        moduleDic.AddF("aiFuBen", typeof(AIFuBenWindow), "NONE");
        moduleDic.AddF("aiFuBenRank", typeof(AIFuBenRankWindow), "NONE");
        moduleDic.AddF("SpeciaEquipOverWindow", typeof(SpeciaEquipOverWindow), "NONE");
        //开服七日
        moduleDic.AddF("openServerActivity", typeof(OpenSAWindow), "NONE");
        moduleDic.AddF("combineServerActivity", typeof(CombineSAWindow), "NONE");
        moduleDic.AddF("spanServerActivity", typeof(SpanSAWindow), "NONE");
        moduleDic.AddF("dailyServerActivity", typeof(DailySAWindow), "NONE");
        moduleDic.AddF("festivalServerActivity", typeof(FestivalSAWindow), "NONE");
        moduleDic.AddF("ZeroGiftWindow", typeof(ZeroGiftWindow), "NONE");
        // FirstChargeWindow carries "FirstPayAward", while the other server-activity windows
        // around it pass "NONE".
        moduleDic.AddF("FirstChargeWindow", typeof(FirstChargeWindow), "FirstPayAward");
        //限时日充值
        moduleDic.AddF("DayRechargeWindow", typeof(DayRechargeWindow), "NONE");
        moduleDic.AddF("numberInput", typeof(NumberInput), "NONE");
        //阵营建设
        moduleDic.AddF("factionProtect", typeof(FactionProtectWindow), "NONE");
        moduleDic.AddF("factionProtectRank", typeof(AssemblyCSharp.FactionProtectRank), "NONE");
        moduleDic.AddF("shuShan", typeof(AssemblyCSharp.ShuShanWindow), "NONE");

        //恩怨录
        moduleDic.AddF("VendettaRecord", typeof(AssemblyCSharp.VendettaRecordWindow), "NONE");

        //培养
        moduleDic.AddF("Training", typeof(TrainingWindow), "NONE");

        //车队车辆
        moduleDic.AddF("FECarInfoWindow", typeof(FECarInfoWindow), "NONE");

        //装备分解
        moduleDic.AddF("EquipResolve", typeof(EquipResolveWindow), "NONE");

        //升级领奖
        moduleDic.AddF("LevelAward", typeof(LevelAwardWindow), "NONE");

        // 修罗场排行弹窗
        moduleDic.AddF("corFubenRank", typeof(AssemblyCSharp.FubenCorRankWindow),"NONE");

        // 好友弹出菜单
        moduleDic.AddF("friendPopUp", typeof(FriendPopup),"NONE");

        // wheel滚轮输入界面
        moduleDic.AddF("numberWheel", typeof(NumberWheel),"NONE");

        //战妖奖励
        moduleDic.AddF("zhanYaoAward", typeof(ZhanyaoAwardWindow), "NONE");
        
        // 膜拜面板
        moduleDic.AddF("PrayWindow", typeof(PrayWindow), "Supplicate");
        // 测评副本失败界面
        moduleDic.AddF("fuBenFailWindow", typeof(FuBenFailWindow),"NONE");
        //祭祀
        moduleDic.AddF("SacrificeWindow", typeof(SacrificeWindow),"NONE");
        moduleDic.AddF("SacrificeIntroPanel", typeof(SacrificeIntroPanel),"NONE");

        moduleDic.AddF("WealthyFromSkyWindow", typeof(WealthyFromSkyWindow), "NONE");
        moduleDic.AddF("TowardsWelkinWindow", typeof(TowardsWelkinWindow), "NONE");
        moduleDic.AddF("TowardsWelkinRankWin", typeof(TowardsWelkinRankWin), "NONE");

        moduleDic.AddF("greenFieldWindow", typeof(GreenFieldFubenWindow), "NONE");
        //车队快递
        moduleDic.AddF("factionExpressCarWindow", typeof(FECarWindow), "NONE");
        moduleDic.AddF("factionExpressRankWindow", typeof(FERankWindow), "NONE");
        //培养-羽翼
        moduleDic.AddF("wingWindow", typeof(WingWindow), "NONE");
		//精彩活动-基金
		moduleDic.AddF("FundWindow", typeof(FundWindow), "NONE");
        //累充
        moduleDic.AddF("accrualRechareWindow", typeof(AccrualRechargeWindow), "NONE");
        //精彩活动-抢购
        moduleDic.AddF("panicBuying", typeof(PanicBuyingWindow), "NONE"); 
        //精彩活动-开箱子  
        moduleDic.AddF("OPENBOX", typeof(OpenBoxWindow), "NONE");
        moduleDic.AddF("OPEN_BOX_TIPS", typeof(OpenBoxTipsPanel), "NONE");
        
        // vip体验卡时装失效提示界面
        moduleDic.AddF("VipAndFashionOutDateWindow", typeof(VipAndFashionOutDateWindow), "NONE");
        //	帐号续充
        moduleDic.AddF("ContinueRechargeWindow", typeof(ContinueRechargeWindow), "PayRepeat");

        //家族列表
        moduleDic.AddF("factionListPopup", typeof(FactionListPopup), "NONE");
        //积分商城
        moduleDic.AddF("pointsshopwindow", typeof(PointsShopWindow), "NONE");
        //精彩活动-疯狂冲榜 
        moduleDic.AddF("WonderActivityWindow", typeof(WonderActivityWindow), "NONE"); 

        //战力排行
        moduleDic.AddF("TopWarRankWindow", typeof(TopWarRankWindow), "NONE"); 

        moduleDic.AddF("SelfDeliveryWindow", typeof(DeliveryCarWindow), "NONE");
        moduleDic.AddF("DeliveryAwardWindow", typeof(DeliveryAward), "NONE");

        // 合成
		moduleDic.AddF("CompoundWindow", typeof(CompoundWindow), "NONE");//为了能拦截住合成界面的打开
        // 妖蛋系统
        moduleDic.AddF("WritheEggWindow", typeof(WritheEggWindow), "WritheEgg");

        // These three compound windows each pass a different function key, unlike CompoundWindow
        // just above, which uses "NONE".
        moduleDic.AddF("MaterialCompoundWindow", typeof(MaterialCompoundWindow), "cailiaohecheng");
        moduleDic.AddF("EqiupCompoundWindow", typeof(EquipCompoundWindow), "HechengEquip");
        moduleDic.AddF("ForeverEquipWindow", typeof(ForeverEquipWindow), "yonghengzhuangbei");

        //祝福技能（神械技能）
		moduleDic.AddF("skillInnate", typeof(SkillInnateWindow), "Skill");
        //技能书合成
		moduleDic.AddF("TicketCompoundWindow", typeof(TicketCompoundWindow), "HeCheng");

        //合成弹出选择框
        moduleDic.AddF("CompoundChoiceWing", typeof(CompoundChoiceWing), "NONE");
        moduleDic.AddF("CompoundChoiceEquip", typeof(CompoundChoiceEquip), "NONE");
        moduleDic.AddF("EquipCompoundChoiceEquip", typeof(EquipCompoundChoiceEquip), "NONE");
        moduleDic.AddF("ForeverEquipChoicEquip", typeof(ForeverEquipChoicEquip), "NONE");

		moduleDic.AddF("GroupRechargeWindow", typeof(GroupRechargeWindow),"NONE");
		moduleDic.AddF("SingleRechargeWindow", typeof(SingleRechargeWindow),"NONE");
		moduleDic.AddF("TotalRechargeWindow", typeof(TotalRechargeWindow),"NONE");

        //转职-转职
        moduleDic.AddF("ChangeLifeWindow", typeof(ChangeLifeWindow), "ChangeOcc");

        moduleDic.AddF("BossMainWindow", typeof(BossMainWindow), "NONE");
        moduleDic.AddF("Warehouse", typeof(WarehouseWindow), "NONE");

        moduleDic.AddF("InstantShop", typeof(InstantShopWindow), "NONE");

//        界面宝藏
        moduleDic.AddF("Treasure", typeof(TreasureWindow), "NONE");
        moduleDic.AddF("treasureBossHurt", typeof(TreasureHurtListWindow), "NONE");
        moduleDic.AddF("TreasureStock", typeof(TreasureStock), "NONE");
        moduleDic.AddF("TreasurePreview", typeof(TreasurePreview), "NONE");
        moduleDic.AddF("ChestOpenWindow", typeof(ChestOpenWindow), "NONE");



        //献花
        moduleDic.AddF("chooseFlowerWindow", typeof(ChooseFlowerWindow), "NONE");

        //飞升
        moduleDic.AddF("flyUpWindow", typeof(FlyUpWindow), "NONE");

        //天定婚缘
        moduleDic.AddF("GodsentMarriageWindow", typeof(GodsentMarriageWindow), "NONE");
       //婚礼
        moduleDic.AddF("marriage", typeof(MarriageKeepsakeWindow),"NONE");

        //阵营战
        moduleDic.AddF("factionsiegeaction", typeof(FactionSiegeActionWindow), "NONE");
        moduleDic.AddF("factionsiegestore", typeof(FactionSiegeStoreWindow), "NONE");
        moduleDic.AddF("EquipToOrange", typeof(ToOrangeWindow), "NONE");
        //家族仓库
        moduleDic.AddF("FactionWarehouse", typeof(FactionWarehouse), "NONE");

        moduleDic.AddF("Trade", typeof(TradeWindow), "NONE");

        //巅峰联赛
        moduleDic.AddF("peakVS", typeof(PeakVSWindow), "NONE");
        //结拜兄弟
        moduleDic.AddF("Sworn", typeof(SwornWindow), "NONE");
        //副本购买
        moduleDic.AddF("fubenBuyWindow", typeof(FubenBuyWindow), "NONE");
        moduleDic.AddF("fubenAttrImprove", typeof(GameCopyAttrImprovePanel), "NONE");

        moduleDic.AddF("peakVsCreateTeam", typeof(PeakCreateTeamWindow), "NONE");
        moduleDic.AddF("peakVsJoinTeam", typeof(PeakJoinTeamWindow), "NONE");
        moduleDic.AddF("peakVsBid", typeof(PeakBidWindow), "NONE");
        moduleDic.AddF("peakVsState", typeof(PeakVsStateWindow), "NONE");
        moduleDic.AddF("peakVsRecord", typeof(PeakVsRecordWindow), "NONE");
        moduleDic.AddF("peakVsMyBid", typeof(PeakVsMyBidWindow), "NONE");
        moduleDic.AddF("peakVsRank", typeof(PeakVsRankWindow), "NONE");
        moduleDic.AddF("peakVsCombatInfo", typeof(PeakVsCombatWindow), "NONE");
        moduleDic.AddF("peakVsResult", typeof(PeakVsResultWindow), "NONE");

        //魔王宝库
        moduleDic.AddF("MagicTower", typeof(MagicTowerWindow), "NONE");


        //巅峰竞技奖励提醒

        moduleDic.AddF("ArenaGetAwardWindow", typeof(ArenaGetAwardWindow), "NONE");
        //附体
        moduleDic.AddF("TalismanSoul", typeof(TalismanSoulWindow), "NONE");
        moduleDic.AddF("TalismanUpgrade", typeof(TalismanUpgradeWindow), "NONE");

        //极限VIP
        moduleDic.AddF("ExtremeVIP", typeof(ExtremeVIPWindow), "NONE");

        moduleDic.AddF("HellWindow", typeof(HellMainWindow), "NONE");
        moduleDic.AddF("HellTelvarelShiWindow", typeof(HellTelvarelShiWindow), "NONE");
        moduleDic.AddF("HellDaLuoWindow", typeof(HellDaLuoWindow), "NONE");
        moduleDic.AddF("HellYuLingWindow", typeof(HellYuLingWindow), "NONE");
        moduleDic.AddF("HellBaizeWindow", typeof(HellBaizeWindow), "NONE");
        moduleDic.AddF("HellRateWindow", typeof(HellRateWindow), "NONE");

        moduleDic.AddF("WarnWindow", typeof(WarnWindow), "NONE");

        //门派副本   main_panel  main_list

        moduleDic.AddF("GameCopy", typeof(GameCopyWindow), "NONE");
        moduleDic.AddF("GameCopyVipBuyTimesWindow", typeof(GameCopyVipBuyTimesWindow), "NONE");
        moduleDic.AddF("GameCopySweep", typeof(GameCopySweepWindow), "NONE");
        moduleDic.AddF("ListGameCopy", typeof(ListGameCopyWindow), "NONE");
        //组队夺宝
        moduleDic.AddF("TeamTreasureWindow", typeof(TeamTreasureWindow), "ZuduiDabao");

        //法印塔
        moduleDic.AddF("FayinTower", typeof(FayinTowerWindow), "Fayinta");
        moduleDic.AddF("FayinTowerUnLockPopUp", typeof(FayinTowerUnLockPopUp), "NONE");
      

        // 打副本界面弹出的小窗口
        moduleDic.AddF("guwuTips", typeof(guwuTipsWindow), "NONE");
        moduleDic.AddF("xiaolvTips", typeof(xiaolvTipsWindow), "NONE");
        moduleDic.AddF("GAMECOPYOVER", typeof(GameCopyOverPopup), "NONE");
        moduleDic.AddF("GAMECOPYOVER1", typeof(GameCopyOverPopup1), "NONE");
		//副本失败界面
		moduleDic.AddF("GameCopyFail", typeof(GameCopyFailPopup), "NONE");
        //副本失败提升界面
        moduleDic.AddF("GameCopyFailStrong", typeof(CopyFailToStrongWindow), "NONE");
        //精彩活动-充值排行
        moduleDic.AddF("RechargeRankWindow", typeof(RechargeRankWindow), "NONE");




        //深渊活动
		moduleDic.AddF("WeekActivity", typeof(WeekActivity), "NONE");

        //岸上获得修复领宝
        moduleDic.AddF("ObtainTreasure", typeof(ObtainTreasureView), "Dabao");
        moduleDic.AddF("ObtainDaoBaoGainTip", typeof(ObtainDaoBaoGainTipWindow), "NONE");
        moduleDic.AddF("OTActtentionTips", typeof(obtainTreasureActtentionTips), "NONE");

        //角色界面所有界面
        moduleDic.AddF("fieldDesView", typeof(fieldDesView), "NONE");
        moduleDic.AddF("FieldRecordView", typeof(fieldRecordView), "NONE");
        moduleDic.AddF("FactionHegemontRankWindow", typeof(FactionHegemontRankWindow), "NONE");

        moduleDic.AddF("RechargeGiftWindow", typeof(RechargeGiftWindow), "NONE");

        moduleDic.AddF("TeamWindow", typeof(TeamWindow), "NONE");
        moduleDic.AddF("ApplylistPanel", typeof(ApplylistPanel), "NONE");
        moduleDic.AddF("InvitationlistPanel", typeof(InvitationlistPanel), "NONE");
        moduleDic.AddF("rideStoneWindow", typeof(RideStoneWindow),"NONE");
        moduleDic.AddF("TeamtargetPanel", typeof(TeamtargetPanel), "NONE");
        moduleDic.AddF("TeamintoconfirmPanel", typeof(TeamintoconfirmPanel), "NONE");
        moduleDic.AddF("CreateFactionPanel", typeof(CreateFactionPanel), "NONE");
        moduleDic.AddF("FactionRequestlistPanel", typeof(FactionRequestlistPanel), "NONE");
        moduleDic.AddF("SetPositionPanel", typeof(SetPositionPanel), "NONE");
        moduleDic.AddF("SetNoticePanel", typeof(SetNoticePanel), "NONE");
        moduleDic.AddF("FactionSkillPanel", typeof(FactionSkillPanel), "NONE");
        moduleDic.AddF("FactionBagPanel", typeof(FactionBagPanel), "NONE");
        moduleDic.AddF("FactionDonatePanel", typeof(FactionDonatePanel), "NONE");
        moduleDic.AddF("FactionUpLevelPanel", typeof(FactionUpLevelPanel), "NONE");

        moduleDic.AddF("FactionBattleMain", typeof(FactionBattleMainWindow), "NONE");
        moduleDic.AddF("FactionBattlepop", typeof(FactionBattlePopWindow), "NONE");
        moduleDic.AddF("FactionBattleStreakPanel", typeof(FactionBattleStreakPanel), "NONE");
        moduleDic.AddF("FactionBattleFinishPanel", typeof(FactionBattleFinishPanel), "NONE");
        moduleDic.AddF("FactionBattleAllocatePanel", typeof(FactionBattleAllocatePanel), "NONE");
        moduleDic.AddF("FactionBattleAllocateRolePanel", typeof(FactionBattleAllocateRolePanel), "NONE");
        moduleDic.AddF("FactionBattleWinEndPanel", typeof(FactionBattleWinEndPanel), "NONE");


        //称号
        moduleDic.AddF("PlayerTitleWindow", typeof(PlayerTitleWindow), "NONE");
        moduleDic.AddF("UpgradeTitleWindow", typeof(UpgradeTitleWindow), "NONE");

        moduleDic.AddF("ChangeoccprocessWindow", typeof(ChangeoccprocessWindow), "NONE");
        // OffLineHookExpWindow is registered under "OfflineHook". The title and designation
        // windows around it stay local with "NONE".
        moduleDic.AddF("OffLineHookExpWindow", typeof(OffLineHookExpWindow), "OfflineHook");

        moduleDic.AddF("PlayerdesignationWindow", typeof(PlayerdesignationWindow), "NONE");
        moduleDic.AddF("DesignationMesWindow", typeof(DesignationMesWindow), "NONE");
        moduleDic.AddF("GetNewDesignationWindow", typeof(GetNewDesignationWindow), "NONE");

        //飞升福利
        moduleDic.AddF("FayinTreasureWindow", typeof(FayinTreasureWindow),"FayinTreasure");
        //装备福利
        moduleDic.AddF("EquipTreasureWindow", typeof(EquipTreasureWindow), "EquipTreasure");


        moduleDic.AddF("StrongWindow", typeof(StrongWindow), "NONE");

        moduleDic.AddF("ResourceWindow", typeof(ResourceWindow), "NONE");

        //1v1   TelvarelJiChang
        moduleDic.AddF("ArenaWindow", typeof(ArenaWindow), "NONE");

        moduleDic.AddF("MeleeWindow", typeof(MeleeWindow), "NONE");

        moduleDic.AddF("ArenaPKWindow", typeof(ArenaPKWindow), "PkArena");
        moduleDic.AddF("ArenaPKReward", typeof(ArenaPKRewardPanel), "NONE");
        moduleDic.AddF("CommonPKOverPanel", typeof(CommonPKOverPanel), "NONE");
        
        // GameCopyFactionWindow and CopyGuardCityWindow reuse "Xianmeng", the key already passed
        // for faction. CopyGuardCityPanel, registered later, uses "NONE".
        moduleDic.AddF("GameCopyFactionWindow", typeof(GameCopyFactionWindow), "Xianmeng");
        moduleDic.AddF("CopyGuardCityWindow", typeof(CopyGuardCityWindow), "Xianmeng");

        //寻宝
        moduleDic.AddF("lotteryWarehouseWindow", typeof(lotteryWarehouseWindow), "NONE");


        moduleDic.AddF("CreditsShopWindow", typeof(CreditsShopWindow), "NONE");

        moduleDic.AddF("FriendRequestlistPanel", typeof(FriendRequestlistPanel), "NONE");

        moduleDic.AddF("FriendTeamCPanel", typeof(FriendTeamCPanel), "NONE");
        moduleDic.AddF("TreasureGiveBoxOpen", typeof(TreasureGiveOpenBox), "NONE");

        moduleDic.AddF("TreasureGodSoulView", typeof(TreasureGodSoulView), "NONE");



        //疯狂大冒险
        moduleDic.AddF("CrazyAdventureWindow", typeof(CrazyAdventureWindow), "NONE");

        //点金手
        moduleDic.AddF("GoldPointWindow", typeof(GoldPointWindow), "NONE");
        moduleDic.AddF("GoldPoinRecordView", typeof(GoldPoinRecordView), "NONE");

        //家族会谈
        moduleDic.AddF("FactionMeetingWindow", typeof(FactionMeetingWindow), "NONE");

        moduleDic.AddF("FestivalBuffExcharge", typeof(FestivalBuffExcharge), "NONE");

        //夺宝
        moduleDic.AddF("YungouWindow", typeof(YungouWindow), "NONE");

        moduleDic.AddF("RestrictedgiftWindow", typeof(RestrictedgiftWindow), "NONE");

        //一键出售
        moduleDic.AddF("OneKeySell", typeof(OneKeySellWindow), "NONE");

        //家族红包
        moduleDic.AddF("GuildRedPacketWindow", typeof(GuildRedPacketWindow), "NONE");

        moduleDic.AddF("RedPointGivePanel", typeof(RedPointGivePanel), "NONE");

        moduleDic.AddF("opinionPanel", typeof(opinionPanel), "NONE");

        //操作面板
        moduleDic.AddF("OperationWind", typeof(OperationWindow), "NONE");
        moduleDic.AddF("OperationCostPanel", typeof(OperationCostPanel), "NONE");
        moduleDic.AddF("OperationHighPanel", typeof(OperationHighPanel), "NONE");
        moduleDic.AddF("OperationFireworksPanel", typeof(OperationFireworksPanel), "NONE");
        moduleDic.AddF("goldLottoWindow", typeof(goldLottoWindow), "NONE");


        moduleDic.AddF("SmashEggWindow", typeof(SmashEggWindow), "NONE");
        // 找茬
        moduleDic.AddF("FindDifferentWindow", typeof(FindDifferentWindow), "NONE");
        // 找茬提示
        moduleDic.AddF("FindDifferentInfoWindow", typeof(FindDifferentInfoWindow), "NONE");

        // 神兽界面
        moduleDic.AddF("BeastWindow", typeof(BeastWindow), "NONE");
        //放生背包
        moduleDic.AddF("BeastBagPanel", typeof(BeastBagPanel), "NONE");
        //神兽进阶
        moduleDic.AddF("BeastStrongWindow",typeof(BeastStrongWindow),"NONE");


        moduleDic.AddF("TreasureBeastView", typeof(TreasureBeastView), "NONE");

        //翻牌
        moduleDic.AddF("FlopWindow", typeof(FlopWindow), "NONE");
        moduleDic.AddF("FloprewardView", typeof(FloprewardView), "NONE");

        //修改玩家名字
        moduleDic.AddF("resetRoleNamePanel", typeof(resetRoleNamePanel), "NONE");
        moduleDic.AddF("resetFactionNamePanel", typeof(resetFactionNamePanel), "NONE");

        //新进阶发生
        moduleDic.AddF("UpgradeWindow", typeof(UpgradeWindow), "NONE");
        //姻缘

        moduleDic.AddF("MarrymainWindow", typeof(MarrymainWindow), "NONE");
        moduleDic.AddF("BuyRingWindow", typeof(BuyRingWindow), "NONE");
        moduleDic.AddF("ProposeWindow", typeof(ProposeWindow), "NONE");
        moduleDic.AddF("ProposeSuccessWindow", typeof(ProposeSuccessWindow), "NONE");
        moduleDic.AddF("MarryFateWindow", typeof(MarryFateWindow), "NONE");
        moduleDic.AddF("WeddingupgradeWindow", typeof(WeddingupgradeWindow), "NONE");
        moduleDic.AddF("ChoiceWeddingTimeWindow", typeof(ChoiceWeddingTimeWindow), "NONE");
        moduleDic.AddF("TodayweddingWindow", typeof(TodayweddingWindow), "NONE");
        moduleDic.AddF("CurAllMarryVideoWindow", typeof(CurAllMarryVideoWindow), "NONE");
        moduleDic.AddF("CurMarryVideoWindow", typeof(CurMarryVideoWindow), "NONE");
        moduleDic.AddF("MraayRedPacktWindow", typeof(MraayRedPacktWindow), "NONE");

        moduleDic.AddF("SpanObtanLSTreasureWindow", typeof(SpanObtanLSTreasureWindow), "NONE");


        //活动
        moduleDic.AddF("SkyStairMissionPanel", typeof(SkyStairMissionPanel), "NONE");
        moduleDic.AddF("SkyStairHintPanel", typeof(SkyStairHintPanel), "NONE");
        moduleDic.AddF("JuHuaSuanWindow", typeof(JuHuaSuanWindow), "NONE");
        moduleDic.AddF("SkyStairWindow", typeof(SkyStairWindow), "NONE");
        moduleDic.AddF("SpanMapWindow", typeof(SpanMapWindow), "NONE");
        moduleDic.AddF("SpaninvadeWindow", typeof(SpaninvadeWindow), "NONE");

        moduleDic.AddF("RotatePanelWindow", typeof(RotatePanelWindow), "NONE");

        moduleDic.AddF("CopyPeakednessTopInfoPanel", typeof(CopyPeakednessTopInfoPanel), "NONE");
        moduleDic.AddF("FanLiJiangChiWindow", typeof(FanLiJiangChiWindow), "NONE");

        moduleDic.AddF("CopyGuardCityPanel", typeof(CopyGuardCityPanel), "NONE");
        
        moduleDic.AddF("RotateScoreExchangeWindow", typeof(RotateScoreExchangeWindow), "NONE");

        //组队系统公告
        moduleDic.AddF("SystemMsgWindow", typeof(SystemMsgWindow), "NONE");
        moduleDic.AddF("RedPacketSystemMsgWindow", typeof(RedPacketSystemMsgWindow), "NONE");
        moduleDic.AddF("AllPeopleRedPacketWindow", typeof(AllPeopleRedPacketWindow), "NONE");
        
        moduleDic.AddF("SoulAutoEatMsgWindow", typeof(SoulAutoEatMsgWindow), "Soul");
        moduleDic.AddF("BonusWareHouseWindow", typeof(BonusWareHouseWindow), "NONE");

        moduleDic.AddF("SpaninvadeAlert", typeof(SpaninvadeAlert), "NONE");
        //提取装备
        moduleDic.AddF("ExtractEquipWindow", typeof(ExtractEquipWindow), "ExtractEquip");
        moduleDic.AddF("ExtractInlayWindow", typeof(ExtractInlayWindow), "ExtractEquip");
        moduleDic.AddF("ExtractTakeOutWindow", typeof(ExtractTakeOutWindow), "ExtractEquip");
        moduleDic.AddF("SnowManSubmitWindow", typeof(SnowManSubmitWindow), "NONE");

        moduleDic.AddF("Curvecalculation", typeof(Curvecalculation), "NONE");

        // PetInfomationsPanel joins cutePet under "Pet", while PetGrowUpPanel stays local like
        // PetGrowUp.
        moduleDic.AddF("PetInfomationsPanel", typeof(PetInfomationsPanel), "Pet");
        moduleDic.AddF("PetGrowUpPanel", typeof(PetGrowUpPanel), "NONE");
        // The names below are plain strings added to the static list and are not checked against
        // moduleDic. Some match keys registered above, such as factionShop and OnSaleWindow.
        // Others, such as readMail or myAlert, have no moduleDic entry in this method.
        otherOpenModule.Add("factionListWindow");
        otherOpenModule.Add("factionShop");
        otherOpenModule.Add("OtherFactionListWindow");
        otherOpenModule.Add("FactionSkillWindow");
        otherOpenModule.Add("FactionDonateWindow");
        otherOpenModule.Add("RewardCorWindow");
        otherOpenModule.Add("CreateFactionWindow");
        otherOpenModule.Add("MenuPopUpList");
        otherOpenModule.Add("TreasureMapWindow");
        otherOpenModule.Add("FactionFightWindow");
        otherOpenModule.Add("FactionHegemontRankWindow");
        // CreateFactionWindow was already appended above, so after one init the list holds it
        // twice.
        otherOpenModule.Add("CreateFactionWindow");
        otherOpenModule.Add("factionDonate");
        otherOpenModule.Add("factionCreate");
        otherOpenModule.Add("introduceWindow");
        otherOpenModule.Add("ExchangeWindow");
        otherOpenModule.Add("PlayerDeadWindow");
        otherOpenModule.Add("fubenFail");
        otherOpenModule.Add("FactionFightingWindow");
        otherOpenModule.Add("ShopBuyWindow");
        otherOpenModule.Add("EquipVolumeWashWindow");

        otherOpenModule.Add("OnSaleWindow");
        otherOpenModule.Add("OnBuyWindow");
        otherOpenModule.Add("MyAuctionWindow");
        otherOpenModule.Add("OnContinueWindow");

        otherOpenModule.Add("MallBuyWindow");
        otherOpenModule.Add("MallPresentWindow");
        otherOpenModule.Add("myAlert");
        otherOpenModule.Add("BuyWindow");
        otherOpenModule.Add("OneKeySell");

        // Strings compare exactly, so menuPopUpList here and MenuPopUpList earlier are two
        // different entries.
        otherOpenModule.Add("menuPopUpList");
        otherOpenModule.Add("writeMail");
        otherOpenModule.Add("packView");

        otherOpenModule.Add("friendPopUp");

        otherOpenModule.Add("readMail");
        otherOpenModule.Add("otherPlayerInfo");
        otherOpenModule.Add("numberWheel");

        otherOpenModule.Add("flaunt");
        otherOpenModule.Add("SacrificeIntroPanel");
        otherOpenModule.Add("NoMoreTipsWindow");
        otherOpenModule.Add("tipsWindow");

        otherOpenModule.Add("fashionauto");

    }


    /// <summary>
    /// Registers a window driven by Lua data. The data goes into luaModuleDic, and the name goes
    /// into moduleDic with typeof(LuaWindow) as its value, which routes getModule into its Lua
    /// branch. Calling it again for the same name replaces both the data and the moduleDic value.
    /// Any instance stored under that name is dropped from the table without being destroyed.
    /// </summary>
    public void addLuaWindow(string winName,LuaWindowData lws,string funcType)
    {
        // Written before AddF, so the data is already present when a later getModule for this name
        // looks it up.
        luaModuleDic[winName] = lws;
        // funcType follows the same rule as in init: any value other than "NONE" is passed to
        // FunctionManager.
        moduleDic.AddF(winName, typeof(LuaWindow),funcType); 
    }
    //通过功能模块名获得功能模块LUA数据
    public LuaWindowData getLuaModule(string name)
    {
        // Returns null for unknown names rather than throwing, unlike getModule, which indexes
        // both dictionaries directly.
        if (luaModuleDic.ContainsKey(name))
            return luaModuleDic[name];
        else
            return null;
    }
    //获取功能模块
    public Popup getModule(string name,bool b = true)
    {
        // Compares references with typeof(LuaWindow), which is true only while a Lua entry is
        // still an uninstantiated Type. After the first open the value is the LuaWindow instance,
        // so this test fails and the else branch returns that instance unchanged. A name missing
        // from moduleDic throws KeyNotFoundException here. The flag b decides whether a missing
        // instance may be created.
        if (moduleDic[name] == typeof(LuaWindow))
        {
            // Looked up before b is checked, so even a call that creates nothing needs the
            // addLuaWindow data for this name.
            LuaWindowData lws = luaModuleDic[name];
            LuaWindow lw;
            // With b true, a new GameObject gets a LuaWindow component. This branch is reached
            // only while no instance is stored, so no existing one is replaced.
            if (b){
                lw = new UnityEngine.GameObject().AddComponent<LuaWindow>();
            }
            else{
                // On this path the stored value is the Type, not a LuaWindow, so the cast yields
                // null. getModule(name, false) on an unopened Lua window therefore returns null
                // and stores nothing.
                lw = moduleDic[name] as LuaWindow;
            }
            // Copies the three fields from the registered data onto the new component and then
            // stores it. Later calls return this same object until removeModule puts the Type
            // back.
            if (lw != null)
            {
                lw.luaFile = lws.luaFile;
                lw.luaWin = lws.luaWin;
                lw.winObj = lws.winObj;
                moduleDic[name] = lw;
            }


            return lw;
        }else
        {
            
            // Example: the first getModule("pack") finds typeof(PackWindow), adds a PackWindow to
            // a new GameObject and stores it. A second call finds the instance, skips creation and
            // returns it. With b false and the entry still a Type, nothing is created.
            if (b && moduleDic[name] is System.Type)
            {
                // AddComponent(Type) attaches the component to a new, empty GameObject, and the
                // result replaces the Type in moduleDic. Creation therefore happens at most once
                // per stored Type.
                moduleDic[name] = new UnityEngine.GameObject().AddComponent(moduleDic[name] as System.Type); 
            }
        }
        // Returns null when the stored value is still a Type (b false, never opened) or is a
        // component that is not a Popup. In the second case the created component stays stored.
        return moduleDic[name] as Popup;
    }

    //移除功能类型对应的功能模块Popup
    public void removeModule(string name)
    {
        // Acts only when a live Popup is stored, replacing it with its runtime type so the next
        // getModule creates a fresh component. For a Lua window, GetType() is LuaWindow, which
        // sends the next call back through the Lua branch using luaModuleDic. The old GameObject
        // is not destroyed or hidden here. Unknown names and values that are already Types are
        // ignored.
        if (moduleDic.ContainsKey(name) && moduleDic[name] is Popup)
            moduleDic[name] = moduleDic[name].GetType();
    }
    //获取打开界面的数量
    public int theTotelOpenNumber()
    {
        // Keys is a view over moduleDic, and the loop only reads values, so no entry changes
        // during enumeration.
        ICollection key = moduleDic.Keys;
        int total = 0;
        foreach (string k in key)
        {
            // Entries still holding a Type are skipped, so unopened windows never count. Example:
            // if pack and mail have been opened, only pack has isShow true, and everything else is
            // unopened, the total is 1.
            if (moduleDic[k] is Popup && (moduleDic[k] as Popup).isShow)
            {
                total++;
            }
        }
        key = null;
        return total;
    }
    
    /// <summary>
    /// Clears only the static reference. This object's dictionaries and any instances they hold are
    /// left as they are. The next getInstance builds a new ModuleConfig whose moduleDic starts
    /// again from Types and whose init registers every name with FunctionManager again.
    /// </summary>
    public void reset()
    {
        instance = null;
    }

    /// <summary>
    /// Builds the object on the first call or after reset. The constructor itself stores the new
    /// object in instance, so the assignment here sets the same reference a second time.
    /// </summary>
    public static ModuleConfig getInstance()
    {
        if(instance == null) instance = new ModuleConfig();

        return instance;
    }

    // 模块容器
    public class ModuleContainer : Dictionary<string, object>
    {
        /// <summary>
        /// type is optional and defaults to "NONE", which keeps the entry out of FunctionManager.
        /// </summary>
        public void AddF(string name, object obj, string type = "NONE")
        {
            // Uses indexer assignment rather than Add, so a repeated name overwrites the previous
            // value instead of throwing.
            this[name] = obj;
            // Ordinal string equality, so only the exact text "NONE" is skipped. Any other value,
            // including lowercase "none", is passed to FunctionManager.
            if (type != "NONE")
                FunctionManager.GetInstance().AddModule(name, type);
        }
    }
}
