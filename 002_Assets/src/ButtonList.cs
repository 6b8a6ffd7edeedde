/*
 * Builds one horizontal row of tab buttons for a group of windows and routes tab clicks. A click
 * either switches a sub-page inside a module that is already open or asks for another window to be
 * opened. On Start it rebuilds the static dicList: one label-to-window-id dictionary per group,
 * whose list index equals its ListType value. It then lays out buttons for the group chosen
 * earlier through setType. Window ids double as button names, so setSelected, OnClick and GetTab
 * all match on them, while two static tables map window ids to unlock function ids and to
 * red-point ids. setType must run before Start, because createChildren indexes dicList with
 * currType, which starts at -1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class ButtonList : MonoBehaviour {
    public enum ListType {
        FACTIONSIEGESTORE = 0,
        FUBEN = 1,
        DAILY_TASK = 2,
        PACK = 3,
        EQUIP = 4,
        SHOP = 5,
        PLAYER = 6,
        SOCIALIZE = 7,
        MAP = 8,
        MALL = 9,
        FACTIONSHOP = 10,
        DIVINE = 11,
        RANKING = 12,
        PETANDMOUNT = 13,
        TALISMAN = 14,
        SKILL = 15,
        TASK = 16,
        COMPOUND = 17,
        SETTING = 18,
        VIP = 19,
        AUCTION = 20,
        FAYIN = 21, 
        STRONG = 22,
        GoldPoint = 23,
        INVESTPROJECT = 24,
        BEAST = 25,
        WELFARE = 26,
        TREASURE = 27,
        RECHARGEACTIVIT = 28,
        COUPLEMALL = 29,
        SPAN=30,
    }
    public static int ButtonListWidth = 63;
    /// <summary>
    /// Rebuilt by every Start. Entry N holds the tabs of group N, keyed by display label with the
    /// window id as value, and isContain searches all groups through it.
    /// </summary>
    public static List<Dictionary<string, string>> dicList;
    /// <summary>
    /// Style name a caller can pass to setType in place of the default ButtonSwitch. The stored
    /// style is applied only to buttons built afterwards in createChildren.
    /// </summary>
    public const string ButtonYellow = "ButtonSwitchActivity";
    /// <summary>
    /// Index into dicList of the group shown. It stays -1 until setType is called, and
    /// createChildren throws if it is still -1.
    /// </summary>
    private int currType = -1;
    /// <summary>
    /// Window id of the highlighted tab. setSelected compares each button's name against it, and
    /// OnClick ignores clicks on this tab.
    /// </summary>
    private string windowName = "";
    /// <summary>
    /// Holds the window id that was current before the last click that sent an open request.
    /// </summary>
    private string preWindowName = "";
    private string styleName = "ButtonSwitch";
    protected GameObject content;
    public ArrayList pageArr;
    /// <summary>
    /// Default local position that createChildren applies when setLocation was not called first.
    /// </summary>
    private float px = 230;
    private float py = 23;
    /// <summary>
    /// Working field while Start builds the groups; after Start it refers to the last group
    /// appended, index 37.
    /// </summary>
    public Dictionary<string, string> dictionary;
    /// <summary>
    /// Static and filled once for all instances. It maps a window id to the function id whose
    /// unlock state locks the tab in createChildren and blocks it in OnClick.
    /// </summary>
    private static Dictionary<string, string> functionList;
    /// <summary>
    /// Static and filled once. It maps a window id to the red-point id that createChildren attaches
    /// to that tab's button.
    /// </summary>
    private static Dictionary<string, string> redPointList;
    /// <summary>
    /// Points to the most recently constructed list, so when several lists exist only the last one
    /// is reachable here.
    /// </summary>
    public static ButtonList instance;
    /// <summary>
    /// Called at the end of createChildren and then cleared, so it fires at most once per
    /// assignment.
    /// </summary>
    public VoidCallback onCreateCompletely;

    /// <summary>
    /// Assigning instance here sets it as soon as the component object exists, before Start has
    /// built any buttons.
    /// </summary>
    public ButtonList() {
        instance = this;
    }
    /// <summary>
    /// Rebuilds every group, fills the static lookup tables if needed, then creates the buttons for
    /// currType. This order is required because createChildren reads dicList, functionList and
    /// redPointList.
    /// </summary>
    void Start(){
        this.gameObject.name = "ButtonList";

        
        // 初始化容器
        dicList = new List<Dictionary<string, string>>();
        // Each block below creates one dictionary and appends it, so the append order fixes the
        // index: the first block is group 0 (FACTIONSIEGESTORE) and the blocks run up to SPAN at
        // 30. Keys are display labels, so Add throws if two labels in one group resolve to the
        // same text.
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(110200), FactionSiegeStoreWindow.FactionSiegeConfig.GIFT_SHOP);
        dictionary.Add(LanUtil.getValue(110201), FactionSiegeStoreWindow.FactionSiegeConfig.GOLD);
        dictionary.Add(LanUtil.getValue(110202), FactionSiegeStoreWindow.FactionSiegeConfig.CHATELAIN);
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(110203), FubenConfig.Single);
        dictionary.Add(LanUtil.getValue(110204), FubenConfig.Double);
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(110205), "101");
        dictionary.Add(LanUtil.getValue(110206), "102");
        dictionary.Add(LanUtil.getValue(110207), "103");
        dictionary.Add(LanUtil.getValue(110208), "104");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue("105101"), "pack");
        dictionary.Add(LanUtil.getValue("105156"), "InstantShop");
        dictionary.Add(LanUtil.getValue("105201"), "Warehouse");
        dictionary.Add(LanUtil.getValue("分解"), "EquipResolve");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
		dictionary.Add(LanUtil.getValue(121000), "WingRefinWindow");
		dictionary.Add(LanUtil.getValue("121015"), "equipintensify");
		dictionary.Add(LanUtil.getValue("121018"), "EquipInlay");
		dictionary.Add(LanUtil.getValue("装备精粹"), "ExtractEquipWindow");
		dictionary.Add(LanUtil.getValue("121016"), "equipwash");
        dictionary.Add(LanUtil.getValue("套裝"), "SuitWindow");
        dictionary.Add(LanUtil.getValue("升阶"), "equipupgrade");
        dictionary.Add(LanUtil.getValue("橙装"), "EquipToOrange");
        dictionary.Add(LanUtil.getValue("传承"), "EquipInherit");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(106709), ShopConfig.BUYBACK);
        dictionary.Add(LanUtil.getValue(106700), ShopConfig.DRUG);
        dictionary.Add(LanUtil.getValue(106770), ShopConfig.EQUIP);
        dictionary.Add(LanUtil.getValue(106706), ShopConfig.EXPLOIT);
        dictionary.Add(LanUtil.getValue(110209), ShopConfig.REPUTATION);
        // This label is used literally instead of being looked up through LanUtil.
        dictionary.Add("积 分", ShopConfig.POINTS);
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
		dictionary.Add(LanUtil.getValue(121014), "playerInfo");
		dictionary.Add(LanUtil.getValue(211000), "fashion");
		dictionary.Add(LanUtil.getValue(121001), "ride");
		dictionary.Add(LanUtil.getValue(121002), "artifact");
		dictionary.Add(LanUtil.getValue("内丹"), "GodSoulWindow");
		
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
	dictionary.Add(LanUtil.getValue(263038),"friend");
        dictionary.Add(LanUtil.getValue(121022), "mail");
        dictionary.Add(LanUtil.getValue(271001), "opinionPanel");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue("105003"), "mapWorld");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(100101), MallConfig.LIMIT);
        dictionary.Add(LanUtil.getValue(100201), MallConfig.USUAL);
        dictionary.Add(LanUtil.getValue(100301), MallConfig.STRONGER);
        dictionary.Add(LanUtil.getValue("외형상점"), MallConfig.CONTOUR_SHOP);
        dictionary.Add(LanUtil.getValue(100401), MallConfig.BINDGOLD);
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(102805), "prop");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(101207), "divine");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        // A conditional Add like this leaves the tab out of the row entirely. Tabs listed in
        // functionList are still created but carry a lock.
        if (MainWinUtil.isOpenRank)
            dictionary.Add(LanUtil.getValue("100380"), "ranking");
        dictionary.Add(LanUtil.getValue("100351"), "achievement");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(121003), "PetInfomationsPanel");
        dictionary.Add(LanUtil.getValue(121005), "PetGrowUp");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue("108400"), "TalismanUpgrade");
        dictionary.Add(LanUtil.getValue("108401"), "TalismanSoul");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(121006), "skillActive");
        dictionary.Add(LanUtil.getValue(121007), "skillPassive");
        if (FunctionManager.GetInstance().IsOpenedFunction("InnateSkill"))
        {
            dictionary.Add(LanUtil.getValue(121023), "skillInnate");
        }
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(121008), "TaskWindow");
        dictionary.Add(LanUtil.getValue(121009), "Lua_TaskBountyWindow");
        dictionary.Add(LanUtil.getValue(121010), "TaskGuildWindow");
		dictionary.Add(LanUtil.getValue("연인"),"TaskLoveWindow");
        dicList.Add(dictionary);
		dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(121012), "MaterialCompoundWindow");
		dictionary.Add(LanUtil.getValue(121013), "TicketCompoundWindow");
		dictionary.Add(LanUtil.getValue(262026), "EqiupCompoundWindow");
		 dictionary.Add(LanUtil.getValue("영원장비"), "ForeverEquipWindow");
        
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(107101), "HookPanel");
        dictionary.Add(LanUtil.getValue(107201), "SystemPanel"); 
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        if (FunctionManager.GetInstance().IsOpenedFunction("ReCharge"))
        {
            dictionary.Add(LanUtil.getValue("109101"), "ChargeWindow");
        }
        if (FunctionManager.GetInstance().IsOpenedFunction("VIP"))
        {
            dictionary.Add(LanUtil.getValue("109401"), "BuyVipWindow");
        }
        // The tab is added only when RechMemberList is non-empty and RMB reaches minGold. For
        // example, RMB 500 with minGold 500 qualifies, and 499 does not.
        if (VipInfoVO.getInstance().RechMemberList.Count>0&&VipInfoVO.getInstance().RMB>=VipInfoVO.getInstance().minGold)
        {
            dictionary.Add(LanUtil.getValue("专属客服"), "BigVipWindow");
        }
           
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue("161310"), "TradingMarketPanel");
        dictionary.Add(LanUtil.getValue("161311"), "OnItemsPanel");
        dictionary.Add(LanUtil.getValue("161312"), "TradedLogPanel");
        dicList.Add(dictionary);
		dictionary = new Dictionary<string, string>();
	    dictionary.Add(LanUtil.getValue(121019),"FayinInlayWindow");
	    dictionary.Add(LanUtil.getValue(121020),"FayinDecomposeWindow");
        dictionary.Add(LanUtil.getValue(121021), "FayinExchangeWindow");
		dicList.Add(dictionary);

        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(171001), "StrongWindow");
        dictionary.Add(LanUtil.getValue(171002), "ResourceWindow");
        dicList.Add(dictionary);

        dictionary = new Dictionary<string, string>();
        if (FunctionManager.GetInstance().IsOpenedFunction("Supplicate"))
        {
            dictionary.Add(LanUtil.getValue("267059"), "PrayWindow");
        }
        if (FunctionManager.GetInstance().IsOpenedFunction("GoldPoint"))
        {
            dictionary.Add(LanUtil.getValue(221000), "GoldPointWindow");
        }
        dicList.Add(dictionary);

        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue("109301"), "MonthCardWindow");//投资计划月神卡
        // The second investment tab exists only while VipConfig.isInvest is false.
        if (!VipConfig.isInvest)
        {
            dictionary.Add(LanUtil.getValue("109201"), "GoldInrestWindow");//投资计划元宝投资
        }
        dicList.Add(dictionary);

		dictionary = new Dictionary<string, string>();
		dictionary.Add(LanUtil.getValue(280001), "BeastWindow");//灵兽系统
		dictionary.Add(LanUtil.getValue(121015), "BeastStrongWindow");//灵兽培养
		dicList.Add(dictionary);
		//福利活动
		dictionary = new Dictionary<string, string>();
		if (FunctionManager.GetInstance().IsOpenedFunction("SignIn"))
		{
			dictionary.Add(LanUtil.getValue("267048"), "DaySignWindow");
		}
        if (FunctionManager.GetInstance().IsOpenedFunction("OnlineBonus"))
        {
            dictionary.Add(LanUtil.getValue("267052"), "OnLineBounsWindow");
        }
        if (FunctionManager.GetInstance().IsOpenedFunction("LevelPack"))
        {
            dictionary.Add(LanUtil.getValue("267050"), "GradeRewarWindow");
        }
        // This tab depends on the server type rather than on FunctionManager, and it is present
        // only when rvtype is 0.
        if (ServerConfig.rvtype == 0)
            dictionary.Add(LanUtil.getValue("267051"), "ExchangePackageWindow");
        dicList.Add(dictionary);
        //珍惜活动
        dictionary = new Dictionary<string, string>();
        if (FunctionManager.GetInstance().IsOpenedFunction("EquipTreasure"))
        {
            dictionary.Add(LanUtil.getValue("231023"), "EquipTreasureWindow");
        }
        if (FunctionManager.GetInstance().IsOpenedFunction("FayinTreasure"))
        {
            dictionary.Add(LanUtil.getValue("231114"), "FayinTreasureWindow");
        }
        dicList.Add(dictionary);
        //运营活动
        dictionary = new Dictionary<string, string>();
        if (FunctionManager.GetInstance().IsOpenedFunction("JianBao"))
        {//金银夺宝
            dictionary.Add(LanUtil.getValue("266139"), "goldLottoWindow");
        }
        if (FunctionManager.GetInstance().IsOpenedFunction("SmashEgg"))
        {//奇珍进宝
            dictionary.Add(LanUtil.getValue("278014"), "SmashEggWindow");
        }
        if (FunctionManager.GetInstance().IsOpenedFunction("OpenCard"))
        {//翻牌乐赏
            dictionary.Add(LanUtil.getValue("283005"), "FlopWindow");
        }
        if (FunctionManager.GetInstance().IsOpenedFunction("WritheEgg"))
        {//激情砸蛋
            dictionary.Add(LanUtil.getValue("287002"), "WritheEggWindow");
        }
        if (FunctionManager.GetInstance().IsOpenedFunction("JuHuaSuan"))
        {//聚划算
            dictionary.Add(LanUtil.getValue("289001"), "JuHuaSuanWindow");
        }
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue("290004"), "CouPleMall");
        dicList.Add(dictionary);
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue("288075"), "SpanMapWindow");
        dictionary.Add(LanUtil.getValue("288077"), "SpaninvadeWindow");
        dictionary.Add(LanUtil.getValue("288076"), "SpanObtanLSTreasureWindow");
        dicList.Add(dictionary);
        //31-33, 35, 36: 空; 34: 宠物; 37: 公会副本
        for (int i = 31; i < 34; i++)
            dicList.Add(new Dictionary<string, string>());
        dictionary = new Dictionary<string, string>();
        dictionary.Add(LanUtil.getValue(264005), "PetInfomationsPanel");
        dictionary.Add(LanUtil.getValue(264006), "PetGrowUpPanel");
        dicList.Add(dictionary);
        dicList.Add(new Dictionary<string, string>());
        dicList.Add(new Dictionary<string, string>());
        dictionary = new Dictionary<string, string>();
        // The empty key gives this group's single tab a blank label.
        dictionary.Add("", "GameCopyFactionWindow");
        dicList.Add(dictionary);
        // Both tables must exist before createChildren, which looks up every window id in them.
        InitFunction();
        InitRedPoint();
		createChildren();
        

    }
    /// <summary>
    /// Fills functionList only on the first call, so later instances and later Starts reuse the
    /// same static table.
    /// </summary>
    private void InitFunction() 
    {
        if (functionList == null)
        {
            functionList = new Dictionary<string, string>();
            functionList.Add("ride", "Ride");
            functionList.Add("artifact", "Artifact");
            functionList.Add("equipintensify", "TongqianQianghua");
            functionList.Add("EquipInlay", "BaoshiQiangqian");
            functionList.Add("equipwash", "ZhuangbeiXilian");
            functionList.Add("WingRefinWindow", "Wing");
            functionList.Add("MaterialCompoundWindow", "cailiaohecheng");
            functionList.Add("SuitWindow", "TaozhuangDazao");
            functionList.Add("Lua_TaskBountyWindow", "Shangjin");
            functionList.Add("TaskGuildWindow", "GuildTask");
            functionList.Add("TaskLoveWindow","CoupleTask");
            functionList.Add("opinionPanel","Feedback");
            functionList.Add("EqiupCompoundWindow", "HechengEquip");
            functionList.Add("ForeverEquipWindow","yonghengzhuangbei");
            functionList.Add("GodSoulWindow", "GodSoul");
            functionList.Add("SpanObtanLSTreasureWindow", "LingshouCross");
            functionList.Add("ExtractEquipWindow", "ExtractEquip");

        }        
    }
    /// <summary>
    /// Fills redPointList only on the first call; the table is shared by all instances.
    /// </summary>
    private void InitRedPoint()
    {
        if (redPointList == null)
        {
            redPointList = new Dictionary<string, string>();
            redPointList.Add("playerInfo", "TabRole");
            redPointList.Add("ride", "TabRide");
            redPointList.Add("artifact", "TabArtifact");
            redPointList.Add("GodSoulWindow", "TabGodSoul");
            redPointList.Add("FayinInlayWindow", "TabFayin");
            redPointList.Add("equipintensify", "EquipStrengthen");
            redPointList.Add("EquipInlay", "EquipInlay");
            redPointList.Add("equipwash", "EquipReset");
            redPointList.Add("WingRefinWindow", "WingLevelUp");
            redPointList.Add("fashion", "TabFashion");
            redPointList.Add("GoldInrestWindow", "TabVIPYuanBao");
            redPointList.Add("MonthCardWindow", "TabVIPYueKa");
            redPointList.Add("ChargeWindow", "TabVIPCharge");
            redPointList.Add("MaterialCompoundWindow", "MaterialCompound");
            redPointList.Add("WritheEggWindow", "TabWritheEgg");
            redPointList.Add("SuitWindow", "EquipSuit");
            redPointList.Add("SmashEggWindow", "TabSmashEgg");
            redPointList.Add("Lua_TaskBountyWindow", "TabTaskBounty");
            redPointList.Add("TaskGuildWindow", "TabTaskGuild");
            redPointList.Add("TaskLoveWindow","TabTaskLove");
            redPointList.Add("skillInnate", "TabInnateSkill");
            redPointList.Add("DaySignWindow", "TabDailySignIn");
            redPointList.Add("OnLineBounsWindow", "TabOnlineBonus");
            redPointList.Add("GradeRewarWindow", "TabLevelPack");
            redPointList.Add("PrayWindow","TabPray");
            redPointList.Add("GroupRechargeWindow", "TabTeamPay");
            redPointList.Add("SingleRechargeWindow", "TabOneTimePay");
            redPointList.Add("TotalRechargeWindow", "TabTotalPay");
            redPointList.Add("EquipTreasureWindow", "TabEquipTreasure");
            redPointList.Add("FayinTreasureWindow", "TabFayinTreasure");
            redPointList.Add("BeastWindow", "TabBeastSystem");
            redPointList.Add("BeastStrongWindow", "TabBeastStrong");
            redPointList.Add("TicketCompoundWindow", "TicketCompound");
            redPointList.Add("SpanMapWindow","SpanMapTap");
            redPointList.Add("SpaninvadeWindow","SpaninvadeTap");
        }
    }
    /// <summary>
    /// Returns true when any group in dicList has panelName as a window id; for example, "mail"
    /// from the socialize group gives true. It returns false before any Start has built dicList,
    /// and the res check stops scanning the remaining groups after a match.
    /// </summary>
    public static bool isContain(string panelName)
    {
        bool res = false;
        if (dicList ==  null) return res;
        foreach (Dictionary<string,string> dic in dicList)
        {
            Dictionary<string,string>.KeyCollection keyColl = dic.Keys;
            if(res){
                break;                
            }
            foreach(string key in keyColl)
            {
                if (dic[key].ToString() == panelName)
                {
                    
                    res = true;
                    break;
                }
            }
        }
        return res;
    }
    /// <summary>
    /// Stores the position and applies it at once. createChildren later resets localPosition from
    /// px and py with z 0, so a z passed before Start is not kept.
    /// </summary>
    public void setLocation(float x, float y, float z = 0) {
        this.px = x;
        this.py = y;
        gameObject.transform.localPosition = new Vector3(px, py, z);
    }
    
    /// <summary>
    /// Creates a content child on the same layer, then one button per key of the current group, in
    /// the dictionary's key enumeration order.
    /// </summary>
    protected void createChildren()
    {
        this.gameObject.transform.localPosition = new Vector3(px, py, 0);
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);

        GameObject parent = this.gameObject;

        content = new GameObject("content");
        content.layer = parent.layer;
        content.transform.parent = parent.transform;

        content.transform.localPosition = new Vector3(0f, 0f, 0f);
        content.transform.localScale = new Vector3(1f, 1f, 1f);
        // Throws if currType is -1 or past the last group, which is why setType has to run first.
        Dictionary<string,string> dic = dicList[currType];
        Dictionary<string,string>.KeyCollection keyColl = dic.Keys;
        pageArr = new ArrayList();
        int idx = 0;
        string str = "";
        foreach(string key in keyColl)
        {

            // Each button is offset by 131 times its position in the row; for example, the third
            // tab (idx 2) sits at 262.
            Button button_mountSkill = UICreate.createButton(content, key, 131 * idx, 0, 129, 48, 28);
            button_mountSkill.styleName = styleName;
            button_mountSkill.isClickSound = false;
            // Naming the button after the window id is what lets setSelected, OnClick and GetTab
            // find it.
            button_mountSkill.name = dic[key];
            button_mountSkill.onClick = OnClick;
            button_mountSkill.labelColor = Color.white;
            button_mountSkill.effectStyle(UILabel.Effect.None, Color.white);
            // A red point is added only for window ids in redPointList. A lock is created only for
            // ids mapped in functionList whose function is not yet open; locked tabs still call
            // OnClick, which blocks them there.
            if (redPointList.ContainsKey(dic[key]))
                UICreate.createRedPoint(button_mountSkill.gameObject, redPointList[dic[key]]).depth = 3;
            if (functionList.ContainsKey(dic[key]))
            {
                bool isOpen = FunctionManager.GetInstance().IsOpenedFunction(functionList[dic[key]]);
                if (!isOpen)
                {
                    FunctionManager.GetInstance().CreateLock(button_mountSkill.gameObject).depth = 3;
                }
            }
            pageArr.Add(button_mountSkill);
            idx++;
        }

        // The highlight is applied through the frame timer instead of directly, so the tab
        // matching windowName is selected when the timer calls setSelected.
        FrameTimerManager.getInstance().add(1, 1, setSelected, null);
        if (onCreateCompletely != null)
        {
            onCreateCompletely();
            onCreateCompletely = null;
        }
	}
    private void setButtonStyle() { 
    
    }
    /// <summary>
    /// Selects only the button whose name equals windowName and deselects the rest. If windowName
    /// matches no button, none is selected, and before createChildren it does nothing.
    /// </summary>
    public void setSelected() {
        if (pageArr == null) return;
        Button tmpButton;
        int pageCounts = pageArr.Count;
        for (int i = 0; i < pageCounts; i++)
        {
            tmpButton = pageArr[i] as Button;
            if (tmpButton == null)                
                continue;
            if (tmpButton.name == windowName)
            {
                tmpButton.Selected = true;
            }
            else
            {
                tmpButton.Selected = false;
            }
        }
    }

    /// <summary>
    /// Only stores the values; buttons already built are not recreated. Calling it after Start
    /// changes click routing and selection matching but not the buttons in the row.
    /// </summary>
    public void setType(int type, string windowName, string styleName = "ButtonSwitch") { 
        this.currType = type;
        this.windowName = windowName;
        this.styleName = styleName;
    }
    
    /// <summary>
    /// Handles every tab click. It applies a half-second debounce, then either switches a page
    /// inside a module window or sends an open request for another window.
    /// </summary>
    private void OnClick(GameObject obj)
    {
        // The timestamp lives in MainWinUtil, so clicks elsewhere that use it count as well. With
        // a click accepted at 10.0s, one at 10.4s is dropped and one at 10.6s goes through.
        if (Time.realtimeSinceStartup - MainWinUtil.lastClickTime <= 0.5f)
            return;
        MainWinUtil.lastClickTime = Time.realtimeSinceStartup;
		// Clicking the tab that is already highlighted still uses up the debounce, because the
		// time was stored above.
		if (obj.name == windowName) return;

        // For these groups the tabs are pages of one module window: the module is fetched through
        // getModule and told which page id to show. The selection moves even when the module is
        // not found.
        if (currType == (int)ListType.MALL || currType == (int)ListType.FACTIONSHOP || 
            currType == (int)ListType.FUBEN || currType == (int)ListType.FACTIONSIEGESTORE||
            currType == (int)ListType.DAILY_TASK || currType == (int)ListType.SETTING ||
            currType == (int)ListType.AUCTION)
        {
            switch (currType)
            {
                case (int)ListType.MALL: 
                    MallWindow mall = ModuleConfig.getInstance().getModule("Mall", true) as MallWindow;
                    if (mall != null)
                        mall.GetComponent<MallWindow>().setMallType(obj.name);
                    break;
                case (int)ListType.FACTIONSHOP: 
                    FactionShopWindow faction = ModuleConfig.getInstance().getModule("factionShop", true) as FactionShopWindow;
                    if (faction != null)
                        faction.GetComponent<FactionShopWindow>().setFactionShopType(obj.name);
            
                    break;
                case (int)ListType.FUBEN: 
                    FuBenListWindow fuben = ModuleConfig.getInstance().getModule("fuBenList", true) as FuBenListWindow;
                    if (fuben != null)
                        fuben.GetComponent<FuBenListWindow>().setType(obj.name);
                    break;
                case (int)ListType.DAILY_TASK: 
                    TaskDailyWindow dailyTask = ModuleConfig.getInstance().getModule("TaskDailyWindow", true) as TaskDailyWindow;
                    if (dailyTask != null)
                        dailyTask.GetComponent<TaskDailyWindow>().setType(obj.name);
                    break;
                case (int)ListType.FACTIONSIEGESTORE: 
                    FactionSiegeStoreWindow store = ModuleConfig.getInstance().getModule("factionsiegestore", true) as FactionSiegeStoreWindow;
                    if(store != null)
                        store.GetComponent<FactionSiegeStoreWindow>().setShopType(obj.name);
                    break;
                case (int)ListType.SETTING:
                    SettingWindow setting = ModuleConfig.getInstance().getModule("SettingWindow", true) as SettingWindow;
                    if (setting != null)
                        setting.GetComponent<SettingWindow>().setSetTingType(obj.name);
                    break;
                case (int)ListType.AUCTION:
                    AuctionWindow auctionWindow = ModuleConfig.getInstance().getModule("auction", true) as AuctionWindow;
                    if (auctionWindow != null)
                        auctionWindow.GetComponent<AuctionWindow>().setAuctionPanelType(obj.name);
                    break;
                case (int)ListType.VIP:
                    break;
		
            } 
            // windowName is set after the module call so that setSelected highlights the clicked
            // page.
            windowName = obj.name;
            setSelected();           
        } 
        else
        {
             // The other groups open a separate window. If the window id maps to a function that
             // is still locked, the warning is shown and windowName stays unchanged, so the open
             // request is skipped.
             bool bIsOpen = true;
            if (functionList.ContainsKey(obj.name))
                if (!FunctionManager.GetInstance().IsOpenedFunction(functionList[obj.name]))
                {
                    bIsOpen = false;
                    FunctionManager.GetInstance().ShowWarn(functionList[obj.name]);
                }
            if (bIsOpen)
            {
                // The selection is not refreshed in this branch; only preWindowName and windowName
                // change before the open request is sent.
                preWindowName = windowName;
                windowName = obj.name;
                createWindow();

            }
            
        }
        // The sound plays in both branches, including for a blocked locked tab, but not after the
        // early returns above.
        AudioUtil.biaoqianClickBtnSound();
    }

    /// <summary>
    /// True when IntensifyDic exists, at least one of its entries is true, and equipintensify
    /// reports as opened; a null table gives false.
    /// </summary>
    private bool IsShowGreenArrow()
    {
        if (PackListUtil.IntensifyDic != null && PackListUtil.IntensifyDic.ContainsValue(true) && MainWinUtil.IsOpenedFunction("equipintensify",false))
            return true;
        return false;
    }

    /// <summary>
    /// Same test as IsShowGreenArrow, but against UpgradeDic and the equipupgrade function.
    /// </summary>
    private bool IsShowRedArrow()
    {
        if (PackListUtil.UpgradeDic != null && PackListUtil.UpgradeDic.ContainsValue(true) && MainWinUtil.IsOpenedFunction ("equipupgrade",false))
            return true;
        return false;
    }

    /// <summary>
    /// Sends a menuOpen notification that carries the current windowName, so windowName must
    /// already hold the new id.
    /// </summary>
    private void createWindow()
    {         
        AppFacade.getInstance ().SendNotification("menuOpen",new ModuleParam(windowName,0,0));        
    }

    public void SetArrowEnable(){ 
        
    }

    /// <summary>
    /// Greys each button whose window id is not an opened function and leaves the buttons of the
    /// listed group types untouched. pageArr must exist, so createChildren has to have run first.
    /// </summary>
    public void ReSetBtnColor()
    {
        Button tmpButton;
        int pageCounts = pageArr.Count;
        for (int i = 0; i < pageCounts; i++)
        {
            tmpButton = pageArr[i] as Button;
            if (currType != (int)ListType.MALL && currType != (int)ListType.DAILY_TASK && currType != (int)ListType.FUBEN 
                && currType != (int)ListType.FACTIONSIEGESTORE && currType != (int)ListType.PETANDMOUNT)
                tmpButton.SetBtnGray(!MainWinUtil.IsOpenedFunction(tmpButton.name,false));
        }
    }

    /// <summary>
    /// Finds a tab by window id, not by label, among the direct children of content. It returns
    /// null before createChildren runs or when no button has that name.
    /// </summary>
    public Button GetTab(string tabName)
    {
        if (content == null)
            return null;
        Transform t = content.transform.FindChild(tabName);
        if (t != null)
            return t.GetComponent<Button>();
        return null;
    }
}
