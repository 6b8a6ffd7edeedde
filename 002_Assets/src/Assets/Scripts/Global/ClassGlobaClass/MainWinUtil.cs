/*
 * Keeps static bookkeeping for the game's UI windows and feature switches. The constructor fills
 * name lists that classify windows (first-level, no-close, main-icon popups,
 * translucent-background, mail-hiding) and creates the two tracking lists. It also measures the
 * screen to set the window scales and opens every configured function that has no tip text.
 * Callers register shown windows with AddPanel or AddIconPanel and release them through closeWin
 * or removeIcon; hasPanel and IsBusying read that state. Feature gating flows through
 * OpenFunction, IsOpenedFunction and the lazily loaded "moduleName" config, which IsCanJump uses
 * to accept or refuse jump links. Every list is static, so each construction appends all names
 * again and must happen before any tracking call.
 */
namespace AssemblyCSharp
{
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

    /// <summary>
    /// Holds only static state; the instance constructor exists to run the one-time setup below.
    /// </summary>
    public class MainWinUtil
    {
    	/// <summary>
    	/// Set only by openAllModule; while true, IsOpenedFunction reports every name as open
    	/// without checking functionOpenDic, and nothing in this class sets it back to false.
    	/// </summary>
    	private static bool isOpenAllFunction = false;
    	/// <summary>
    	/// Names of functions currently open; filled by OpenFunction and seeded in the constructor,
    	/// so a name can appear only once.
    	/// </summary>
    	private static HashSet<string> functionOpenDic = new HashSet<string>();
    	public const int NORMAL_READERQ = 3400; //默认
    	/// <summary>
    	/// removeIcon puts Popup.maxRenderQ back to this value once no tracked panel remains.
    	/// </summary>
    	public const int POPUP_READERQ = 3410;  //popup close按钮
    	public const int TOP_WIN_READERQ = 3590; //托管绝世图标，操作界面，系统提示窗口
    	public const int FLOAT_TIPS_READERQ = 3720; //获得物品三界的 （飘字）列子
    	public const int TOP_EFFECT_READERQ = 4000; //最顶层的panel
    	public const int RENDERQ_ADDNUMBER = 70;
    	
        public static float flashShowTime = 0.5f;//存放动画的展开的时间
        public static float flashHideTime = 0.75f;//存放动画的合拢时间
        public static float showWinTime = 0.3f; //存放特效移动到窗口时间窗口淡入的时间
        public static float newIconShowTime = 0.5f;//新弹出icon的播放特效的时间
        /// <summary>
        /// Checked only with Contains, so repeated names such as "CrazyAdventureWindow" and
        /// "ExchangePackageWindow" change no result.
        /// </summary>
        private static List<string> EXP_PANEL = new List<string>(); //一级窗口列表
        private static List<string> EXP_PANEL_NO_CLOSE = new List<string>();  //点击不会关闭当前窗口的窗口列表
        private static List<string> MAIN_ICON_PANEL = new List<string>();//点击主界面Icon会弹出的窗口
        private static List<string> ALPLA_BG_PANEL = new List<string>();//带半透明背景的窗口
        public static string windowName = "";    //打开窗口名
        public static string preWindowName = ""; //上一次窗口的名字
        public static string currentCloseingWindowName = ""; // 正在关闭的窗口名字
        public static string lastWinCloseName = "";//上一个被关闭的窗口
        public static int iconPanelCounts = 0; //存放显示Icon panel的个数
        /// <summary>
        /// Stays null until the constructor runs, so AddPanel, removeFirstPanelName, hasPanel and
        /// the count methods throw if called earlier.
        /// </summary>
        private static List<string> currentFirstPanelList ; //当前激活的一级窗口列表
        private static List<string> showPanelList ; //当前活跃的图标窗口列表
        /// <summary>
        /// Assigned in the constructor as the measured screen size plus 100 in each direction.
        /// </summary>
        public static float fullScreenWidth = 1f;
        public static float fullScreenHeight = 1f;
        public static bool isSystemTipOpen = false; //判断系统提示是否开启
        public static bool isFirstInit = true;
        public static bool isInServingActivityPeriod = false;
        public static bool isOpenMail = true;
        public static bool isOpenMallGift = false;
        public static bool isOpenChargeActivity = true;
        public static bool isOpenCharge = true;
        public static bool isOpenTrade = true;
        public static bool isOpenTreasure = true;
        public static bool isOpenRank = true;
        public static bool isOpenCodeGift = true;
		public static UnityEngine.Transform windowTrans;
		public static Dictionary<string, object> moduleConfig;
		private static List<string> writemailsList = new List<string>();  //当窗口打开的时候邮箱会被隐藏的窗口列表
        public static bool isWaitTalk = false;
        public static float startTime;
        /// <summary>
        /// Lua table used as a 1-based queue of ModuleParam entries; AddLoginWindow creates it on
        /// first use.
        /// </summary>
        public static LuaInterface.LuaTable openWindows = null;
        public static ModuleParam openMenuParams;
        public static float lastClickTime;
        
    	/// <summary>
    	/// Needs MainPanel's corner anchors, a UIRoot in the scene and the window UI object to
    	/// exist already, because it reads all of them directly.
    	/// </summary>
    	public MainWinUtil()
    	{
    		#region  EXP_PANEL

    		EXP_PANEL.Add("playerInfo");
    		EXP_PANEL.Add("ride");
    		EXP_PANEL.Add("RechargeGiftWindow");
    		EXP_PANEL.Add("artifact"); 	// 法宝
    		EXP_PANEL.Add("fashion");
    		EXP_PANEL.Add("skill"); 	// 弹出主动技能
    		EXP_PANEL.Add("skillActive");
    		EXP_PANEL.Add("skillPassive");// 弹出被动技能
    		EXP_PANEL.Add("pack"); 		// 背包
    		EXP_PANEL.Add("InstantShop");// 精品商城
    		EXP_PANEL.Add("equipintensify");// 强化
    		EXP_PANEL.Add("equipupgrade");//升级
    		EXP_PANEL.Add("EquipInlay");// 镶嵌
    		EXP_PANEL.Add("equipwash");// 洗练
    		EXP_PANEL.Add("EquipInherit");
    		EXP_PANEL.Add("ArenaPKWindow");
    		EXP_PANEL.Add("mail");
    		EXP_PANEL.Add("friend");
    		EXP_PANEL.Add("GameCopy"); 	// 副本
    		EXP_PANEL.Add("ArenaWindow"); // 竞技场
    		EXP_PANEL.Add("GameCopyFactionWindow");// 军团领地
            EXP_PANEL.Add("CopyGuardCityWindow");//副本
    		EXP_PANEL.Add("ListGameCopy"); 
    		EXP_PANEL.Add("TreasureGiveBoxOpen");
    
    		EXP_PANEL.Add("TempVipCardWindow"); //体验vip
    		EXP_PANEL.Add("ChargeWindow"); 
    		EXP_PANEL.Add("MonthCardWindow");
    		EXP_PANEL.Add("GoldInrestWindow");
    		EXP_PANEL.Add("BuyVipWindow");
    		EXP_PANEL.Add("auction");
    		EXP_PANEL.Add("customService");
    		EXP_PANEL.Add("achievement");
    		EXP_PANEL.Add("ranking");
    		EXP_PANEL.Add("Mall");
    		EXP_PANEL.Add("factionListWindow");
    		EXP_PANEL.Add("mount");
    		EXP_PANEL.Add("fuBenZhanYao");
    		EXP_PANEL.Add("wingWindow");
    		EXP_PANEL.Add("flyUpWindow");

    		EXP_PANEL.Add("CompoundWindow");
            EXP_PANEL.Add("WritheEggWindow");
    		EXP_PANEL.Add("MaterialCompoundWindow");
    		EXP_PANEL.Add("TicketCompoundWindow");
    		EXP_PANEL.Add("EqiupCompoundWindow");
    		EXP_PANEL.Add("ForeverEquipWindow");
    		EXP_PANEL.Add("ChangeLifeWindow");
    		EXP_PANEL.Add("EquipResolve");
    		EXP_PANEL.Add("Warehouse");       // 仙域灵宝仓库
    		EXP_PANEL.Add("VipGuoQiMsgWindow");// VIP过期提示界面
    		EXP_PANEL.Add("marriage");  	//结婚
            EXP_PANEL.Add("EquipToOrange");
    		EXP_PANEL.Add("Sworn"); //兄弟结义
    		
    		EXP_PANEL.Add("TalismanUpgrade");
    		EXP_PANEL.Add("TalismanSoul");
    		
    		EXP_PANEL.Add("PetGrowUp"); //宠物成长
    		
    		EXP_PANEL.Add("TaskWindow");
    		EXP_PANEL.Add("TaskDailyWindow");
    		EXP_PANEL.Add("TaskGuildWindow");
    		EXP_PANEL.Add("Lua_TaskBountyWindow");
    		EXP_PANEL.Add("TaskLoveWindow");
    		EXP_PANEL.Add("mapWorld");
    		EXP_PANEL.Add("ObtainTreasure");
    		EXP_PANEL.Add("WingRefinWindow"); // 羽毛界面
            EXP_PANEL.Add("TeamWindow");
            EXP_PANEL.Add("faction");  //军团界面
            EXP_PANEL.Add("FayinInlayWindow"); //法印升级界面
            EXP_PANEL.Add("FayinDecomposeWindow");
            EXP_PANEL.Add("FayinExchangeWindow");
            EXP_PANEL.Add("welfare");  //福利
            EXP_PANEL.Add("activity");
            EXP_PANEL.Add("FayinTreasureWindow");
            EXP_PANEL.Add("StrongWindow");
            EXP_PANEL.Add("ResourceWindow");

            EXP_PANEL.Add("EquipTreasureWindow");
            EXP_PANEL.Add("SettingWindow");  //设置
    		EXP_PANEL.Add("SuitWindow");

    		EXP_PANEL.Add("GoldPointWindow");  //点石成金
    		EXP_PANEL.Add("SpeciaEquipOverWindow");
    		EXP_PANEL.Add("VIPOverWindow");  //vip界面
    		EXP_PANEL.Add("YungouWindow");    //云购界面
    		EXP_PANEL.Add("CrazyAdventureWindow"); //疯狂大冒险界面
    		EXP_PANEL.Add("TeamTreasureWindow");
    		EXP_PANEL.Add("CrazyAdventureWindow");
    		EXP_PANEL.Add("opinionPanel");
            EXP_PANEL.Add("GuildRedPacketWindow");

    		EXP_PANEL.Add("OperationWind");
    		EXP_PANEL.Add("OperationCostPanel");
    		EXP_PANEL.Add("OperationFireworksPanel");
    		EXP_PANEL.Add("OperationHighPanel");
    		EXP_PANEL.Add("SmashEggWindow");
            EXP_PANEL.Add("FirstChargeWindow");

    		EXP_PANEL.Add("TreasureGodSoulView");  //天神背包
    		EXP_PANEL.Add("BeastWindow");
    		EXP_PANEL.Add("BeastStrongWindow");
       
    		EXP_PANEL.Add("RestrictedgiftWindow");  //限时活动礼包
    		EXP_PANEL.Add("OnLineBounsWindow");     //在线好礼
    		EXP_PANEL.Add("DaySignWindow");         //每日签到
    		EXP_PANEL.Add("GradeRewarWindow");      //等级奖励
    		EXP_PANEL.Add("ExchangePackageWindow");   //兑换礼包


    		EXP_PANEL.Add("ContinueRechargeWindow" );
    		EXP_PANEL.Add("GodSoulWindow");
    		EXP_PANEL.Add("GroupRechargeWindow");
    		EXP_PANEL.Add("SingleRechargeWindow");
    		EXP_PANEL.Add("TotalRechargeWindow");
    		EXP_PANEL.Add("goldLottoWindow");
    		EXP_PANEL.Add("PrayWindow");  //点卯
    		EXP_PANEL.Add("FayinTower");  //法印面板
    		EXP_PANEL.Add("TreasureBeastView");  //异兽背包
    		EXP_PANEL.Add("FunctionPreview");
    		EXP_PANEL.Add("skillInnate");
    		EXP_PANEL.Add("FlopWindow");
            EXP_PANEL.Add("CouPleMall");
            EXP_PANEL.Add("MraayRedPacktWindow");
            EXP_PANEL.Add("SpanObtanLSTreasureWindow");
            EXP_PANEL.Add("SpanMapWindow");
    		EXP_PANEL.Add("SpaninvadeWindow");

            EXP_PANEL.Add("CopyPeakednessTopInfoPanel");
            EXP_PANEL.Add("CopyGuardCityPanel");
    		EXP_PANEL.Add("JuHuaSuanWindow");
    		EXP_PANEL.Add("AllPeopleRedPacketWindow");
    		EXP_PANEL.Add("BigVipWindow");
    		EXP_PANEL.Add("SoulWindow");
    		EXP_PANEL.Add("SoulAutoEatMsgWindow");

    		EXP_PANEL.Add("ExtractEquipWindow");
    		EXP_PANEL.Add("PetInfomationsPanel");
    		EXP_PANEL.Add("PetGrowUpPanel");
    		EXP_PANEL.Add("MarrymainWindow");
    		EXP_PANEL.Add("TodayweddingWindow");
    		EXP_PANEL.Add("DragonPowerPanel");
    		EXP_PANEL.Add("RosefinchPowerPanel");
    		EXP_PANEL.Add("TigerPowerPanel");
    		EXP_PANEL.Add("TortoisePowerPanel");
    		EXP_PANEL.Add("QilinPowerPanel");
            EXP_PANEL.Add("ExchangePackageWindow");
			EXP_PANEL.Add("SkyStairWindow");

            #endregion

    
    		#region EXP_PANEL_NO_CLOSE
    		EXP_PANEL_NO_CLOSE.Add("HellWindow"); 	// 龙虎山随机副本
    		EXP_PANEL_NO_CLOSE.Add("HellTelvarelShiWindow"); //经石岭随机副本
    		EXP_PANEL_NO_CLOSE.Add("HellDaLuoWindow"); //大罗天随机
    		EXP_PANEL_NO_CLOSE.Add("HellYuLingWindow"); //育灵界随机
    		EXP_PANEL_NO_CLOSE.Add("HoliDayWindow");//找元宝
    		#endregion

    		#region MAIN_ICON_PANEL
    		// The name is added twice; Contains treats this the same as a single entry.
    		MAIN_ICON_PANEL.Add("npcTalk");    //NPC对话
    		MAIN_ICON_PANEL.Add("npcTalk");
    		MAIN_ICON_PANEL.Add("menuPopUpList");
    		MAIN_ICON_PANEL.Add("TreasureGiveFaYinView");
    		MAIN_ICON_PANEL.Add("TreasureGiveEquipView");
    		MAIN_ICON_PANEL.Add("AchievementPopup");
    		MAIN_ICON_PANEL.Add("introduceWindow");//系统介绍界面
    		MAIN_ICON_PANEL.Add("RewardCorWindow");//系统奖励界面
    		MAIN_ICON_PANEL.Add("myAlert");
    		MAIN_ICON_PANEL.Add("flaunt"); //吹嘘
    		MAIN_ICON_PANEL.Add("fashion_auto"); //随机时装全屏提示
    		
    		MAIN_ICON_PANEL.Add("IconTipAlert");
    		MAIN_ICON_PANEL.Add("ShopBuyWindow"); //购买
    		MAIN_ICON_PANEL.Add("NewBieEquip"); 
    		MAIN_ICON_PANEL.Add("NewBieTransfer"); 
    		MAIN_ICON_PANEL.Add("NewBieSkill");    // 技能引导弹出
    		MAIN_ICON_PANEL.Add("NewBieFuben");    // 副本引导弹出
    		MAIN_ICON_PANEL.Add("fubenFail");
    		MAIN_ICON_PANEL.Add("FactionFightingCountDownWindow");  //军团领地倒记时
    		MAIN_ICON_PANEL.Add("AreaResult");
    		MAIN_ICON_PANEL.Add("AreaKo");
    		MAIN_ICON_PANEL.Add("AreaReadyGo"); //竞技场动画
            MAIN_ICON_PANEL.Add("FightModeWindow");
    		MAIN_ICON_PANEL.Add("FunctionPreview"); //功能预告
    		MAIN_ICON_PANEL.Add("FunctionQuilkWindow");  //快捷功能
    		MAIN_ICON_PANEL.Add("QuickBuyWindow");   //快捷购买
    		MAIN_ICON_PANEL.Add("taskStartWindow");   //开始
    		MAIN_ICON_PANEL.Add("TaskQuickFinishWindow");  //快捷
    		MAIN_ICON_PANEL.Add("costAlert");   //消耗不足框
    		#endregion

    		#region ALPLA_BG_PANEL
    		
    		ALPLA_BG_PANEL.Add("factionShop");
    		ALPLA_BG_PANEL.Add("AchievementPopup");
    		ALPLA_BG_PANEL.Add("writeMail");
    		ALPLA_BG_PANEL.Add("menuPopUpList");
    		ALPLA_BG_PANEL.Add("NewBieEquip");
    		ALPLA_BG_PANEL.Add("NewBieSkill");
    		ALPLA_BG_PANEL.Add("NewBieFuben");
    		ALPLA_BG_PANEL.Add("area");
    		ALPLA_BG_PANEL.Add("AreaReadyGo");
    		ALPLA_BG_PANEL.Add("AreaKo");
    		ALPLA_BG_PANEL.Add("shuShan");
    		ALPLA_BG_PANEL.Add("fuBenFailWindow");
    		ALPLA_BG_PANEL.Add("factionShop");
    		ALPLA_BG_PANEL.Add("myAlert");
    		ALPLA_BG_PANEL.Add("FunctionQuilkWindow");//快捷窗口
    		#endregion
    		
    		#region writemailsList
    		writemailsList.Add("mail");
	        writemailsList.Add("writeMail");
	        writemailsList.Add("friendPopUp");
	        writemailsList.Add("packView");
	        writemailsList.Add("numberInput");
	        writemailsList.Add("numberWheel");
    		#endregion

    		// Created here, not at declaration, so every tracking method depends on this
    		// constructor having run.
    		currentFirstPanelList = new List<String>();
    		showPanelList = new List<String>();
    		// Width is the horizontal distance between the top-left and top-right anchors, taken
    		// as an absolute value so anchor order does not matter.
    		GlobalVar.fullScreenWidth = DataUtils.absFloat(MainPanel.topLeft.transform.localPosition.x - MainPanel.topRight.transform.localPosition.x);
    		// Height comes from the top-left and bottom-left anchors in the same way.
    		GlobalVar.fullScreenHeight = DataUtils.absFloat(MainPanel.topLeft.transform.localPosition.y - MainPanel.bottomLeft.transform.localPosition.y);
    		// Normal windows are laid out at 1063x570 and get the side and top margins subtracted;
    		// full-screen windows use 1136x640 with no margins.
    		GlobalVar.winScale = calWinScale(1063, 570, false, GlobalVar.fullScreenWidth, GlobalVar.fullScreenHeight);
    		GlobalVar.fullScreenWinScale = calWinScale(1136, 640, true, GlobalVar.fullScreenWidth, GlobalVar.fullScreenHeight);
    		initNGUIScreen();
    		windowTrans = DataUtils.getWindowUIGo.transform;
    		MainWinUtil.fullScreenWidth = GlobalVar.fullScreenWidth + 100;
    		MainWinUtil.fullScreenHeight = GlobalVar.fullScreenHeight + 100;
			// Any function whose "key.1" tip string comes back empty is opened at once; functions
			// with tip text stay closed until OpenFunction is called for them.
			foreach (string key in MainWinUtil.GetModuleConfig().Keys)
			{
				if (JsonUtil.getString(MainWinUtil.moduleConfig, key + ".1") == "")
					MainWinUtil.OpenFunction(key, true);
			}
    	}
    	
        /// <summary>
        /// Space kept free around non-full-screen windows; calWinScale subtracts it from the screen
        /// size.
        /// </summary>
        private static int widthGap = 100;
        private static int heightGap = 86;
    	/// <summary>
    	/// 获取每一个窗口 的Scale
    	/// </summary>
    	/// <param name="winW"></param>
    	/// <param name="winH"></param>
    	/// <param name="isFullScreen"></param>
    	/// <param name="screenW"></param>
    	/// <param name="screenH"></param>
    	/// <returns></returns>
    	public static float calWinScale(int winW,int winH,bool isFullScreen,float screenW,float screenH)
    	{
    		float maxW = screenW - (isFullScreen ? 0 : widthGap);  //窗口的默认宽度窗口
    		float maxH = screenH - (isFullScreen ? 0 : heightGap);//窗口的默认高度
    		
    		// First assumes height is the limiting side and scales the window to fill maxH.
    		var scaleH = maxH / winH ;//计算高度的比率
    		var bpmH = scaleH*winW;    //窗口在高度的比率下的宽度
    		
    		var bpmWH = maxH;   //获取正确的窗口高度
    		
    		//如果比率下宽度大于默认的最大宽度
    		if(bpmH > maxW){
    			var scale = maxW/bpmH; //计算宽度比例
    			bpmH = maxW;    // 获取正确的窗口宽度
    			bpmWH = bpmWH * scale;  // 按宽度比例缩小高度
    		}
    		
    		//缩放比
    		var mm = bpmWH/winH;
    		
    		return mm; // winScale
    	}
    
    	/// <summary>
    	/// 获取NGUI 1024的尺寸
    	/// </summary>
    	private void initNGUIScreen()
    	{
    		// Throws if no UIRoot exists, since the result is used without a null check.
    		UIRoot root = UnityEngine.Object.FindObjectOfType<UIRoot>();
    		float ratio = root.activeHeight / (float)Screen.height;
    		int height = Mathf.CeilToInt(Screen.height * ratio);
    		int width = Mathf.CeilToInt(Screen.width * ratio);
    		GlobalVar.nguiScreenWidth =width + 4;
    		GlobalVar.nguiScreenHeight = height + 4;
    	}
    	
    	/// <summary>
    	/// 获取打开了阴影的panel
    	/// </summary>
    	/// <param name="panelName"></param>
    	/// <returns></returns>
    	public static bool isContainAlplaBgPanel(string panelName)
    	{
    		// Membership only; each name is compared exactly, including case.
    		return ALPLA_BG_PANEL.Contains(panelName);
    	}
    	
    	/// <summary>
    	/// 获取需要放到下层的Icon
    	/// </summary>
    	/// <param name="panelName"></param>
    	/// <returns></returns>
    	public static bool isContainIconPanel(string panelName)
    	{
    		return MAIN_ICON_PANEL.Contains(panelName);
    	}
    	
    	/// <summary>
    	/// 移除一个CurrentIcon
    	/// </summary>
    	/// <param name="panelName"></param>
    	public static void removeIcon(string panelName)
    	{
    		removeIconPanel(panelName);
    		if(!hasPanel())
    		{
    			AppFacade.getInstance().SendNotification("hideAllMainPanel",1);
    			Popup.maxRenderQ = POPUP_READERQ;
    		}
    	}
    	
    	/// <summary>
    	/// 移除一个Icon
    	/// </summary>
    	/// <param name="panelName"></param>
    	public static void removeIconPanel(string panelName)
    	{
    		// AddIconPanel never stores a name twice, so a single Remove clears it fully.
    		if(!(showPanelList.IndexOf(panelName) < 0))
    		{
    			showPanelList.Remove(panelName);
    		}
    	}
    	
    	/// <summary>
    	/// 增加一个Icon
    	/// </summary>
    	/// <param name="panelName"></param>
    	public static void AddIconPanel(string panelName)
    	{
    		if(showPanelList.IndexOf(panelName) < 0)
    		{
    			showPanelList.Add(panelName);
    		}
    	}
    	
    	
    
    	/// <summary>
    	/// 把唯一一级窗口给删掉
    	/// </summary>
    	/// <param name="panelName"></param>
    	public static void removeFirstPanelName(string panelName)
    	{
			if(!(currentFirstPanelList.IndexOf(panelName) < 0))
			{
				currentFirstPanelList.Remove(panelName);
			}
    	}
    	
    	/// <summary>
    	/// 增加唯一的一级窗口名字
    	/// </summary>
    	/// <param name="panelName"></param>
    	public static void AddPanel(string panelName)
    	{
    		if(currentFirstPanelList.IndexOf(panelName) < 0)
    		{
    			currentFirstPanelList.Add(panelName);
    		}
    	}
    	
    	/// <summary>
    	/// 检查是否是打开了窗口
    	/// </summary>
    	/// <returns></returns>
    	public static bool hasPanel()
    	{
    		return currentFirstPanelList.Count > 0 || showPanelList.Count > 0;
    	}
    	
    	/// <summary>
    	/// 检查是否有一级界面
    	/// </summary>
    	/// <returns></returns>
    	public static bool HasPanelExp()
    	{
    		return currentFirstPanelList.Count > 0;
    	}
    	
    	/// <summary>
    	/// 检查所有界面
    	/// </summary>
    	/// <returns></returns>
    	public static bool IsBusying()
    	{
    		bool chatWin = false;
    		if(ChatManager.GetInstance().ChatUI!=null)
    			chatWin = ChatManager.GetInstance().ChatUI.gameObject.activeSelf;
    		return hasPanel() 
    			|| chatWin
    				|| NewBieManager.GetInstance().isGuiding 
    					|| FunctionManager.GetInstance().playingOpenEffectType == 2 
    						|| NpcTalkPopup.instance != null
    			|| LoadingScreen.isShow;
    	}
    	
    	/// <summary>
    	/// 检查是否是一级窗口
    	/// </summary>
    	/// <param name="panelName"></param>
    	/// <returns></returns>
    	public static bool isContainExpPanel(string panelName)
    	{
    		return EXP_PANEL.Contains(panelName);
    	}
    	
    	/// <summary>
    	/// 检查Panel是否是点击不关闭的窗口
    	/// </summary>
    	/// <param name="panelName"></param>
    	/// <returns></returns>
    	public static bool isContainExpNoClosePanel(string panelName)
    	{
    		return EXP_PANEL_NO_CLOSE.Contains(panelName);
    	}
    	
    	/// <summary>
    	/// 关闭窗口
    	/// </summary>
    	/// <param name="panelName"></param>
    	public static void closeWin(string panelName)
    	{
    		bool isInExp = isContainExpPanel(panelName);
    		bool isInExpNoClose = isContainExpNoClosePanel(panelName);
    		if(isInExp || isInExpNoClose)
    		{
    			removeFirstPanelName(panelName);
    			lastWinCloseName = panelName;
    		}
    	}
    	
    	/// <summary>
    	/// 获取窗口的Icon
    	/// </summary>
    	/// <param name="gameObject"></param>
    	/// <param name="iconName"></param>
    	/// <param name="normal"></param>
    	/// <param name="click"></param>
    	/// <param name="disable"></param>
    	/// <param name="width"></param>
    	/// <param name="height"></param>
    	/// <param name="x"></param>
    	/// <param name="y"></param>
    	/// <returns></returns>
    	public static CustomButton getIcon(GameObject gameObject,string iconName,string normal,string click="",string disable="",int  width=50,int height=50,int x=0,int y=0)
    	{
    		if(normal!="")
    		normal=UrlManager.GetImagesPath("mainIcon/"+normal);
    		if(click!="")
    		click=UrlManager.GetImagesPath("mainIcon/"+click);
    		if(disable!="")
    		disable=UrlManager.GetImagesPath("mainIcon/"+disable);
    		var customBtn=createCustomButton(gameObject,iconName,normal,click,disable,x,y,width,height);
    		return customBtn;
    	}
    	
    	/// <summary>
    	/// 创建一个按钮
    	/// </summary>
    	/// <param name="p"></param>
    	/// <param name="btnName"></param>
    	/// <param name="normalPath"></param>
    	/// <param name="clickPath"></param>
    	/// <param name="disablePath"></param>
    	/// <param name="x"></param>
    	/// <param name="y"></param>
    	/// <param name="width"></param>
    	/// <param name="height"></param>
    	/// <returns></returns>
    	public static CustomButton createCustomButton(GameObject p,string btnName,string normalPath,string clickPath="",string disablePath="",int x=0,int y=0,int width=50,int height=40)
    	{
    		GameObject go = new GameObject();
    		CustomButton cb = go.AddComponent<CustomButton>();
    		cb.setSize(width, height);
    		cb.setSpriteName(normalPath,clickPath,disablePath);
    		cb.setLocation(x,y,0);
    		go.layer = p.layer;
    		go.transform.parent = p.transform;
    		cb.name = btnName;
    		return cb;
    	}
    	
    	
    	/// <summary>
    	///  获取一个InlayButton
    	/// </summary>
    	/// <param name="gameObject"></param>
    	/// <param name="iconName"></param>
    	/// <param name="normal"></param>
    	/// <param name="click"></param>
    	/// <param name="disable"></param>
    	/// <param name="width"></param>
    	/// <param name="height"></param>
    	/// <param name="x"></param>
    	/// <param name="y"></param>
    	/// <param name="isScale"></param>
    	/// <returns></returns>
    	public static CustomInlayButton getInlayIcon(GameObject gameObject,string iconName,string normal,string click="",string disable="", int  width=50,int height=40,int x=0,int y=0, bool isScale=true)
    	{
    		CustomInlayButton customBtn=UICreate.createCustomInlayButton(gameObject,iconName,normal,click,disable,x,y,null,"MyUISettings",false);
    		customBtn.setSize(width, height);
    		return customBtn;
    	}
    
    	/// <summary>
    	/// 获取mainPanel下一个Panel的Depth
    	/// </summary>
    	/// <returns></returns>
    	public static int mainUIDepth = 0;
    	/// <summary>
    	/// On first call, starts from the main UI panel's depth, then adds one on every call so
    	/// each new panel sits above the previous one. Example: main depth 5 gives 6, then 7, and
    	/// so on.
    	/// </summary>
    	public static int getMainPanelNextDepth()
    	{
    		if(mainUIDepth == 0)
    		{
    			mainUIDepth = DataUtils.getMainUIGo.GetComponent<UIPanel>().depth;
    		}
    		mainUIDepth ++;
    		return mainUIDepth;
    	}
    	
    	/// <summary>
    	/// 获取go的 对windos内存的偏移值
    	/// </summary>
    	/// <param name="go"></param>
    	/// <returns></returns>
    	public static MyVector getGoPosInWindow(GameObject go)
    	{
    		if(go==null)
    		{
    			return new MyVector(new Vector3(0,0,0));
    		}
    		else
    		{
    			Transform parent=go.transform.parent;
    			Vector3 lastPos=go.transform.localPosition;
    			go.transform.parent=windowTrans;
    			MyVector pos=new MyVector(go.gameObject.transform.localPosition);
    			go.transform.parent=parent;
    			go.transform.localPosition=lastPos;
    			return pos;
    		}
    	}
    	
    	/// <summary>
    	/// 检查专场是否加在新的资源
    	/// </summary>
    	/// <param name="exit"></param>
    	/// <returns></returns>
    	public static bool isNeedToLoadNewResources(ExitEffect exit)
    	{
    		return false;
    	}
    
    	
    	/// <summary>检查用户体是否可以被选中</summary>
    	public static bool canSelected(ThingData body)
    	{
    		if(FuBenUtil.isFuben()&&body.kind==AnKind.USER&&(!FuBenUtil.isZhenMoFuben(0))) return false;
    		
    		if(30001 == PlayerData.getInstance().data.sceneId)
    		{
    			if(body is UsData)
    			{
    				UsData user = body as UsData;
    				
    				// Assumes both title lists hold an entry at PART_TITLE; indexing a missing one
    				// throws.
    				TitleVo titleVo = user.titleList[ToolUtil.PART_TITLE];
    				if( titleVo.id == 1000060 && PlayerData.getInstance().data.titleList[ToolUtil.PART_TITLE].id == 1000060 )
    					return false;
    				
    				if( titleVo.id == 1000059 && PlayerData.getInstance().data.titleList[ToolUtil.PART_TITLE].id == 1000059 )
    					return false;
    			}
    			
    		}
    
    		// && binds tighter than ||, so the srcCid test excludes a body of any kind, not only a
    		// BiaoChe.
    		if(body.kind==AnKind.BiaoChe && (body.roleId==DeliveryData.myCar || body.roleId == FECarData.FECar) || body.srcCid=="506000016") return false;
    
    		switch(PlayerData.getInstance().data.sceneId)
    		{
    		case 30201:
    		case 30301:
    			// Applies to both scenes 30201 and 30301; non-user bodies reach isSameFaction as
    			// null because of the as cast.
    			if(HegemontUtil.isSameFaction(body as UsData)) return false;  break;
    		case 40001:
    			if(body.kind == AnKind.USER) return false; break;
    		case 40004:
    			break;
    		}
    
    	    return true;
    	}
    	
    	/// <summary>
    	/// 打开所有模块
    	/// </summary>
        public static void openAllModule()
        {
            isOpenAllFunction = true;
            isSystemTipOpen = true;
            isFirstInit = true;
        }
    
    	/// <summary>
    	/// Logs milliseconds since startTime with a localized label. Example: startTime 10.0 and
    	/// realtimeSinceStartup 10.25 logs 250.
    	/// </summary>
    	public static void showMuduleTime(GameObject go = null)
    	{
    		NGUIDebug.Log((go != null ? go.name : "") + LanUtil.getValue(110476) + (Time.realtimeSinceStartup - startTime)*1000);
    	}
    
    	
    	/// <summary>
    	/// Takes links of the form "Name_param". Only the part after the first underscore is used
    	/// as parameter, so "a_b_c" gives "b". A leading underscore leaves parameter empty and
    	/// makes the name empty, which falls to the default case. Numeric parameters go through
    	/// int.Parse, which throws on non-numeric text.
    	/// </summary>
    	public static bool IsCanJump(string url)
    	{
    		bool isBool = false;
    		//Mall_1 
    		//Mall_Chosae1
    		string parameter = "";
    		if(url.IndexOf("_") > 0)
    		{
    			parameter = url.Split('_')[1];
    		}
    		url = url.Split('_')[0];
    		switch(url)
    		{
    			case "Mall":
    			if(!string.IsNullOrEmpty(parameter))
    					MallWindow.selectIndex = parameter;
    				isBool = true;
    			break;
    			case "FactionFightingWindow":
    				isBool = PlayerData.getInstance().data.lvl >= 25;
    			break;
    			case "fuBenList":
    				// The parameter, not "fuBenList", is checked as the function name, and the
    				// selected id is stored only when that check passes.
    				isBool = IsOpenedFunction(parameter, true);
    				if(!string.IsNullOrEmpty(parameter) && isBool)
    					FuBenListWindow.SelectFuBenId = int.Parse(parameter);
    				break;
    			case "MagicTower":
    				isBool = true;
    				if(!string.IsNullOrEmpty(parameter))
    					MagicLeftPanel.spriteSelect = (int.Parse(parameter) % 100) / 10 -1;
    				break;
    			case "activity":
    			// Without a parameter this case leaves isBool false; the "friend" case behaves the
    			// same way.
    			if(!string.IsNullOrEmpty(parameter))
    				{
    					isBool = ActivityUtil.canJumpToActivityWindow(int.Parse(parameter));
    					ActivityWindow.activityId = int.Parse(parameter);
    				}
    			break;
    			case "accrualRechareWindow":
    				isBool = AccrualRechargeUtil.data != null;
    				break;
			
    			case "SacrificeWindow":
    				isBool = IsOpenedFunction("SacrificeWindow", true);
    				if(!string.IsNullOrEmpty(parameter) && isBool)
    				{
    					SacrificeUtil.ballTypeWhenOpen = parameter;
    				}
    				break;
    			case "friend":
    			if(!string.IsNullOrEmpty(parameter))
    				{
    					isBool = IsOpenedFunction("friend", true);
    					FriendWindow.friendIndex = int.Parse(parameter);
    				}
    				break;
    			case "Treasure":
    				// When treasure is switched off, the alert shows here, and the function check
    				// is skipped by && so only one message appears.
    				if(!isOpenTreasure) OperateAlert.getInstance().show(LanUtil.getValue(110494));
    				isBool = isOpenTreasure && MainWinUtil.IsOpenedFunction("Treasure", true);
    			break;
    			default:
    				// Any other name is treated as a function name and shows its tip when closed.
    				isBool = IsOpenedFunction(url, true);
    				break;
    		}
    		return isBool;
    	}
    	
     
    	/// <summary>
    	/// Adding an open name or removing a closed one changes nothing, because the HashSet
    	/// ignores both.
    	/// </summary>
    	public static void OpenFunction(string funName, bool isOpen = true)
    	{
    		if(isOpen)
    		{
    			functionOpenDic.Add(funName);
    		}
    		else
    			functionOpenDic.Remove(funName);
    	}
    	
    	/// <summary>
    	/// Check order: "PetGrowUp" and "cutePet" are always open, then the open-all flag, then the
    	/// set. The tip shows only when isTip is true and the function is closed.
    	/// </summary>
    	public static bool IsOpenedFunction(string funName, bool isTip = false)
    	{
             if (funName == "PetGrowUp" || funName == "cutePet")
            {
                return true;
            }
    		if(isOpenAllFunction)
    			return true;
    		bool isOpen = functionOpenDic.Contains(funName);
    		if(isTip && !isOpen)
    		{
    			ShowFuntionTips(funName);
    		}
    		return isOpen;
    	}
    	
    	
    	
    	/// <summary>
    	/// The tip text comes from the config key funName + ".1"; nothing is shown when it is null
    	/// or empty.
    	/// </summary>
    	public static void ShowFuntionTips(string funName)
    	{
    		var config = GetModuleConfig();
    		string tipStr = JsonUtil.getString(config, funName + ".1");
    		if(!string.IsNullOrEmpty(tipStr))
    			OperateAlert.getInstance().show(tipStr); 	
    	}
    	
    
    	/// <summary>
    	/// 获取模块的配置的内容
    	/// </summary>
    	/// <returns></returns>
    	public static Dictionary<string, object> GetModuleConfig()
    	{
    		if(moduleConfig == null)
    		{
    			moduleConfig = ConfigManager.getInstance().getMiniJson ("moduleName") as Dictionary <string ,object >;
    		}
    		return moduleConfig;
    	}
    
    	
    	
    	/// <summary>
    	/// 检查鼠标是否在transform的子控件范围内
    	/// </summary>
    	/// <param name="transform"></param>
    	/// <returns></returns>
    	public static bool IsInWindow(Transform transform)
    	{
    		if(UICamera.mainCamera == null)
    			return false;
    		
    		for(int i = 0 ,j = transform.childCount; i < j; ++i)
    		{
    			Ray aRay = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
    			if(NGUIMath.CalculateAbsoluteWidgetBounds(transform.GetChild(i)).IntersectRay(aRay))
    				return true;
    		}
    
    		return false;
    	}
    
    	/// <summary>
    	/// 获取按钮切换后显示的具体内容
    	/// </summary>
    	/// <param name="currType"></param>
    	/// <param name="name"></param>
    	public static void SetButtonListType(int currType, string name)
    	{
    		switch(currType)
    		{
				case 18:
				SettingWindow settingWinScript = ModuleConfig.getInstance().getModule("SettingWindow", true) as SettingWindow;
				if(settingWinScript != null)
				{
					settingWinScript.GetComponent<SettingWindow>().setSetTingType(name);
				}
				break;
				case 9://mall 按钮列表
				MallWindow mallWinScript = ModuleConfig.getInstance().getModule ("Mall", true) as MallWindow;
				if(mallWinScript != null)
				{
					mallWinScript.GetComponent<MallWindow>().setMallType(name);
				}
				break;
				case 10: //factionShop 按钮列表
				FactionShopWindow shopWinScript = ModuleConfig.getInstance().getModule("factionShop", true) as FactionShopWindow;
				if(shopWinScript != null)
				{
					shopWinScript.GetComponent<FactionShopWindow>().setFactionShopType(name);
				}
				break;
				case 1://fubenList 按钮列表
				FuBenListWindow fuBenWinScript = ModuleConfig.getInstance().getModule ("fuBenList", true) as FuBenListWindow;
				if(fuBenWinScript != null)
				{
					fuBenWinScript.GetComponent<FuBenListWindow>().setType(name);
				}
				break;
				case 2://TaskDailyWindow 按钮列表
					TaskDailyWindow taskDailyScript = ModuleConfig.getInstance().getModule("TaskDailyWindow", true) as TaskDailyWindow;
					if(taskDailyScript != null)
					{
						taskDailyScript.GetComponent<TaskDailyWindow>().setType(name);
					}
					break;
				case 0:
					FactionSiegeStoreWindow fwSiegeScript = ModuleConfig.getInstance().getModule("factionsiegestore", true) as FactionSiegeStoreWindow;
					if(fwSiegeScript != null)
					{
						fwSiegeScript.GetComponent<FactionSiegeStoreWindow>().setShopType(name);
					}
					break;
				case 20:
					AuctionWindow auctionScript = ModuleConfig.getInstance().getModule("auction", true) as AuctionWindow;
					if (auctionScript != null)
					{
						auctionScript.GetComponent<AuctionWindow>().setAuctionPanelType(name);
					}
					break;
				case 19:
    			default:
    				break;
    		}
    	}
    	//增加登陆弹窗 name为窗口名 其余为该窗口所需的参数
    	public static void AddLoginWindow(string type,int index = 0,int action = 0, MyVector mv = null, object openData = null)
    	{
    		if(openWindows == null)
    		{
    			openWindows = LuaManager.instance.createLuaTable();
    		}
    		for(int i = 1;i <= openWindows.Count;i++)
    		{
    			var tardis = openWindows[i] as ModuleParam;
    			if(tardis.type == type && tardis.openData == openData)
    				return;
    		}
    		var obj = new ModuleParam(type,index,action,mv,openData);
    		// Appends at Count+1 to keep the table's 1-based sequence unbroken, which the loop
    		// above relies on.
    		openWindows[openWindows.Count+1] = obj;
    		AppFacade.getInstance().SendNotification("loginOpenWindow");
    	}
    
    	/// <summary>
    	/// 获取运营活动按钮
    	/// </summary>
    	/// <param name="currType"></param>
    	/// <param name="name"></param>
    	public static void SetActvityButtonListType(int currType, string name)
    	{
    		switch(currType)
    		{
    			case 0://mall 按钮列表
    				MallWindow mallWinScript = ModuleConfig.getInstance().getModule ("Mall", true) as MallWindow;
    				if(mallWinScript != null)
    				{
    					mallWinScript.GetComponent<MallWindow>().setMallType(name);
    				}
    			break;
    			default:
    				break;
    		}
    	}
    	
    	
    	/// <summary>
    	/// Appends without checking for duplicates, like the other add methods below; lookups use
    	/// Contains, so repeats are harmless.
    	/// </summary>
    	public static void addExpPanel(string name)
    	{
    		EXP_PANEL.Add(name);
    	}
    	
    	public static void addExpPanelNoClose(string name)
    	{
    		EXP_PANEL_NO_CLOSE.Add(name);
    	}
    	
    	public static void addMainIconPanel(string name)
    	{
    		MAIN_ICON_PANEL.Add(name);
    	}
    	
    	public static void addAlplaBgPanel(string name)
    	{
    		ALPLA_BG_PANEL.Add(name);
    	}
    	
    	public static void addWritemailsList(string name)
    	{
    		writemailsList.Add(name);
    	}
    
    	/// <summary>
    	/// Throws if the constructor has not run, since the list is created there.
    	/// </summary>
    	public static int currentFirstPanelListCount()
    	{
    		return currentFirstPanelList.Count;
    	}
    
    	public static int showPanelListCount()
    	{
    		return showPanelList.Count;
    	}
    }
}
