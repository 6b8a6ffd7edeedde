/*
 * Handles using items from the bag and reacting to bag updates. useThing sorts each item into one
 * of three paths. Equipment must pass an occupation-level check before an equip notification is
 * sent. Potions listed in coolDic are checked for group cooldown, required level and full HP or
 * MP, and their cooldowns are started before sending. Other props must pass a function-unlock
 * check, box capacity checks and a level check, and may ask for a gold confirmation. All of these
 * end in useThingSendServer, which posts "sUsePackItem". The shared singleton keeps the last used
 * item in the field data, so dialog callbacks such as UseOKClick can send it later.
 * UpdateQuilkTips walks added or removed bag entries to queue quick tips, auto-use items or update
 * the box-opening window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Proto;

public class PackUtil
{
    public static CallbackEnter OnUseEquip;

    public static int useGold = 0;
    public static object OperData = null;

    public CoolDownImage equipCoolDownImage = null;
    public GameObject equipEffect = null;
    public bool isEquipeffectShow = false;

    static PackUtil instance;
    public static bool isPackUse = false;

    public static int packImageWidth = 72;
    public static int packImageHeight = 72;
    public static int packBgSize = 84;
    public static int packBgWidth = 72;
    public static int packBgHeight = 72;

    public static int fashionPanelIndex;
    public static string shopIndex;
    
    public int packListIndex = 0;
    public int openPackPage = -1;

    public int initPageIndex = 1;
    public static int PetPanelIndex;

    static Dictionary<string, object> prop = null;

    /// <summary>
    /// Named depth levels that map one-to-one onto the integers 0 to 7.
    /// </summary>
    public enum PackDepth
    {
        zero = 0,
        one = 1,
        two = 2,
        three = 3,
        four = 4,
        five = 5,
        six = 6,
        seven=7
    }
    //冷却冷却管理器
    private Dictionary<string, List<string>> coolDic = new Dictionary<string, List<string>>()
    {
        { "HP",  new List<string>(){"3010010000001","3010010000002","3010010000003"}},
        { "MP",  new List<string>(){"3020010000001","3020010000002","3020010000003"}},
    };

    public PackListContainer packListContainer;
    /// <summary>
    /// Equipment currently being handled. useThing sets it, and IsUseEquipOcc, FenPeiChuanDai and
    /// UseEquipMent read it, so those methods rely on useThing having stored an EquipVO first.
    /// </summary>
    EquipVO useEquip = null;

    /// <summary>
    /// These localized texts are fetched once, when the class's static fields are first
    /// initialised.
    /// </summary>
    private static string pet_lvl_tips = LanUtil.getValue(110353);
    private static string pet_lvl_tips1 = LanUtil.getValue(110354);
    private static string pet_lvl_tips2 = LanUtil.getValue(110355);
    private static string pet_lvl_tips3 = LanUtil.getValue(110356);
    private static int pet_Lvl12 = 12;
    private static int pet_lvl_grow = 36;
    private static int pet_lvl_lianhun = 38;
    private static int pet_lvl_skill = 37;
    /// <summary>
    /// Lazily creates the one shared instance on first call. All per-instance state, such as data,
    /// useEquip and allSaleList, lives on this object.
    /// </summary>
    public static PackUtil getInstance()
    {
        if (instance == null)
        {
            instance = new PackUtil();
        }
        return instance;
    }

    //添加一键出售逻辑
    public bool isAllSale = false;
    /// <summary>
    /// Keyed by int. PackViewWindow.destroy clears it and also resets isAllSale to false.
    /// </summary>
    public Dictionary<int, IToolVO> allSaleList = new Dictionary<int, IToolVO>();
    /// <summary>
    /// 使用背包中的物品
    /// </summary>
    /// <param name="vo">使用的物品</param>
    public void useThing(IToolVO vo)
    {
        // Stored on the instance so that confirmation callbacks (UseOKClick) later send this same
        // item.
        data = vo;
        if (data is EquipVO)
        {
            useEquip = data as EquipVO;
            RoleData playerDate = PlayerData.getInstance().data;
            // IsUseEquipOcc reads the useEquip field set just above, not its vo argument, so this
            // assignment must come first.
            if(IsUseEquipOcc(vo,playerDate))
            {
                // Equipment always returns after this check, whether or not the equip request was
                // sent.
                AppFacade.getInstance().SendNotification( "sGetonEquip",vo.uuid);            
            }
            return;
        }

        // This one item id opens TempVipCardWindow with the item instead of being used.
        // UpdateQuilkTips opens the same window for it on receipt.
        if (data.id == "3110020010001")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TempVipCardWindow", 0, 0, null, data));
            return;
        }

        //药剂检查
        List<string> cool = null;
        string key = "";
        // Finds the cooldown group ("HP" or "MP") whose id list contains this item. List.Find
        // returns null for a string that is not present, so non-potions leave cool null and key
        // empty.
        foreach (KeyValuePair<string, List<string>> item in coolDic)
        {
            if (item.Value.Find(i => i == data.id) != null)
            {
                key = item.Key;
                cool = item.Value;
            }
        }

        // Potion path. Checks run in order: cooldown, level, full HP, full MP. Any one of them
        // stops the use with a floating message.
        if (cool != null)
        {
            bool isCoolDown = false;
            // The cooldown is shared by the whole group: if any id in the group is still cooling,
            // every potion in that group is blocked.
            foreach (string coolID in cool)
            {
                if (!GlobalVar.coolManager.canUse(coolID))
                {
                    isCoolDown = true;
                    break;
                }
            }
            if (isCoolDown)
            {
                //状态处于冷却状态中
                FloatTextControl.Show(LanUtil.getValue(105115));
                return;
            }
            else if (PlayerData.getInstance().data.lvl < ((PropsVO)data).use_lvl)
            {
                // Potions are cast to PropsVO here to read use_lvl.
                FloatTextControl.Show(string.Format(LanUtil.getValue(105116),((PropsVO)data).use_lvl));
                return;
            }
            else if (key == "HP" && PlayerData.getInstance().data.hp == PlayerData.getInstance().data.maxHp)
            {
                //玩家当前状态满血满蓝状态：无需使用恢复剂
                FloatTextControl.Show(LanUtil.getValue(105117));
                return;
            }
            else if (key == "MP" && PlayerData.getInstance().data.mp == PlayerData.getInstance().data.maxMp)
            {
                //玩家当前状态满血满蓝状态：无需使用恢复剂
                FloatTextControl.Show(LanUtil.getValue(105118));
                return;
            }

            // The cooldown length comes from the item's "clientShowCd" config entry. The same
            // length is started for every id in the group, so after using "3010010000001" with a
            // cd of 10, all three HP ids are blocked for that time.
            int cd = JsonUtil.getInt(PackConfig.getItemByID(vo.id.ToString()), "clientShowCd");
            foreach (string coolID in cool)
                GlobalVar.coolManager.startCoolDown(coolID, cd, ((PropsVO)data).use_lvl, cd);
            //发送到服务器
            useThingSendServer(data);
        }
        else
        {
            // Every non-potion, non-equipment item is handled as a PropsVO from here on.
            var propsData = data as PropsVO;

            //检查系统开放
            if (propsData.useFunctionOpen != "")
            {
                // An item tied to a locked function shows that function's warning and is not used.
                string systemName = propsData.useFunctionOpen;
                if (!FunctionManager.GetInstance().IsOpenedFunction(systemName))
                {
                    FunctionManager.GetInstance().ShowWarn(systemName);
                    return;
                }
            } 

            // The first three characters of the id act as a type prefix; for example,
            // "3110020010001" gives "311".
            string typeId = data.id.Substring(0, 3);
            // For types 604/605, the free slots in the Fayin bag must cover BoxItemCount. For
            // example, with maxSize 100, 95 held and BoxItemCount 6, only 5 slots are free, so the
            // use is refused.
            if (typeId == "604" || typeId == "605")
            {
                //检查藏宝我宝箱开启的时候背包格子足不足
                if (FayinManager.GetInstance().bagData.maxSize - FayinManager.GetInstance().bagData.GetFayinCount() < propsData.BoxItemCount)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(231111));  //背包已满
                    return;
                }
                
                TreasureGiveOpenBox.boxData = propsData;
                // BoxCount stores the stack size minus one; a stack of 5 stores 4.
                TreasureGiveOpenBox.BoxCount = (int)(propsData.counts - 1);
            }
            else if (typeId == "606")
            {
                // For type 606, the GodSoul bag's free count must cover the box contents.
                if (GodSoulManager.GetInstance().BagOddCount() < propsData.BoxItemCount)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(105225));
                    return;
                }
                TreasureGodSoulView.boxData = propsData;
                TreasureGodSoulView.BoxCount = (int)(propsData.counts - 1);
            }
            else if (typeId == "608")
            {
                // For type 608, a full beast bag is refused with one message, and too little space
                // with another. For example, max 50 with 48 held and BoxItemCount 3 leaves 2 free,
                // so the second message is shown.
                if (BeastBagDataPanel.getInstance().m_bagMaxCount <= BeastBagDataPanel.getInstance().m_beastItem.Count)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(280074));  //背包已满
                    return;
                }
                if (BeastBagDataPanel.getInstance().m_bagMaxCount - BeastBagDataPanel.getInstance().m_beastItem.Count < propsData.BoxItemCount)
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(280075));      //背包剩余空间不足
                    return;
                }
                TreasureBeastView.boxData = propsData;
                TreasureBeastView.BoxCount = (int)(propsData.counts - 1);
            }


			// For type 303 items, a sixth character other than "1" goes through UseExpBuff. Items
			// whose sixth character is "1" continue to the normal level and cost checks below.
			if (typeId == "303")
			{
				if(propsData.id.Substring (5, 1) != "1")
				{
					UseExpBuff (propsData);
					return;	
				}
			}
            

            // Items above the player's level only show the required level. At or below it, items
            // with no gold cost are sent at once.
            if (propsData.use_lvl <= PlayerData.getInstance().data.lvl)
            {
                if(propsData.costMoney > 0)
                {
                    if (PlayerData.getInstance().data.moneyData.gold < propsData.costMoney)
                    {
                        // When gold is short, the charge prompt opens and nothing is sent.
                        ChargePromptWindow.getInstance().ShowWindow(propsData.costMoney, 1, propsData);
                    }
                    else
                    {
                        // The static cancelEnable flag is set right before each showWindow call.
                        // UseOKClick then sends the item stored in data.
                        MyAlert.cancelEnable = true;
                        MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(110096), propsData.costMoney, ToolUtil.getItemNameWithColorById(propsData.id)),
                                                        UseOKClick);
                    }
                } 
                else
                    //发送到服务器
                    useThingSendServer(data);
            }
            else
            {
                FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(105116), propsData.use_lvl));
            }
        }

        
    }

    /// <summary>
    /// Looks for the first role buff whose childType is Buff.IncreaseMapEx and compares its args[0]
    /// with the item's valueList[1] times 100. If they differ, the player must confirm before the
    /// item is sent. If they match, or no such buff exists, the item is sent at once. For example,
    /// a buff arg of 50 and an item value of 0.5 give 50, which matches, so the item is sent. An
    /// item value of 1.0 gives 100, so the confirmation is shown with 50.
    /// </summary>
    public void UseExpBuff(PropsVO propsData)
    {
        // Stored so that UseOKClick can send this item after confirmation.
        data = propsData;
        var buffDic = BuffManager.getInstance().roleBuff;
        if (buffDic != null && buffDic.Count > 0)
        {
            foreach (KeyValuePair<int, BuffVo> kvp in buffDic)
            {
                if (kvp.Value.childType == (int)global::Buff.IncreaseMapEx)
                {
                    float multiple = kvp.Value.args[0];
                    double itemMultiple = propsData.valueList[1] * 100;
                    if (multiple != itemMultiple)
                    {
                        MyAlert.cancelEnable = true;
                        MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("105152"),multiple),
						                                 UseOKClick);
                        return;
                    }
                    // Only the first matching buff is compared.
                    break;
                }
            }
        }
        
        useThingSendServer(propsData);
    }

    /// <summary>
    /// Confirm callback shared by the gold-cost and buff dialogs. It sends the stored data with a
    /// count of 1.
    /// </summary>
    void UseOKClick()
    {
        useThingSendServer(data);
    }

    /// <summary>
    /// 判断职业 品阶
    /// </summary>
    private bool IsUseEquipOcc(IToolVO vo,RoleData roleData)
    {
        // The role's currentCharge must be at least the level that OccItemLevel writes into
        // ability through ref for useEquip. If it is lower, a message is shown and false is
        // returned.
        int curOcc = roleData.currentCharge;
        int ability = -1;
        ItemCommand.OccItemLevel(useEquip, ref ability);

        if(curOcc >= ability)
        {
            return true;
        }
        else
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(105114));
            return false;
        }
    }

    private void NoUseEquip(RoleData roleData,string des,int needPower,int needAgile)
    {
        // Takes the second entry of the configured level range as the threshold, or 220 when the
        // config path returns no list. Roles at or above the threshold get 6 instead of 5.
        List<object> levelRange = TaskConfig.GetConfig("b_899_2010.before_accept.level") as List<object>;
        int lvlLimit = 220;
        if (levelRange != null)
        {
            lvlLimit = Int32.Parse(levelRange[1].ToString());
        }
        double naigiuCost = 5;
        if (roleData.lvl >= lvlLimit)
        {
            naigiuCost = 6;
        }

        MyAlert.getInstance().showWindow(des, ReadOk, LanUtil.getValue(105110), null, 0, true);
    }

    /// <summary>
    /// Empty confirm callback used by NoUseEquip's dialog.
    /// </summary>
    void ReadOk()
    {

    }
   
    /// <summary>
    /// Repeats the occupation check against useEquip, then asks ItemCommand to auto-equip it.
    /// </summary>
    private void FenPeiChuanDai()
    {
        if (IsUseEquipOcc(data, PlayerData.getInstance().data))
        {
            ItemCommand.AutoUseEquip(useEquip);
        }
    }

    /// <summary>
    /// Clears the OnUseEquip callback, then requests equipping the stored useEquip.
    /// </summary>
    void UseEquipMent()
    {
        OnUseEquip = null;
        AppFacade.getInstance().SendNotification( "sGetonEquip",useEquip.uuid);
    }

    /// <summary>
    /// Rebuilds the equipment's wash data from the protocol message. It fills the current polish
    /// list, the single-polish results, and one list per batch-polish entry. Extra attributes go
    /// into superInfo. Any previous washInfo and superInfo are replaced, and the same equip
    /// instance is returned.
    /// </summary>
    public static EquipVO SetEquipWashInfo(EquipVO equip, ProtoEquip data)
    {
        equip.washInfo = new EquipWashInfo();
        equip.washInfo.processValue = data.base_polish.process_value;
        for (int i = 0; i < data.base_polish.cur_polish_info.equip_polish_info.Count; i++)
        {
            EquipWashGroupVO eg = new EquipWashGroupVO();
            eg.attribute_type = data.base_polish.cur_polish_info.equip_polish_info[i].attr_type;
            eg.color = data.base_polish.cur_polish_info.equip_polish_info[i].color;
            eg.currPro = data.base_polish.cur_polish_info.equip_polish_info[i].cur_value;
            eg.index = data.base_polish.cur_polish_info.equip_polish_info[i].lock_index;
            eg.maxPro = data.base_polish.cur_polish_info.equip_polish_info[i].max_value;
            equip.washInfo.currWashInfo.Add(eg);
        }
        for (int i = 0; i < data.base_polish.single_polish_info.equip_polish_info.Count; i++)
        {
            EquipWashGroupVO eg = new EquipWashGroupVO();
            eg.attribute_type = data.base_polish.single_polish_info.equip_polish_info[i].attr_type;
            eg.color = data.base_polish.single_polish_info.equip_polish_info[i].color;
            eg.currPro = data.base_polish.single_polish_info.equip_polish_info[i].cur_value;
            eg.index = data.base_polish.single_polish_info.equip_polish_info[i].lock_index;
            eg.maxPro = data.base_polish.single_polish_info.equip_polish_info[i].max_value;
            equip.washInfo.singleWashInfo.Add(eg);
        }
        // Each batch entry becomes its own list, so the grouping of batch results is kept.
        for (int i = 0; i < data.base_polish.batch_polish_info.Count; i++)
        {
            List<EquipWashGroupVO> washGroups = new List<EquipWashGroupVO>();
            for (int j = 0; j < data.base_polish.batch_polish_info[i].equip_polish_info.Count; j++)
            {
                EquipWashGroupVO eg = new EquipWashGroupVO();
                eg.attribute_type = data.base_polish.batch_polish_info[i].equip_polish_info[j].attr_type;
                eg.color = data.base_polish.batch_polish_info[i].equip_polish_info[j].color;
                eg.currPro = data.base_polish.batch_polish_info[i].equip_polish_info[j].cur_value;
                eg.index = data.base_polish.batch_polish_info[i].equip_polish_info[j].lock_index;
                eg.maxPro = data.base_polish.batch_polish_info[i].equip_polish_info[j].max_value;
                washGroups.Add(eg);
            }
            equip.washInfo.batchWashInfo.Add(washGroups);
        }
        equip.superInfo = new List<EquipWashGroupVO>();
        for(int i = 0; i < data.extras_attr.equip_polish_info.Count; i++)
        {
            EquipWashGroupVO eg = new EquipWashGroupVO();
            eg.attribute_type = data.extras_attr.equip_polish_info[i].attr_type;
            eg.color = data.extras_attr.equip_polish_info[i].color;
            eg.currPro = data.extras_attr.equip_polish_info[i].cur_value;
            eg.index = data.extras_attr.equip_polish_info[i].lock_index;
            // Extra attributes take their min and max from the intensify config path
            // "13.ex_proper_data.<attribute_type>"; attribute_type 4 reads "13.ex_proper_data.4".
            // The message's max_value is not copied for these, so when the path is missing both
            // bounds stay at their defaults.
            List<object> proConfig = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "13.ex_proper_data." + eg.attribute_type) as List<object>;
            if(proConfig != null)
            {
                eg.minPro = Convert.ToInt32(proConfig[0]);
                eg.maxPro = Convert.ToInt32(proConfig[1]);
            }
            equip.superInfo.Add(eg);
        }
        // The refine level is copied last, after all polish data.
        equip.intensifyLevel = data.refine_level;
        return equip;
    }

  

    /// <summary>
    /// 设置批量出售物品
    /// </summary>
    void setItemInPut()
    {
        // Sends only when a batch item is set and the number wheel selects a positive count.
        if (batchVo != null && NumberWheel.selectValue > 0)
        {
            useThingSendServer(batchVo, NumberWheel.selectValue);
        }
    }

    /// <summary>
    /// Last item passed to useThing or UseExpBuff. UseOKClick and FenPeiChuanDai read it.
    /// </summary>
    IToolVO data = null;

    IToolVO batchVo = null;
    
    /// <summary>
    /// 封装数据发送至服务器
    /// </summary>
    public void useThingSendServer(IToolVO data, long count = 1)
    {
        // On a PK map, items of type 301 or 302 are refused. For example, "3010010000001" parses
        // to 301, so HP potions cannot be used there.
        if (FuBenUtil.isPKMap())
        {
            int type = int.Parse(data.id.Substring(0,3));
            if (type == 301 || type == 302)    //改造用药程序
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(105155));
                return;
            }
        }
        // count is narrowed from long to int for the message.
        msg.UseItem msgObj = new msg.UseItem();
        msgObj.count = (int)count;
        msgObj.uuid = data.uuid;
        // Stores the count and item on ItemCommand's static fields before notifying. The item is
        // null when data is not a PropsVO, because of the as-cast.
        ItemCommand.UseItemCount = count;
        ItemCommand.myUseItem = data as PropsVO;

        AppFacade.getInstance().SendNotification( "sUsePackItem",msgObj);
    }

    /// <summary>
    /// Sends by uuid only, without the PK-map check and without updating ItemCommand's static
    /// fields.
    /// </summary>
    public void useThingSendServer(string uuidUsed, int useCount = 1)
    {
        AppFacade.getInstance().SendNotification("sUsePackItem", new msg.UseItem() { uuid = uuidUsed, count = useCount});
    }

    /// <summary>
    /// Item id read by EnterMainCity and checked later by CheckItemIsEnough, so the two calls share
    /// it.
    /// </summary>
    private static int useItem = 0;
    /// <summary>
    /// 如果有物品 弹出提示 没有则直接回家
    /// </summary>
    public static void EnterMainCity()
    {
        useItem = JsonUtil.getInt(MapUtil.getSceneConfig(10400), "main_town.use_item");
        // Shows a confirmation only when the scene config names an item. When the id is 0 or less,
        // nothing is shown or sent.
        if (useItem > 0)
        {
            string itemName = JsonUtil.getString(PackConfig.getItemByID(useItem.ToString()), "name");
            MyAlert.cancelEnable = true;
            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(107570), itemName), CheckItemIsEnough);
        }
    }

    /// <summary>
    /// 检查物品数量是否足够
    /// </summary>
    private static void CheckItemIsEnough()
    {
        // With at least one of the item, the request is sent directly. Otherwise TipDialog still
        // offers GoMainCity as its confirm action.
        if (ToolUtil.isMaterialEnough(useItem.ToString(), 1))
        {
            GoMainCity();
        }
        else
        {
            TipDialog.Show(LanUtil.getValue(107571),
                            GoMainCity,
                            null,
                            LanUtil.getValue(101023),
                            LanUtil.getValue(101024));
        }
    }

    /// <summary>
    /// 回家
    /// </summary>
    private static void GoMainCity()
    {
        AppFacade.getInstance().SendNotification("sEnterMainCity");
    }

    /// <summary>
    /// Caches the "prop" config on first use. If the lookup does not yield a dictionary, prop stays
    /// null and the lookup is repeated on the next call.
    /// </summary>
    public static Dictionary<string, object> getPropConfig()
    {
        if (prop == null)
            prop = ConfigManager.getInstance().getMiniJson("prop") as Dictionary<string, object>;
        return prop;
    }

    public static void popNewEquip()
    {
        if (PackListUtil.getInstance().getDataProvides(1) == null)
            return;
        // Scans bag category 1 for equipment of the player's career at exactly the player's level,
        // then looks up what is equipped in that item's part slot.
        foreach (EquipVO vo in PackListUtil.getInstance().getDataProvides(1).Values)
        {
            if (vo.career == PlayerData.getInstance().data.career && vo.use_lvl == PlayerData.getInstance().data.lvl)
            {
                int inx = ToolUtil.getEquipsPart(vo.id);
                EquipVO equip = null;

                PlayerData.getInstance().data.equipList.TryGetValue(inx, out equip);
            }
        }
    }
    
    /// <summary>
    /// 目前只有9主角出现新装备会弹出提示
    /// 关闭新装备提示
    /// </summary>
    public void UpdateQuilkTips(UpdateVO updateVO)
    {
        // For added items, the pack-full tip is queued once per update, before the per-item loop.
        if (updateVO.type == UpdateConfig.ADD)
        {
            if (PackListUtil.getInstance().isFull(false))
            {
                QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.PACK_FULL, LanUtil.getValue(273004)));
            }
            // Decides later whether better equipment gets a NEW_EQUIP tip (level 200 or below) or
            // an EQUIP_DETAIL tip.
            bool isLowLevel = PlayerData.getInstance().data.lvl <= 200;
            for (int i = 0; i < updateVO.uList.Count; i++)
            {
                int source = updateVO.uList[i].source;
                // Items whose source matches an entry in the fly config get a fly animation, in
                // addition to any tip below.
                List<int> cfgIDList = PackConfig.getFlyConfig();
                for (int j = 0; j < cfgIDList.Count; j++)
                {
                    if (source == cfgIDList[j])
                    {
                        PackListUtil.flyItemPanel.AddFlyItem(PackListUtil.getInstance().fillProp(updateVO.uList[i]) as ToolVO);
                        break;
                    }
                }


                PackUpdateVO u = updateVO.uList[i];
                ToolVO data = PackListUtil.getInstance().getData(u.uuid);

                // Entries whose uuid is no longer found in the bag are skipped.
                if (data == null) continue;

                if (data is EquipVO)
                {
                    EquipVO equipVO = data as EquipVO;
                    // Equipment with a limitTime of -1 gets the SPECIAEQUIP_GUOQI tip and nothing
                    // else.
                    if (equipVO.limitTime == -1)
                    {
                        QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.SPECIAEQUIP_GUOQI, equipVO));
                        continue;
                    }
                }
                //更新则不做任何处理
                if (u.source == 0) continue;

                // Items with autoUse 0 are handled here and then skip the tips below. Good
                // equipment is passed to isUseEquip with true. Usable props are sent with their
                // whole stack count. The only exception is a prop whose function is still locked:
                // skipAutoUse lets it fall through to the tip checks.
                if (data.autoUse == 0)
                {
                    bool skipAutoUse = false;
                    if (data is EquipVO)
                    {
                        EquipVO equip = data as EquipVO;
                        if (ItemCommand.isGoodEquip(equip))
                        {
                            ItemCommand.isUseEquip(equip, true);
                        }
                    }
                    else
                    {
                        PropsVO propsVO = data as PropsVO;
                        string systemName = propsVO.useFunctionOpen;
                        if (systemName != "" && !FunctionManager.GetInstance().IsOpenedFunction(systemName))
                        {
                            skipAutoUse = true;
                        }
                        //自动使用物品
                        else if (propsVO.unUse == 0 && propsVO.use_lvl <= PlayerData.getInstance().data.lvl)
                        {
                            PackUtil.getInstance().useThingSendServer(propsVO, propsVO.counts);
                        }
                    }
                    if (!skipAutoUse)
                        continue;
                }

                // Source-9 equipment that isUseEquip(equip, true) accepts skips the tips below.
                if (updateVO.uList[i].source == 9)
                {
                    if (data is EquipVO)
                    {
                        EquipVO equip = data as EquipVO;
                        if (ItemCommand.isGoodEquip(equip))
                        {
                            if (ItemCommand.isUseEquip(equip, true))
                            {
                                continue;
                            }
                        }
                    }
                }
                if (data is EquipVO)
                {
                    EquipVO equip = data as EquipVO;
                    // Equipment the player cannot use (see CanUse) gets no tip and is not
                    // registered as a limited item.
                    if (!CanUse(equip))
                        continue;
                    // A tip appears when the part slot is empty or the new score is strictly
                    // higher, and isUseEquip(equip, false) agrees.
                    EquipVO equipTemp = PlayerData.getInstance().getEquipPart_Copy(equip.part, false);
                    //以前处理有装备或者评分比以前大 就判定为一个是合适宠物 现在只要评分比当前的大就显示， 策划需求调整
                    if ((equipTemp == null) || (equip.score > equipTemp.score))
                    {

                        if (ItemCommand.isUseEquip(equip,false))
                        {
                            if (isLowLevel)
                            {
                                QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.NEW_EQUIP, equip));
                            }
                            else
                            {
                                QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.EQUIP_DETAIL, equip));
                            }
                        }
                        
                    }
                    // Limited-time equipment is registered even when it gets no tip.
                    if (equip.limitTime > 0)
                    {
                        //限时装备特殊物品处理
                        PackListUtil.getInstance().AddLimitItem(equip);
                    }
                }
                else
                {
                    string type = data.id.Substring(0, 3);

                    // Types 310 and 313, plus one listed id, get the SPECIA_ITEM tip only when
                    // their function is open and the player meets the level.
                    if (type == "310" || type == "313" || data.id == "3290040010001")
                    {
                        if (((PropsVO)data).useFunctionOpen != "")
                        {
                            string systemName = ((PropsVO)data).useFunctionOpen;
                            if (!FunctionManager.GetInstance().IsOpenedFunction(systemName))
                            {
                                continue;
                            }
                        }
                        if (data.use_lvl <= PlayerData.getInstance().data.lvl)
                        {
                            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.SPECIA_ITEM, data));
                        }
                    }
                    else if (type == "311")
                    {
                        // Receiving this id opens TempVipCardWindow at once, as useThing does.
                        // Other 311 items get the VIP_CAR tip.
                        if (data.id == "3110020010001")
                        {
                            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TempVipCardWindow", 0, 0, null, data));
                        }
                        else
                        {
                            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.VIP_CAR, data));
                        }
                    }
                    else if (type == "601" || type == "602" || type == "603" || data.id == "6000040010001" || data.id == "6000040010002")
                    {
                        QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.PUTONG_BOX, data));
                    }
                    else if (type == "600")
                    {
                        //收集所有等级藏宝图的数据
                        PackListUtil.getInstance().AddQuilkLvTips(data);
                        //检查最低等级藏宝图
                        if (PlayerData.getInstance().data.lvl >= data.use_lvl)
                        {
                            // Every type-600 item is collected through AddQuilkLvTips, but the tip
                            // is queued only when the level is reached.
                            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.LEVEL_BOX, data));
                        }
                    }
                    else if (type == "604" || type == "605")
                    {
                        if (FunctionManager.GetInstance().IsOpenedFunction("Fayin"))
                        {
                            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.FAYIN_BOX, data));
                        }
                    }
                    else if (type == "309")
                    {
                        // A HOOK_CARD tip appears only while remainHookTime is below 72000 and the
                        // Hook function is open.
                        if (OffLineHookData.getInstances().remainHookTime < 72000 && FunctionManager.GetInstance().IsOpenedFunction("Hook"))
                        {
                            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.HOOK_CARD, data));
                        }
                    }
                    else if (type == "606")
                    {
                        if (FunctionManager.GetInstance().IsOpenedFunction("GodSoul"))
                        {
                            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.GODSOUL_BOX, data));
                        }
                    }
                    else if (type == "608")
                    {
                        if (FunctionManager.GetInstance().IsOpenedFunction("Beast"))
                        {
                            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.BEAST_BOX, data));
                        }
                    }
                }
            }
        }
        else if (updateVO.type == UpdateConfig.DEL)
        {
            // For removed items, a uuid no longer in the bag makes an open TreasureGiveOpenBox
            // call UpdateItemCount(-1). A 604/605 item still present calls UpdateItemCount(0)
            // instead.
            for (int i = 0; i < updateVO.uList.Count; i++)
            {
                PackUpdateVO u = updateVO.uList[i];
                ToolVO data = PackListUtil.getInstance().getData(u.uuid);
                if (data == null)
                {
                    if (TreasureGiveOpenBox.instance != null)
                    {
                        TreasureGiveOpenBox.instance.UpdateItemCount(-1);
                    }
                    continue;
                }
                else
                {
                    string id = PackListUtil.getInstance().getData(u.uuid).id;
                    string typeId = id.Substring(0, 3);
                    if (typeId == "604" || typeId == "605")
                    {
                        if (TreasureGiveOpenBox.instance != null)
                        {
                            TreasureGiveOpenBox.instance.UpdateItemCount(0);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 检查等级以及职业
    /// </summary>
    /// <param name="equipVO">装备数据</param>
    /// <returns></returns>
    public static bool CanUse(EquipVO equipVO)
    {
        // Usable when the player's level is at least use_lvl and the equipment's career is 0 or
        // matches the player's. For example, career-0 equipment with use_lvl 50 passes for any
        // career from level 50.
        return (PlayerData.getInstance().data.lvl >= equipVO.use_lvl) && (equipVO.career == 0 || equipVO.career == PlayerData.getInstance().data.career);
    }
}
