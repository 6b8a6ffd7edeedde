/*
 * Keeps the client-side model of the player's bag as a lazily created singleton. setDataProvides
 * rebuilds it from a full server item list, and update applies incremental add and delete batches
 * through Add/Del, addUpdateList and refreshList. Each item sits in several views that must stay
 * in step: _indexTable by slot, _uuidTable by uuid, equipTable/propsTable by kind, itemList as a
 * flat list, and _dataProvides, where table 0 holds every slot and the others are keyed by
 * ToolUtil.getFirstType. Queries such as getDragInfoVO, getVoInBag and canPutInto read these views
 * and add counts still queued in PackUpdatePool. Red-point checks after updates are deferred:
 * update sets allowCheckRed, and the frame timer registered in the constructor polls it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using msg;
using RedPointEnum;
using AssemblyCSharp;

public class PackListUtil
{
	/// <summary>
	/// Action codes stored in PLUUpdateItem.action; refreshList branches on them. They are separate
	/// from UpdateConfig.ADD/DEL, which update compares against the incoming UpdateVO.type.
	/// </summary>
	private const int ADD = 1;
	private const int DEL = 2;
	/// <summary>
	/// Shared instance created by getInstance; ClearData nulls it, so the next getInstance runs the
	/// constructor again, including its timer registration.
	/// </summary>
	private static PackListUtil instance;
	/// <summary>
	/// Every EquipVO placed through addToTable; refreshList removes an entry when its stack is
	/// deleted.
	/// </summary>
	public List<EquipVO> equipTable;
    public List<PropsVO> propsTable;
	/// <summary>
	/// Slot index (int) to IToolVO. A missing key or a null value both count as an empty slot for
	/// getNextNullIndex, because the Hashtable indexer returns null for a missing key.
	/// </summary>
	private Hashtable _indexTable;
	/// <summary>
	/// uuid to IToolVO. Add and Del use it to find an existing stack, and refreshList uses it to
	/// decide whether an incoming item replaces an existing one.
	/// </summary>
	private Hashtable _uuidTable;
	private int maxIndex;
	/// <summary>
	/// Slot count set by setDataProvides or packCounts. It caps initial placement, bounds
	/// getNextNullIndex, and is the "full" threshold in isFull.
	/// </summary>
	private int _packCapacity;
	/// <summary>
	/// Seven Hashtables keyed by slot index. Entry 0 holds every slot and keeps keys for empty
	/// ones; entries 1 to 6 hold only items whose ToolUtil.getFirstType equals that number.
	/// </summary>
	private List<Hashtable> _dataProvides;
	/// <summary>
	/// Pending add/delete work. addUpdateList appends to it, and refreshList drains it and then
	/// replaces it with a new list.
	/// </summary>
	private List<PLUUpdateItem> updataList;
    /// <summary>
    /// The last category index requested through getDataProvides; it is reset to 0 when a negative
    /// index is passed.
    /// </summary>
    public static int packWinIndex;
	/// <summary>
	/// Capacity before the last change made through the packCounts setter.
	/// </summary>
	public int old_packCapacity;
	/// <summary>
	/// Set by update once PackUpdatePool is empty, and consumed by ExecuteRed on the next CheckRed
	/// tick. As a result, each batch of updates triggers at most one red-point pass.
	/// </summary>
	private bool allowCheckRed = false;
	/// <summary>
	/// Raw server entries from the last UpdateBagData or setDataProvides; getPackItemIMsg searches
	/// it by id.
	/// </summary>
	private List<PackUpdateVO> listItem;
	public static FlyItemBackPack flyItemPanel = null;
	/// <summary>
	/// Flat list of live items in sorted placement order followed by later additions. It also keeps
	/// items that got no slot because capacity ran out, and currCounts is its Count.
	/// </summary>
	private List<ToolVO> itemList;
	/// <summary>
	/// Scratch reference reused by Add, Del and refreshList; it holds nothing between calls that
	/// anything reads.
	/// </summary>
	private IToolVO tmpToolVO;
	/// <summary>
	/// Sell candidates cached by isFull and rebuilt by SellMyAlert.
	/// </summary>
	private List<EquipVO> equipSells;

	/// <summary>
	/// Once packCounts reaches this value, canActivateGridCount stops expanding the bag and works
	/// on the warehouse.
	/// </summary>
	public int maxSize = 150;
	/// <summary>
	/// Level-box items (type 6 with id prefix 600) waiting for the player to reach their use_lvl.
	/// AddQuilkLvTips keeps uuids unique here.
	/// </summary>
	public List<ToolVO> quilkTipsItemsLvBox = new List<ToolVO>();
    /// <summary>
    /// uuid of a time-limited equipment item mapped to TimeUtil.getNowTick() / 1000 at the moment
    /// it was last recorded; it is exposed to Lua through GetLimitListVO.
    /// </summary>
    public Dictionary<string, long> limitVO = new Dictionary<string, long>();
    private float time1 = 0f;
    /// <summary>
    /// Number of slots the last successful CheckOpenPack reported as unlockable.
    /// </summary>
    public int promptNumber = 0;
    /// <summary>
    /// Stays true until setDataProvides with a non-null list has run its login-only block; clear()
    /// sets it back to true.
    /// </summary>
    private bool isLoginGame = true;
    public static Dictionary<int, bool> IntensifyDic = new Dictionary<int, bool>();//强化
    public static Dictionary<int, bool> UpgradeDic = new Dictionary<int, bool>();//升星

    /// <summary>
    /// Works out how many further slots the held stacks of item 4170010010001 can pay for. It
    /// returns null when the warehouse is already at its maximum; otherwise it returns { unlockable
    /// slot count (int), a VO for that item or null when none is held, 1 if the count is for the
    /// warehouse and 0 if for the bag }.
    /// </summary>
    public object[] canActivateGridCount()
	{
        // Total count over every stack of the item, not just one stack.
        float num = 0;
		ToolVO vo = null;
		for (int i = 0; i < itemList.Count; i++)
		{
            if (itemList[i].id == "4170010010001")
            {
                num += itemList[i].counts;
                vo = itemList[i];
            }
        }


        // vo is the last matching stack. It is replaced by the VO from MoreUtil.getVoById, which
        // receives that stack's uuid, slot, packType and bind plus the summed count.
        if (vo != null)
		{
			ToolVO liveVo = vo;
			vo = MoreUtil.getVoById(liveVo.id);
			vo.uuid = liveVo.uuid;
			vo.index = liveVo.index;
			vo.packType = liveVo.packType;
			vo.bind = liveVo.bind;
			vo.counts = (long)num;
		}

		int isWarehouse = 0;
        float lastNum = 0;
		// Starts from the current bag capacity; once that reaches maxSize it uses the warehouse's
		// updateWareCount instead.
		int index = packCounts;
		if (packCounts >= maxSize)//150
		{
			index = WarehouseUtil.getInstance().updateWareCount;
		
			if (index >= WarehouseUtil.getInstance().maxCount) return null;
			isWarehouse = 1;
		}

		// Per-slot cost list from config; without it the unlock count stays 0.
		List<object> arraydata = CommonConfig.getUnlockbagdata();
		if (arraydata != null)
		{
			bool isTrue = true;
			int a = 0;
			while (isTrue)
			{
				// Maps the next slot to a 1-based position in the cost list. With maxSize 150 and
				// index 100: a = 90 - 50 + 1 = 41, so the cost is arraydata[40]. The loop ends
				// when a reaches 91 (index 150), when the remaining count cannot pay the next
				// cost, or when it reaches zero. Example: num 25 with costs 10, 10, 10 unlocks two
				// slots (25 → 15 → 5), then stops because 5 - 10 < 0.
				a = 90 - (maxSize - index) + 1;
				if (a < 91)
				{
                    int bagCount = int.Parse(arraydata[a-1].ToString());
					if (num - bagCount >= 0)
					{
                        lastNum++;
						index++;
						num = num - bagCount;
						if (num <= 0)
						{
							isTrue = false;
						}
					}
					else
					{
						isTrue = false;
					}
				}
				else
				{
					isTrue = false;
				}
			}
		}

        // Element order is fixed: CheckOpenPack reads the three values by position.
        object[] temp = new object[] { (int)lastNum, vo,isWarehouse };

		return temp;
	}

	/// <summary>
	/// Registers CheckRed with FrameTimerManager so the deferred red-point pass armed by update can
	/// run outside the update call.
	/// </summary>
	private PackListUtil()
	{
		FrameTimerManager.getInstance().add(90, 0, CheckRed, null, -1);
    }

	public static PackListUtil getInstance()
	{
		if (instance == null)
		{    
			instance = new PackListUtil();
        }
		return instance;
	}
    /// <summary>
    /// Only drops the shared reference; the old object's tables are left as they are.
    /// </summary>
    public void ClearData() {
        instance = null;
    }
    /// <summary>
    /// Returns the iMsg of the first raw entry with this id, or logs and returns null. listItem
    /// must already be set by UpdateBagData or setDataProvides.
    /// </summary>
    msg.IMsg getPackItemIMsg(string id)
	{
		for(int i=0;i<listItem.Count;i++)
		{
			if (listItem[i].id == id)
			{
				return listItem[i].iMsg ;
			}
		}
		UnityEngine.Debug.LogError("id不存在:"+id);
        return null;
	}

	/// <summary>
	/// Replaces only the raw list; slot, uuid and category tables are not rebuilt.
	/// </summary>
	public void UpdateBagData(List<PackUpdateVO> list)
	{
		this.listItem = list;
	}

    /// <summary>
    /// Collects one-key-sell candidates from GetEquipOnPack's sorted slot view. It skips packType 1
    /// and keeps only colors 0 to 2. It also skips parts 3, 4, 5, 11 and 12, and good equipment the
    /// player's occupation group can use. Unless HookUtil.autoSellNoJC is set, it skips any item
    /// whose extractList has an open hole.
    /// </summary>
    public List<EquipVO> getSellItemAll() {
        List<object> EquipOnPack = GetEquipOnPack();//新加
        int maxcount = 0;
        List<EquipVO> sellList = new List<EquipVO>();
        int bagLength = EquipOnPack.Count;
        for (int i = 0; i < bagLength; i++) {
            EquipVO uEquipVO = EquipOnPack[i] as EquipVO;
            if (uEquipVO.packType == 1)  continue;
            if (uEquipVO.color == 0 || uEquipVO.color == 1 || uEquipVO.color == 2) {
                if (ToolUtil.getEquipsPart(uEquipVO.id) == 3 || ToolUtil.getEquipsPart(uEquipVO.id) == 4 || ToolUtil.getEquipsPart(uEquipVO.id) == 5
                   || ToolUtil.getEquipsPart(uEquipVO.id) == 11 || ToolUtil.getEquipsPart(uEquipVO.id) == 12) {
                    continue;
                }
                if (ItemCommand.isGoodEquip(uEquipVO) && ItemCommand.OccGroupOk(uEquipVO, PlayerData.getInstance().data)) continue;
                if (!HookUtil.autoSellNoJC) {
                    bool open = false;
                    for (int h = 0; h < uEquipVO.extractList.Length; h++) {
                        if (uEquipVO.extractList[h].openHole) {
                            open = true;
                            break;
                        }
                    }
                    if (open) continue;
                }
                sellList.Add(uEquipVO);
                maxcount++;
            }
            // This check is reached only for items of colors 0 to 2 that were not skipped, so it
            // stops once the number chosen equals the bag capacity.
            if (maxcount >= this._packCapacity) {
                break;
            }
        }
        return sellList;
    }

	public LuaInterface.LuaTable GetLimitListVO ()
	{
		return LuaUtil.createLuaTable(limitVO);
	}

	/// <summary>
	/// Full rebuild from a server list. Capacity and listItem are stored even when list is null,
	/// but the method then returns without touching the existing tables.
	/// </summary>
	public void setDataProvides(int packcount, List<PackUpdateVO> list)
    {
		this.listItem = list;

        _packCapacity = packcount;

        if (list == null) return;

        updataList = new List<PLUUpdateItem>();

        _indexTable = new Hashtable();
        _uuidTable = new Hashtable();
        equipTable = new List<EquipVO>();
        propsTable = new List<PropsVO>();
        maxIndex = 0;
		_dataProvides = new List<Hashtable>();
		int i, n;

		// Seven category tables; index 0 is the all-slots view.
		for (i = 0; i < 7; i++)
		{
			Hashtable ht = new Hashtable();
			_dataProvides.Add(ht);
		}

        itemList = new List<ToolVO>();

        // fillProp drops unknown ids; empty ids and non-positive counts are also dropped. isNew is
        // true when new_tag is 0.
        for (i = 0, n = list.Count; i < n; i++)
        {
            ToolVO vo = fillProp(list[i]) as ToolVO;
            if (vo == null) continue;
            if (vo.id == null || vo.id == "") continue;
            if (vo.counts <= 0) continue;
            vo.isNew = list[i].new_tag == 0;
            itemList.Add(vo);
        }

        List<ToolVO> tempEquipVolist = new List<ToolVO>();
        List<ToolVO> tempTotolVOlist;
        List<ToolVO> tempPropsVolist = new List<ToolVO>();

        for (int i2 = 0; i2 < itemList.Count; i2++) {
            if (itemList[i2] is EquipVO)
            {
                tempEquipVolist.Add(itemList[i2]);
            }
            else {
                tempPropsVolist.Add(itemList[i2]);
            }
        }

        // Equipment is sorted first, and its sorter's out list is handed to the props sorter, so
        // the second call depends on the first. The final order is sorted equipment followed by
        // sorted props.
        tempEquipVolist = ItemCommand.EquipVoSort(tempEquipVolist,out tempTotolVOlist);
        tempPropsVolist = ItemCommand.PropsVoSort(tempPropsVolist,tempTotolVOlist);
        itemList.Clear();
        itemList.AddRange(tempEquipVolist);
        itemList.AddRange(tempPropsVolist);

        // Slots are assigned in sorted order as _indexTable.Count, i.e. 0, 1, 2..., which
        // overwrites the server index from fillProp. Example: capacity 100 with 103 items fills
        // slots 0 to 99, and the last three stay in itemList with no slot.
        for (int i1 = 0; i1 < itemList.Count; i1++) {

            if (i1 + 1 > packcount)
            {
                break;
            }
            maxIndex++;
            itemList[i1].index = _indexTable.Count;
            addToTable(itemList[i1]);

        }

        // Recomputes the bag-dependent red points immediately instead of waiting for the deferred
        // pass.
        Checksomerep();

        // Login-only work. It queues quick tips, the pack-full tip and the slot-unlock tip, checks
        // for better equipment and usable props, and records time-limited equipment. It also
        // creates the PackUpdatePool and flyParent objects under the main UI. Later rebuilds skip
        // this block until clear() runs.
        if (isLoginGame)
        {
            FindQuilkTipsItem();
            // isFull can also open the sell dialog when there are sell candidates.
            if (isFull())
            {
                QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.PACK_FULL, LanUtil.getValue("105128")));
            }
            CreateQuilkTips();
            FindGoodEquip(equipTable);
            isLoginGame = false;

            FindStrongEffectProps(itemList);
            CheckOpenPack();

            GameObject go = UICreate.createGameObject(DataUtils.getMainUIGo, 0, 0, 0);
			go.name = "PackUpdatePool";
			// Creates the pool object and starts its pending-update check.
			go.AddComponent<PackUpdatePool>().CheckPackUpdate();
			GameObject go2 = UICreate.createGameObject(DataUtils.getMainUIGo, 0, 0, -450);
            go2.name = "flyParent";
			flyItemPanel = go2.AddComponent<FlyItemBackPack>();

            AppFacade.getInstance().SendNotification("RefrshPackItemOver");
        }
	}

    //增加格子
    public void CheckOpenPack()
    {
        // Turns canActivateGridCount's result into a quick tip. A null result (warehouse at
        // maximum) or a zero count adds nothing; otherwise the count is kept in promptNumber, and
        // a warehouse tip is used when the count refers to the warehouse.
        object[] args = canActivateGridCount();//1个格子可购买的位置
        if (args == null)
        {
            return;
        }
        int num = int.Parse(args[0].ToString());
        ToolVO vo = args[1] as ToolVO;
        int isWarehouse = int.Parse(args[2].ToString());
        if (num > 0)
        {
            promptNumber = num;
            QuilkTipsType temp = QuilkTipsType.ADDPACKGRID;
            if (isWarehouse == 1)
            {
                temp = QuilkTipsType.ADDWAREHOUSEGRID;
            }
            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(temp, vo));
        }
    }

    /// <summary>
    /// For three item ids with grade thresholds 4, 5 and 6, sets each red point on when bag plus
    /// pool count is above 0 and MWServerData.grade meets the threshold, and off otherwise. When
    /// MWServerData is null, all three states are left unchanged.
    /// </summary>
    void checkpetstonered()
    {
        if(MountAndPetDataCenter.MWServerData != null)
        {
            if (getDragInfoVO("3230030010001", true).counts > 0 && MountAndPetDataCenter.MWServerData.grade >= 4)
            {
                RedPointManager.GetInstance().SetState((int)(RedPointEnum._Thing.PEI_SHI_SI), true);
            }
            else
            {
                RedPointManager.GetInstance().SetState((int)(RedPointEnum._Thing.PEI_SHI_SI), false);
            }
            if (getDragInfoVO("3230040010001", true).counts > 0 && MountAndPetDataCenter.MWServerData.grade >= 5)
            {
                RedPointManager.GetInstance().SetState((int)(RedPointEnum._Thing.PEI_SHI_WU), true);
            }
            else
            {
                RedPointManager.GetInstance().SetState((int)(RedPointEnum._Thing.PEI_SHI_WU), false);
            }
            if (getDragInfoVO("3230050010001", true).counts > 0 && MountAndPetDataCenter.MWServerData.grade >= 6)
            {
                RedPointManager.GetInstance().SetState((int)(RedPointEnum._Thing.PEI_SHI_LIU), true);
            }
            else
            {
                RedPointManager.GetInstance().SetState((int)(RedPointEnum._Thing.PEI_SHI_LIU), false);
            }
        }

    }

    //检测更好装备
    public void FindGoodEquip(List<EquipVO> items)
    {
        // Stops at the first item that qualifies. An item qualifies when its part is empty, its
        // career matches (or is 0), it is usable and limitTime is above -1. It also qualifies when
        // it outscores the worn item under the same career, usability and limitTime rules. That
        // item is added as a temporary good-equipment entry and the ReplaceEquip hint is shown.
        // This method only ever turns the hint on; FindGoodEquip_Replace also turns it off.
        for (int i = 0; i < items.Count; i++)
        {
            //查找同部件bag中已经装备的装备
            EquipVO LastEquipVO = PlayerData.getInstance().getEquipPart(items[i].part);
            //LastEquipVO == null，部位没有装备，直接添加
            if (LastEquipVO == null)
            {
               
                if (PlayerData.getInstance().data.career == items[i].career || items[i].career == 0)
                {
                    if (items[i].limitTime > -1 && ItemCommand.isUseEquip(items[i]))
                    {
                        ItemCommand.AddTempPackGoodEquip(items[i]);
                        
                        StrongManager.GetInstance().BoolIsShowStrong(RedPointType.ReplaceEquip, true);
        
                        return;
                    }
                }
            }
            else if (LastEquipVO.score < items[i].score && (LastEquipVO.career == items[i].career || items[i].career == 0) && ItemCommand.isUseEquip(items[i]) && items[i].limitTime > -1)
            {
                if (items[i].limitTime > -1)
                {
                    ItemCommand.AddTempPackGoodEquip(items[i]);
                    StrongManager.GetInstance().BoolIsShowStrong(RedPointType.ReplaceEquip, true);
                    return;
                }	
            }
        }
    }

    /// <summary>
    /// Soul-devour candidates from itemList: equipment with color 2 or lower that is not good
    /// equipment, and without an open extractList hole unless HookUtil.autoSwallowBySoulNoJC is
    /// set. Unlike getSellItemAll, it has no part filter or count cap, and it includes items that
    /// got no slot.
    /// </summary>
    public List<EquipVO> GetSoulDevourEquips()
    {
        List<EquipVO> sellList = new List<EquipVO>();
        for (int i = 0; i < itemList.Count; i++)
        {
            EquipVO uEquipVO = itemList[i] as EquipVO;
            if (uEquipVO == null) continue;
            if (uEquipVO.color >2)continue;
            if (ItemCommand.isGoodEquip(uEquipVO))continue;
            if (!HookUtil.autoSwallowBySoulNoJC)
            {
                bool open = false;
                for (int j = 0; j < uEquipVO.extractList.Length; j++)
                {
                    if (uEquipVO.extractList[j].openHole)
                    {
                        open = true;
                        break;
                    }
                }
                if (open) continue;
            }
            sellList.Add(uEquipVO);
        }
        return sellList;
    }

	    //检测更好装备--重构
	    public void FindGoodEquip_Replace(List<EquipVO> items) {
	        // Same qualifying test as FindGoodEquip, but the ReplaceEquip hint is always set to
	        // the outcome, so it is cleared when nothing qualifies. ExecuteRed calls this after
	        // each batch of updates.
	        bool isMore = false;
	        for (int i = 0; i < items.Count; i++) {
	            //查找同部件bag中已经装备的装备
	            EquipVO curBagEquip = PlayerData.getInstance().getEquipPart(items[i].part);
	            //LastEquipVO == null，部位没有装备，直接添加
	            if (curBagEquip == null) {
	                if (PlayerData.getInstance().data.career == items[i].career || items[i].career == 0) {
	                    if (ItemCommand.isUseEquip(items[i]) && items[i].limitTime > -1) {
	                        isMore = true;
	                        ItemCommand.AddTempPackGoodEquip(items[i]);
	                        break;
	                    }
	                }
	            }
	            else if (curBagEquip.score < items[i].score && ItemCommand.isUseEquip(items[i]) && items[i].limitTime > -1 && (curBagEquip.career == items[i].career || items[i].career == 0))
	            {
	                isMore = true;
	                ItemCommand.AddTempPackGoodEquip(items[i]);
	                break;
	            }
	        }
	        StrongManager.GetInstance().BoolIsShowStrong(RedPointType.ReplaceEquip, isMore);
	    }

	//检测更好装备
	public void FindStrongEffectProps(List<ToolVO> items)
	{
		// Applies AddStrongPropsVo to every item in order; the result lives only in
		// StrongManager's per-id flags.
		for(int i=0;i<items.Count;i++)
		{

			ToolVO vo = items[i];
			AddStrongPropsVo(vo);
		}
	}

	//只提醒当前可用的道具
	private void AddStrongPropsVo(ToolVO vo)
	{
		// Items with id prefix 309 are switched off while remainHookTime is above 54000, and
		// nothing else is checked for them. vo.id must have at least three characters for
		// Substring.
		if(vo.id.Substring(0,3) == "309")
		{
 			if(OffLineHookData.getInstances().remainHookTime > 54000d)
			{
				StrongManager.GetInstance().BoolIsBagFuntion(vo.id,false);
				return;
			}
		}

		//装备
		EquipVO equip = vo as EquipVO;
		// Usable good equipment is switched on regardless of use_lvl.
		if(equip != null)
		{
			if(ItemCommand.isUseEquip(equip)&&ItemCommand.isGoodEquip(equip))
			{
				StrongManager.GetInstance().BoolIsBagFuntion(vo.id,true);
				return;
			}
		}

		// Above the player's level nothing is set, so any earlier flag for this id stays as it
		// was.
		if(vo.use_lvl > PlayerData.getInstance().data.lvl)
		{
			return;
		}

		//道具
		if(vo is PropsVO)
		{
			PropsVO props = vo as PropsVO;
            //excel中设置的功能开启入口

			if ((props.id).ToString().Substring(0, 2) == "20") {
                if (!RedPointManager.GetInstance().IsShow((int)_Thing.BAO_SHI)) return;
            }
            // An empty useFunctionOpen means no function gate; otherwise the flag is set only once
            // that function is open. A closed function leaves the flag unchanged rather than
            // clearing it.
            if(props.useFunctionOpen == "")
			{
				StrongManager.GetInstance().BoolIsBagFuntion(vo.id,true);
			}
			else
			{
				string open = props.useFunctionOpen;

				if(FunctionManager.GetInstance().IsOpenedFunction(open))
				{
					StrongManager.GetInstance().BoolIsBagFuntion(vo.id,true);
				}
			}
		}
	}



	/// <summary>
	/// Clears the flag for the id; refreshList calls it whenever a stack is deleted.
	/// </summary>
	private void RemovePropsVo(string id)
	{
		StrongManager.GetInstance().BoolIsBagFuntion(id,false);
	}

    //external
    //是否是可以立即使用or有用的道具
    public bool IsStrongPropsVO(PropsVO props)
    {
        // Decides whether a props item is worth using now. Null, a use_lvl above the player's
        // level, or a closed gate function returns false. The rest depends on the first three id
        // characters: 201/202 use IntensifyData.checkchangered, a fixed group is always true, and
        // others need a named function to be open. For 309, remainHookTime must also be at most
        // 54000. Any other prefix returns false.
        if (props == null)
        {
            return false;
        }
        if (props.use_lvl > PlayerData.getInstance().data.lvl)
        {
            return false;
        }
        if (props.useFunctionOpen != "")
        {
            string def = props.useFunctionOpen;

            if (!FunctionManager.GetInstance().IsOpenedFunction(def))
            {
                return false;
            }
        }

        switch (props.id.Substring(0, 3))
        {
            case "201":
            case "202":
                if (IntensifyData.checkchangered(props))
                {
                    return true;
                }
                break;
            case "304":  //食物
            case "305":  //药剂 
            case "310":  //自选宝箱
            case "313":  //自选宝箱
            case "314":  //技能特训秘笈书
            case "600":  //经验石
            case "601":  //初级            
            case "602":  //中级            
            case "603":  //高级  
            case "604":
                return true;
            case "306":  // 坐骑
            case "324":  //宝宝骑的
                if (FunctionManager.GetInstance().IsOpenedFunction("Ride"))
                {
                    return true;
                }
                break;
            case "307":  //神器前置道具                
                if (FunctionManager.GetInstance().IsOpenedFunction("Artifact"))
                {
                    return true;
                }
                break;
            case "321":  //抽奖
                if (FunctionManager.GetInstance().IsOpenedFunction("Daily"))
                {
                    return true;
                }
                break;
            case "322":  // 宠物            
            case "323":  // 宠物蛋            
            case "325":  //资质卡            
                if (FunctionManager.GetInstance().IsOpenedFunction("Pet"))
                {
                    return true;
                }
                break;
            case "606":  //神魂灵石           
                if (FunctionManager.GetInstance().IsOpenedFunction("GodSoul"))
                {
                    return true;
                }
                break;
            case "309":  // 离线挂机道具                
                if (FunctionManager.GetInstance().IsOpenedFunction("OfflineHook"))
                {
                    if (OffLineHookData.getInstances().remainHookTime <= 54000d)
                    {
                        return true;
                    }
                }
                break;
        }
        return false;
    }

    //externa
    //查找当前可用的道具：有用 or 逐渐恢复 or 功能未开启
    public List<PropsVO> FindStrongProps()
    {
        // Applies the same level, gate and prefix rules as IsStrongPropsVO to every propsTable
        // entry and collects the ones that pass. The two switches need to be kept in step; this
        // one has no 321 case. propsTable must have been built by setDataProvides.
        List<PropsVO> temp = new List<PropsVO>();
        for (int i = 0; i < propsTable.Count; i++)
        {
            if (propsTable[i].use_lvl > PlayerData.getInstance().data.lvl)
            {
                continue;
            }
            if (propsTable[i].useFunctionOpen != "")
            {
                string def = propsTable[i].useFunctionOpen;

                if (!FunctionManager.GetInstance().IsOpenedFunction(def))
                {
                    continue;
                }
            }

            switch (propsTable[i].id.Substring(0, 3))
            {
                case "201":
                case "202":
                    if (IntensifyData.checkchangered(propsTable[i]))
                    {
                        temp.Add(propsTable[i]);
                    }
                    break;
                case "304":  //食物
                case "305":  //药剂 
                case "310":  //自选宝箱
                case "313":  //自选宝箱
                case "314":  //技能特训秘笈书
                case "600":  //经验石
                case "601":  //初级            
                case "602":  //中级            
                case "603":  //高级    
                case "604":
                    temp.Add(propsTable[i]);
                    break;
                case "306":  // 坐骑
                case "324": //宝宝骑的
                    if (FunctionManager.GetInstance().IsOpenedFunction("Ride"))
                    {
                        temp.Add(propsTable[i]);
                    }
                    break;
                case "307":  //神器前置道具                
                    if (FunctionManager.GetInstance().IsOpenedFunction("Artifact"))
                    {
                        temp.Add(propsTable[i]);
                    }
                    break;
                case "322":  // 宠物            
                case "323":  // 宠物蛋            
                case "325":  //资质卡  
                    if (FunctionManager.GetInstance().IsOpenedFunction("Pet"))
                    {
                        temp.Add(propsTable[i]);
                    }
                    break;
                case "606":  //神魂灵石   
                    if (FunctionManager.GetInstance().IsOpenedFunction("GodSoul"))
                    {
                        temp.Add(propsTable[i]);
                    }
                    break;
                case "309":  // 离线挂机道具                
                    if (FunctionManager.GetInstance().IsOpenedFunction("OfflineHook"))
                    {
                        if (OffLineHookData.getInstances().remainHookTime <= 54000d)
                        {
                            temp.Add(propsTable[i]);
                        }
                    }
                    break;
            }
        }
        return temp;
    }

    //查找人物当前部位能力的最强装备
    public Dictionary<int, EquipVO> FindMaxEquip()
    {
        for (int i = 0; i < equipTable.Count; i++)
        {
            if (ItemCommand.isUseEquip(equipTable[i]))//主要是美人、职业
            {
                if (ItemCommand.isGoodEquip(equipTable[i]))
                {
                }
            }
            else
            {

            }
        }
        return null;
    }

    public void CreateQuilkTips()
    {
        // Adds a LEVEL_BOX tip for each queued level box whose use_lvl the player has reached.
        // Boxes still above the player's level stay queued for a later call.
        for(int i = 0;i< quilkTipsItemsLvBox.Count;i++)
        {
            string temp = quilkTipsItemsLvBox[i].id.Substring(0, 3);
            if (temp == "600")
            {
                if (PlayerData.getInstance().data.lvl >= quilkTipsItemsLvBox[i].use_lvl)
                {
                    QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.LEVEL_BOX, quilkTipsItemsLvBox[i]));
                }
            }
        }
    }

    /// <summary>
    /// Looks for an entry with the same uuid as vo and then removes vo from the list by reference;
    /// it returns after the first uuid match.
    /// </summary>
    public void ReMoveQuilkTips(ToolVO vo)
    {
        for (int i = 0; i < quilkTipsItemsLvBox.Count; i++)
        {
            if (vo.uuid == quilkTipsItemsLvBox[i].uuid)
            {
                quilkTipsItemsLvBox.Remove(vo);
                return;
            }
        }
    }

    /// <summary>
    /// Builds a standalone VO from a server SingleItem: a template by itemId with count and uuid,
    /// plus equipment info for EquipVO only. It is not placed in any table.
    /// </summary>
    public ToolVO SetEquipData(msg.SingleItem item)
    {
        ToolVO vo = MoreUtil.getVoById(item.itemId.ToString());
        vo.counts = item.count;
        vo.uuid = item.uuid;
        if (vo is EquipVO)
           vo.SetEquipInfo(item.iMsg);
        return vo;
    }

    /// <summary>
    /// Ignores a box whose uuid is already queued, so repeated scans do not duplicate tips.
    /// </summary>
    public void AddQuilkLvTips(ToolVO vo)
    {
        for (int i = 0; i < quilkTipsItemsLvBox.Count; i++)
        {
            if (quilkTipsItemsLvBox[i].uuid == vo.uuid)
            {
                return;
            }
        }
        quilkTipsItemsLvBox.Add(vo);
    }

    /// <summary>
    /// Records or overwrites the time for this uuid, so the value always reflects the most recent
    /// call.
    /// </summary>
    public void AddLimitItem(EquipVO vo) {
        if (limitVO.ContainsKey(vo.uuid)) {
            limitVO[vo.uuid] = TimeUtil.getNowTick() / 1000;
        }
        else {
            limitVO.Add(vo.uuid, TimeUtil.getNowTick() / 1000);
        }
    }


    /// <summary>
    /// Login scan that turns bag contents into quick tips. It records every time-limited equipment
    /// item first. Type-6 items with prefix 604/605 get a FAYIN_BOX tip when that function is open;
    /// type-6 items with prefix 600 are queued as level boxes. Both of those skip the rest of the
    /// checks, while other type-6 items fall through.
    /// </summary>
    void FindQuilkTipsItem()
    {
        for (int i = 0;i< itemList.Count;i++)
        {
            if (itemList[i].limitTime != 0 && itemList[i] is EquipVO)
            {
                AddLimitItem(itemList[i] as EquipVO);
            }
            if (itemList[i].type == 6)
            {
                if (itemList[i].id.Substring(0, 3) == "604" 
                    || itemList[i].id.Substring(0, 3) == "605")
                {
                    if (FunctionManager.GetInstance().IsOpenedFunction("Fayin"))
                    {
                        QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.FAYIN_BOX, itemList[i]));
                    }
                    continue;
                }
                else if(itemList[i].id.Substring(0, 3) == "600")
                {
                    AddQuilkLvTips(itemList[i]);
                    continue;
                }
            }
            // Prefix checks are exclusive: 601 to 603 and the two listed ids give PUTONG_BOX,
            // 310/313 and the listed id give SPECIA_ITEM, and 311 gives VIP_CAR. Equipment of part
            // 12 with limitTime -1 gives a tip only when the player wears nothing in part 12.
            string type = itemList[i].id.Substring(0, 3);
            if (type == "601" || type == "602" || type == "603"
				|| itemList[i].id == "6000040010001"
			    || itemList[i].id == "6000040010002")
            {
                QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.PUTONG_BOX, itemList[i]));
            }
            else if (type == "310" || type == "313"
			         || itemList[i].id == "3290040010001")
            {
                QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.SPECIA_ITEM, itemList[i]));
            }
            else if (type == "311")
            {
                // A 311 id needs at least 13 characters; when the 13th character is '1', no tip is
                // added.
                if (itemList[i].id[12] == '1') { }
                else
                    QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.VIP_CAR, itemList[i]));
            }
            else if (itemList[i] is EquipVO)
            {
                if (ToolUtil.getEquipsPart((itemList[i] as EquipVO).id) == 12 ){
                    if(itemList[i].limitTime == -1)
                    {
                        if (!PlayerData.getInstance().data.equipList.ContainsKey(12))
                            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.SPECIAEQUIP_GUOQI, itemList[i]));
                    }
                }
            }
        }
    }

    public string getItemUUId(string id)
    {
        // Walks _indexTable in hash order, not slot order, so with several stacks of one id any of
        // their uuids may be returned. When nothing matches it logs and returns null.
        IDictionaryEnumerator the = _indexTable.GetEnumerator();
        while (the.MoveNext())
        {
            ToolVO itemletvo = the.Value as ToolVO;
            if (itemletvo == null) continue;
            if (id == itemletvo.id)
            {
                return itemletvo.uuid;
            }
        }
        UnityEngine.Debug.LogError("背包不存在该物品");
        return null;
    }

    /// <summary>
    /// Returns a shallow Clone of one view, so callers can change the table but share the item
    /// objects. A negative index logs and returns null, and indexes above 6 throw from the list.
    /// </summary>
    public Hashtable getDataProvides(int index = 0) {
        if (_dataProvides == null) return null;
        packWinIndex = index;
        if (index <= -1)
        {
            packWinIndex = 0;
            DebugManager.LogError("PackListUtil.getDataProvides() param index can't less than 0,背包数据索引不能小于0");
            return null;
        }
        else if (index == 0)
        {
            int num = 0;
            // Drops null-valued keys while counting upward from key 0. Each removal lowers Count
            // by one, and num adds it back so the upper bound stays at the original key count.
            for (int i = 0; i < _dataProvides[0].Count + num; i++)
            {
                if (_dataProvides[0][i] == null)
                {
                    _dataProvides[0].Remove(i);
                    num++;
                }
            }
            for (int j = 0; j < _packCapacity; j++)
            {
                if (_dataProvides[0][j] != null) continue;
                // Assigning through the Hashtable indexer adds the key when it is missing. After
                // this loop every slot below _packCapacity is a key, with null marking an empty
                // slot.
                _dataProvides[0][j] = null; //空格子保留key
            }
            return _dataProvides[0].Clone() as Hashtable;
        }
        else
            return _dataProvides[index].Clone() as Hashtable;

    }
    /// <summary>
    /// Merges jewel counts from the category 2 view with pending jewel updates in PackUpdatePool.
    /// Flags 1 and 4 add the message count, flags 2 and 5 subtract it, and other flags are ignored.
    /// Only results above 0 are returned.
    /// </summary>
    public List<ToolVO> getAllJewel()
    {
        List<ToolVO> jewelData = new List<ToolVO>();
        Hashtable jewelTable = getDataProvides(2);
        List<UpdateItemByUuid> JewelMessage = PackUpdatePool.getAllJewel();
        // When the bag has more entries than there are messages, each bag entry is adjusted by
        // every matching message. Example: 5 held, message flag 2 count 2 → 3 returned.
        if (jewelTable.Values.Count > JewelMessage.Count)
        {
            foreach (object obj in jewelTable.Values)
            {
                var a = obj;
                ToolVO jewelvo = (a as ToolVO);
                ToolVO vo = MoreUtil.getVoById(jewelvo.id);
                vo.counts = (a as ToolVO).counts;
                for (int i = 0; i < JewelMessage.Count; i++)
                {
                    if (JewelMessage[i].item.itemId.ToString() == vo.id)
                    {
                        switch (JewelMessage[i].optFlag)
                        {
                            case 1:
                            case 4:
                                vo.counts = vo.counts + JewelMessage[i].item.count;
                                break;
                            case 2:
                            case 5:
                                vo.counts = vo.counts - JewelMessage[i].item.count;
                                break;
                        }
                    }
                }
                if (vo.counts > 0)
                {
                    jewelData.Add(vo);
                }
      
            }
        }
        else
        {
            // Otherwise each message is the driver. It starts as a VO with the message count (0
            // for delete flags), and a matching bag entry replaces it with bag count ± message
            // count.
            for (int i = 0; i < JewelMessage.Count; i++)
            {
           
                ToolVO messVo = MoreUtil.getVoById(JewelMessage[i].item.itemId);
                if (JewelMessage[i].optFlag == 2 || JewelMessage[i].optFlag == 5)
                {
                    messVo.counts = 0;
                }
                else
                {
                    messVo.counts = JewelMessage[i].item.count;
                }
                foreach (object obj in jewelTable.Values)
                {
                    var b = obj;
                    ToolVO jewelvo = (b as ToolVO);
                    if (JewelMessage[i].item.itemId.ToString() == jewelvo.id)
                    {
                        jewelvo = MoreUtil.getVoById(jewelvo.id);
                        jewelvo.counts = (b as ToolVO).counts;
                        switch (JewelMessage[i].optFlag)
                        {
                            case 1:
                            case 4:
                                jewelvo.counts = jewelvo.counts + JewelMessage[i].item.count;
                                break;
                            case 2:
                            case 5:
                                jewelvo.counts = jewelvo.counts - JewelMessage[i].item.count;
                                break;
                        }
                        messVo = jewelvo;
                    }
                    
                }
                if (messVo.counts > 0)
                {
                    jewelData.Add(messVo);
                }
               
            }
        }
        
       
        return jewelData;
    }

    //ToolVO 添加
    public void update(UpdateVO vo)
    {
        // Ignored until setDataProvides has built the tables.
        if (_indexTable == null) return;
        if (vo.type == UpdateConfig.ADD)
        {
			Add(vo);
		}
        else if (vo.type == UpdateConfig.DEL)
        {
			// Before a delete is applied, the flag for item 3090030010105 is cleared while
			// remainHookTime is at least 54000.
			if(OffLineHookData.getInstances().remainHookTime >= 54000f)
			{
				StrongManager.GetInstance().BoolIsBagFuntion("3090030010105",false);
			}

			Del(vo);
            HookControl.Instance.IsCanPickUp = true;
        }
        // Arms the deferred red-point pass only when the pool has drained, so a burst of updates
        // produces one ExecuteRed.
        if (PackUpdatePool.PoolIsNull())
        {
            allowCheckRed = true;  //execute red points
        }

    }

    /// <summary>
    /// Timer callback; does nothing unless update armed it.
    /// </summary>
    void CheckRed()
    {
        if (allowCheckRed)
            ExecuteRed();
    }

    /// <summary>
    /// Clears the flag first, so a batch runs at most once. BAO_SHI is set false and then true if
    /// any category 2 item passes IntensifyData.checkchangered. After that the shared checks and
    /// the replace-equipment hint are refreshed.
    /// </summary>
    void ExecuteRed()
    {
        allowCheckRed = false;
        AppFacade.getInstance().SendNotification("RefrshPackItemOver");
        Hashtable props = getDataProvides(2);
        RedPointManager.GetInstance().SetState((int)_Thing.BAO_SHI, false);
        IDictionaryEnumerator the = props.GetEnumerator();
        while (the.MoveNext())
        {
            object value = the.Value;
            if (value is ToolVO)
            {
                ToolVO vo = value as ToolVO;
                if (IntensifyData.checkchangered(vo))
                {
                    FunctionManager.GetInstance().IsOpenedFunction("BaoshiQiangqian");
                    RedPointManager.GetInstance().SetState((int)_Thing.BAO_SHI, true);
                    break;
                }
            }
        }
        Checksomerep();
        FindGoodEquip_Replace(equipTable);
    }







    /// <summary>
    /// Recomputes red points across systems that depend on bag contents and then sends
    /// rUsePackItem. It runs on every full rebuild and after each deferred batch.
    /// </summary>
    private void Checksomerep()
    {
        checkpetstonered();
	    CompoundCenter.CheckMaterialRed ();
	    CompoundCenter.CheckTicketRed ();
        RedPointDataManager.GetInstance().ChecksuitRedPoin();
        RedPointDataManager.GetInstance().CheckWashRedPoin();
        ChangeoccManager.GetInstance().Checkstarredpoint();
		ArtifactManager.GetInstance().checkred();
        RedPointManager.GetInstance().SetState((int)_Thing.JIZI, ActivityManager.GetInstance().JiZiRed());

        RedPointManager.GetInstance().SetState((int)_Thing.PEIJING_HUAGUI, MountAndPetDataCenter.checkIsFenjie());

		AppFacade.getInstance().SendNotification ("rUsePackItem");
    }

    /// <summary>
    /// For each incoming entry, a uuid already present in _uuidTable has its count increased in
    /// place and keeps its slot. Example: 3 held plus 2 gives 5. Only unknown uuids go through
    /// refreshList, so merged stacks do not get the strong-prop or time-limit processing.
    /// </summary>
    private void Add(UpdateVO vo)
    {
        List<PackUpdateVO> addList = new List<PackUpdateVO>();
        PackUpdateVO packVO;
        int n = vo.uList.Count;
        for (int i = 0; i < n; i++)
        {
            packVO = vo.uList[i];
            tmpToolVO = _uuidTable[packVO.uuid] as IToolVO;
            if (tmpToolVO != null)
            {
                tmpToolVO.counts += packVO.count;   // 覆盖uuid相同的包裹物品
            }
            else
            {
                addList.Add(packVO);                // 列表取得添加
            }
        }
        addUpdateList(addList);

        // Reads uList[0], so the add batch must not be empty. Adding item 4170010010001
        // re-evaluates the slot-unlock tip.
        if (vo.uList[0].id == "4170010010001") {
			CheckOpenPack();
        }
    }

    /// <summary>
    /// Subtracts each entry's count from its stored stack. Unknown uuids, null ids and stacks
    /// already at 0 or below are skipped. Example: 5 held, delete 2 → 3 and the stack stays; delete
    /// 5 → 0 and it is queued for removal.
    /// </summary>
    private void Del(UpdateVO vo)
    {
        List<PackUpdateVO> delList = new List<PackUpdateVO>();
        PackUpdateVO packVO;
        int n = vo.uList.Count;
        for (int i = 0; i < n; i++)
        {
            packVO = vo.uList[i];
            tmpToolVO = _uuidTable[packVO.uuid] as IToolVO;
            if (tmpToolVO == null) continue;
            if (tmpToolVO.id == null) continue;
            if (tmpToolVO.counts <= 0) continue;
            tmpToolVO.counts -= packVO.count;
            if (tmpToolVO.counts <= 0)
            {
                // The packet gets the stored slot and uuid so refreshList can find the stack
                // regardless of what the server sent.
                packVO.index = tmpToolVO.index;
                packVO.uuid = tmpToolVO.uuid;
                delList.Add(packVO);                 //删除有uuid的物品
            }
            // Runs for every processed entry, including stacks that still have items left.
            ItemCommand.RemoveTempPackEquip(packVO.uuid);
        }
        addUpdateList(delList, DEL);
    }



    // 添加更新列表 
    private void addUpdateList(List<PackUpdateVO> list, int action = ADD)
    {
        PLUUpdateItem item;
        PackUpdateVO packVO;
        int n = list.Count;
        for (int i = 0; i < n; i++)
        {
            packVO = list[i];
            item = new PLUUpdateItem();
            item.index = packVO.index;
            item.data = packVO;
            item.action = action;
            updataList.Add(item);
        }
        refreshList();
    }

    // 刷新列表 
    private void refreshList()
    {
        // Returns before setDataProvides has run. A delete removes the stack from every view, the
        // tips panel and its strong flag. An add builds the VO with fillProp, reuses an existing
        // uuid's slot or takes the first free one, and then registers it in every view.
        if (_indexTable == null) return;
        // 没东西时不执行 
        if (updataList.Count > 0)
        {
            // 更新列表 
            PLUUpdateItem item;
            IToolVO vo;
            int n = 0;
            for (; n < updataList.Count; n++)
            {
                item = updataList[n];

                if (item == null) continue;
                if (item.action == DEL)
                {
                    // 需要删除 
                    tmpToolVO = _uuidTable[item.data.uuid] as IToolVO;
                    if (tmpToolVO != null)
                    {
                        delFromTable(tmpToolVO);
                        if (tmpToolVO is EquipVO)
                        {
                            equipTable.Remove(tmpToolVO as EquipVO);
                        }
                        else
                        {
                            propsTable.Remove(tmpToolVO as PropsVO);
                        }
                        //--去掉全屏提示
                        QuilkTipsPanel.GetInstance().RemoveFullPack();
                        QuilkTipsPanel.GetInstance().RemovePackItem(tmpToolVO as ToolVO);
						RemovePropsVo(tmpToolVO.id);
                        itemList.Remove(tmpToolVO as ToolVO);
                        _dataProvides[0][tmpToolVO.index] = null;
                        // delFromTable already removed the key; this re-adds the uuid with a null
                        // value.
                        _uuidTable[item.data.uuid] = null;
                        tmpToolVO = null;
                    }

                }
                else if (item.action == ADD)
                {
                    vo = fillProp(item.data);
                    if (vo == null) continue;
                    if (vo.id == null || vo.id == "") continue;
                    // Entries with a negative server index are dropped before any slot is chosen.
                    if (vo.index < 0) continue;
                    if (vo.counts <= 0) continue;
                    (vo as ToolVO).isNew = item.data.new_tag == 0;
                    // 处理更新 
                    // 需加到背包格子里的物品 

					IToolVO oldVO = _uuidTable[item.data.uuid] as IToolVO;
                    // A known uuid means replacement: the old VO leaves the index, uuid and
                    // category views and the new one takes its slot.
                    if (oldVO != null)
                    {
						delFromTable(oldVO);
						vo.index = oldVO.index;
                    }
                    else
                    {
                        // When every slot below capacity is taken this returns _packCapacity, one
                        // past the last slot. Example: capacity 3 with slots 0 to 2 filled → 3.
                        vo.index = getNextNullIndex();
                    }

                    addToTable(vo);
                    itemList.Add(vo as ToolVO);

     				ToolVO newVO = vo as ToolVO;

					AddStrongPropsVo(newVO);
                    if(vo is EquipVO)
                    {
                        EquipVO vos = vo as EquipVO;
                        if(vos.limitTime != 0)
                        {
                            AddLimitItem(vos);
                        }
                    }
                }
            }
        }
        // The queue is always replaced, including when it was empty.
        updataList = new List<PLUUpdateItem>();
    }

    // 取得下个空白索引 
    private int getNextNullIndex() {
        // Linear scan from slot 0, so the lowest free slot is always chosen.
        int n = _packCapacity;
        for (int i = 0; i < n; i++) {
            if (_indexTable[i] == null) {
                return i;
            }
        }
        return n;
    }

    // 从表格中删除物品 
    private void delFromTable(IToolVO vo)
    {
		// Removes by uuid and slot, and then from the category and slot views.
		_uuidTable.Remove (vo.uuid);
		_indexTable.Remove (vo.index);
		delFromPackList (vo);
	}

    // 在表格中添加物品 
    private void addToTable(IToolVO vo)
    {
		// Category and slot views first, then an upsert in the index and uuid tables. The append
		// to equipTable or propsTable has no duplicate check.
		addToPackList (vo);

		if(_indexTable.ContainsKey(vo.index))
			_indexTable[vo.index] = vo;
		else _indexTable.Add(vo.index, vo);

		if(_uuidTable.ContainsKey(vo.uuid))
			_uuidTable[vo.uuid] = vo;
		else _uuidTable.Add(vo.uuid, vo);

        if (vo is EquipVO){
            equipTable.Add(vo as EquipVO);
        }
        else{
            propsTable.Add(vo as PropsVO);
        }
    }

    //增加到对应的数据列表
    private void addToPackList(IToolVO vo) {
        // Items whose getFirstType is 0 or less are put in no _dataProvides table, not even table
        // 0, so getDataProvides and the count queries never see them.
        int index = ToolUtil.getFirstType(vo.id);
        if (index > 0) {
            _dataProvides[index][vo.index] = vo;
            _dataProvides[0][vo.index] = vo;
        }
    }

    //删除
    private void delFromPackList(IToolVO vo) {
        // Category tables are keyed by slot, but the entry is found by comparing each value's
        // index, and only the first match is removed.
        int index = ToolUtil.getFirstType(vo.id);
        if (index > 0) {
            IDictionaryEnumerator ideToPackList = _dataProvides[index].GetEnumerator();
            while (ideToPackList.MoveNext()) {
                if (vo.index == (ideToPackList.Value as IToolVO).index) {
                    _dataProvides[index].Remove(ideToPackList.Key);
                    break;
                }
            }
        }
        _dataProvides[0][vo.index] = null;  //全部的背包里面进行清空，保留key
    }

    /// <summary>
    /// Changes only the _dataProvides views; the index and uuid tables and the lists are untouched.
    /// </summary>
    public void addOrDelete(IToolVO vo, bool isAdd)
    {
        if (isAdd) addToPackList(vo);
        else delFromPackList(vo);
    }

    // 填充属性 
    public IToolVO fillProp(PackUpdateVO item)
    {
        // Builds a VO from a server entry, or returns null when MoreUtil.PackVo does not know the
        // id. Slot, uuid, count, bind and packType come straight from the packet. item.iMsg must
        // be non-null because SetEquipInfo and remainValidTm both read it.
        IToolVO vo = MoreUtil.PackVo(item.id);
      
        if (vo == null)
        {
            return null;
        }

        vo.uuid = item.uuid;
        vo.packType = item.packType;
        vo.index = item.index;
        vo.counts = item.count;
        vo.bind = item.bind;

        // 填充装备数据 
        vo.SetEquipInfo(item.iMsg);
      
        vo.limitTime = Convert.ToInt64(item.iMsg.remainValidTm);

        // 填充表格数据 
        return vo;
    }

    // external 
    // 填充属性,直接传vo
    public IToolVO getVoByPackUpdateVO(PackUpdateVO vo)
    {
        // Same as fillProp; the result is not stored anywhere.
        return fillProp(vo);
    }

    // external 
    // 判断背包是否满了 
    public bool isFull(bool flyTxt = false)
    {
        // Full when itemList holds at least packCounts items; items without a slot count too. When
        // sell candidates exist it also opens the sell dialog with SellMyAlert as its callback, so
        // callers that only test for fullness will show that dialog.
        bool result = false;
        if (currCounts >= packCounts)
        {
            if (flyTxt)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("105139"));
            }
            equipSells = getSellItemAll();
            if (equipSells.Count > 0)
            {
                MyAlert.cancelEnable = true;
                MyAlert.getInstance().showWindow(LanUtil.getValue("105217"), SellMyAlert, "", null, 0, false, 24, 450, 250, 480, true);
				return true;
            }
			result = true;
        }
        else result = false;
        return result;
    }


    /// <summary>
    /// Rebuilds the candidate list when the dialog is confirmed, so it reflects the bag at that
    /// moment. It sends one DelItemByUuid with count 1 per equipment item through the sSellAllEquip
    /// notification.
    /// </summary>
    public void SellMyAlert()
    {
        SoldItemList msg = new SoldItemList();
		List<DelItemByUuid> dell = new List<DelItemByUuid>();
        equipSells = getSellItemAll();
        for (int i = equipSells.Count, j = 0; j < i; j++)
        {
            EquipVO temp = equipSells[j];
            DelItemByUuid item = new DelItemByUuid();
            item.uuid = temp.uuid;
            item.count = 1;
            dell.Add(item);
        }
        msg.itemList = dell;
        OneKeySellWindow.oneKeySaleOK = true;
        AppFacade.getInstance().SendNotification("sSellAllEquip", msg);
    }
    // external 
    // 根据索引查找数据 
    public ToolVO getData(int index) {
        // Lookup by slot; returns null before setDataProvides or for an empty slot.
        if (_indexTable == null) return null;
        return _indexTable[index] as ToolVO;
    }

    // external 
    // 根据uuid查找数据
    public ToolVO getData(string uuid) {
        // Lookup by uuid; a deleted uuid returns null because refreshList leaves its key with a
        // null value.
        if (_uuidTable == null) return null;
        return _uuidTable[uuid] as ToolVO;
    }

    // 根据物品id获取对应数量 背包+临时背包
    public PackInfoVO getDragInfoVO(string id, bool ignoreBind = true) {
        // Sums matching stacks in the view for this id's getFirstType and then adds the count
        // still queued in PackUpdatePool. ignoreBind is passed to ToolUtil.equalsId. packType,
        // index and bind come from the last match in hash order. The uuid is the first stack with
        // bind 1 found, or else the first other stack. Example: stacks of 3 (bind 1) and 2 (bind
        // 0) plus 1 pooled give counts 6 and the bound stack's uuid.
        int dragCount = PackUpdatePool.GetItemCount(id);
        PackInfoVO totalDrageVO = new PackInfoVO();
        // Before setDataProvides it returns an empty result without the pooled count.
        if (_indexTable == null)
            return totalDrageVO;
        int index = ToolUtil.getFirstType(id);
        IDictionaryEnumerator ide = _dataProvides[index].GetEnumerator();
        string boundUuid = null;
        IToolVO noBoundVO = null;
        while (ide.MoveNext()) {
            if (ide.Value == null) continue;
            IToolVO vo = ide.Value as IToolVO;
            if (ToolUtil.equalsId(id, vo.id, ignoreBind)) {
                totalDrageVO.counts += vo.counts;
                totalDrageVO.packType = vo.packType;
                totalDrageVO.index = vo.index;
                if (vo.bind == 1) {
                    if (boundUuid == null)
                        boundUuid = vo.uuid;
                }
                else {
                    if (noBoundVO == null)
                        noBoundVO = vo;
                }
                totalDrageVO.bind = vo.bind;
            }
        }
        if (noBoundVO != null && boundUuid == null) {
            boundUuid = noBoundVO.uuid;
        }
        totalDrageVO.uuid = boundUuid;
        totalDrageVO.counts += dragCount;
        return totalDrageVO;
    }

    public int GetPeiTelvarelHuaCount()
    {
        // Sums bag-plus-pool counts for every id listed under ALLPetjinghua in the pet config,
        // skipping "0" entries, and narrows the total to int.
        long grass = 0;
        Dictionary<string, object> cfgDic = MountEvolutionConfig.getPetConfig();
        List<object> grassses = JsonUtil.getMiniObject(cfgDic, "ALLPetjinghua") as List<object>;//植物液
        for (int i = 0; i < grassses.Count; i++)
        {
            if (grassses[i].ToString() != "0")
            {
                long Itemcounts = PackListUtil.getInstance().getDragInfoVO(grassses[i].ToString()).counts;

                grass += Itemcounts;
            }
        }
        return (int)grass;
    }

    /// <summary>
    /// Returns items with id prefix 112 and limitTime above 0 whose character at position 10 equals
    /// speciaId as text. Because only one character is compared, a speciaId of two or more digits
    /// matches nothing. Example: speciaId 3 matches ids with '3' there.
    /// </summary>
    public List<ToolVO> getItemListBySpecia(int speciaId)
    {
        List<ToolVO> VoList = new List<ToolVO>();
        if (itemList == null || itemList.Count <= 0)
        {
            return VoList;
        }
        else
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i].id.Substring(0, 3) == "112" && itemList[i].limitTime > 0)
                {
                    if (itemList[i].id.Substring(10, 1) == speciaId.ToString())
                    {
                        VoList.Add(itemList[i]);
                    }
                }
            }
            return VoList;
        }
    }

    // 根据物品id串获取对应数量 背包+临时背包
    public PackInfoVO getDragInfoVO(string[] id) {
        // Multi-id version of getDragInfoVO. It uses exact id equality with no bind handling and
        // looks only in the view of the first id's getFirstType. The pooled count comes from
        // GetItemsCount, and it returns null, not an empty result, before setDataProvides.
        if (_indexTable == null) return null;
        PackInfoVO totalDrageVO = new PackInfoVO();
        int index = ToolUtil.getFirstType(id[0]);
        int dragCount = PackUpdatePool.GetItemsCount(id);
        IDictionaryEnumerator ide = _dataProvides[index].GetEnumerator();
        string boundUuid = null;
        IToolVO noBoundVO = null;
        while (ide.MoveNext()) {
            if (ide.Value == null) continue;
            IToolVO vo = ide.Value as IToolVO;
            for (int i = 0; i < id.Length; i++) {
                if (id[i].Equals(vo.id)) {
                    totalDrageVO.counts += vo.counts;
                    totalDrageVO.packType = vo.packType;
                    totalDrageVO.index = vo.index;
                    if (vo.bind == 1) {
                        if (boundUuid == null)
                            boundUuid = vo.uuid;
                    }
                    else {
                        if (noBoundVO == null)
                            noBoundVO = vo;
                    }
                    totalDrageVO.bind = vo.bind;
                }
            }
        }
        if (noBoundVO != null && boundUuid == null) {
            boundUuid = noBoundVO.uuid;
        }
        totalDrageVO.uuid = boundUuid;
        totalDrageVO.counts += dragCount;
        return totalDrageVO;
    }

    /// <summary>
    /// Concatenates per-id results in argument order; a repeated id yields its items twice.
    /// </summary>
    public List<ToolVO> getItemsBy_Ids(string[] ids) {
        List<ToolVO> itemVOs = new List<ToolVO>();
        for (int i = 0; i < ids.Length; i++) {
            itemVOs.AddRange(getItemsBy_id(ids[i]));
        }
        return itemVOs;
    }

    /// <summary>
    /// Exact id matches over itemList, including items that got no slot.
    /// </summary>
    public List<ToolVO> getItemsBy_id(string id) {
        List<ToolVO> itemVOs = new List<ToolVO>();
        for (int i = 0; i < itemList.Count; i++) {
            if (itemList[i].id == id) {
                itemVOs.Add(itemList[i]);
            }
        }
        return itemVOs;
    }

    // 根据物品id获取对应数量 背包+临时背包 返回list
    public List<PackInfoVO> getDragInfoVOList(string id) {
        // One PackInfoVO per matching stack. Each one gets the full pooled count for the id added.
        // Example: stacks of 3 and 4 with 2 pooled give 5 and 6.
        if (_indexTable == null) return null;
        List<PackInfoVO> packInfoList = new List<PackInfoVO>();
        int index = ToolUtil.getFirstType(id);
        IDictionaryEnumerator ide = _dataProvides[index].GetEnumerator();
        while (ide.MoveNext()) {
            if (ide.Value == null) continue;
            IToolVO vo = ide.Value as IToolVO;
            if (id.Equals(vo.id)) {
                int dragCount = PackUpdatePool.GetItemCount(vo.id);
                PackInfoVO dragVO = new PackInfoVO();
                dragVO.counts = vo.counts;
                dragVO.counts += dragCount;
                dragVO.packType = vo.packType;
                dragVO.index = vo.index;
                dragVO.bind = vo.bind;
                dragVO.uuid = vo.uuid;
                packInfoList.Add(dragVO);
            }
        }
        return packInfoList;
    }

    // external 
    // 根据物品id获取对应数量 背包
    public ToolVO getVoInBag(string id, bool isEquip = false) {
        // Fills a template VO from the summed bag information. The single-id getDragInfoVO never
        // returns null, so the counts branch is the normal path. With isEquip, equipment info
        // comes from the first raw entry with this id.
        PackInfoVO byInfoVO = getDragInfoVO(id);
        ToolVO mallVO = MoreUtil.getVoById(id);
        if (mallVO == null) return null;
        if (byInfoVO == null) {
            mallVO.counts = 0;
        }
        else {
            mallVO.counts = byInfoVO.counts;
            mallVO.index = byInfoVO.index;
            mallVO.packType = byInfoVO.packType;
            mallVO.bind = byInfoVO.bind;
            mallVO.uuid = byInfoVO.uuid;
            if (isEquip) {
                mallVO.SetEquipInfo(getPackItemIMsg(id));
            }
        }
        return mallVO;
    }



    // 根据物品id、及其绑定类型获取对应数量 只遍历背包格子 
    public ToolVO getVoByBindType(string id, int bindType1, int bindType2 = -1)
    {
        // Scans the all-slots view for stacks of this id whose bind equals either bind type and
        // sums their counts. It takes index and uuid from the stack that passes the slot
        // comparison below. MoreUtil.getVoById must know the id, because the result is written
        // onto its VO.
        if (_indexTable == null) return null;
        PackInfoVO totalDrageVO = new PackInfoVO();
        IDictionaryEnumerator ide = _dataProvides[0].GetEnumerator();
        IToolVO vo;
        while (ide.MoveNext()) {
            if (ide.Value == null) continue;
            vo = ide.Value as IToolVO;
            if (id.Equals(vo.id) && (vo.bind == bindType1 || vo.bind == bindType2)) {
                totalDrageVO.counts += vo.counts;
                totalDrageVO.packType = vo.packType;
                if (totalDrageVO.index == 0 || totalDrageVO.index > vo.index) {
                    totalDrageVO.index = vo.index;
                    totalDrageVO.uuid = vo.uuid;
                }
                 totalDrageVO.bind = vo.bind;
            }
        }

        ToolVO mallVO = MoreUtil.getVoById(id);
        mallVO.counts = totalDrageVO.counts;
        mallVO.index = totalDrageVO.index;
        mallVO.uuid = totalDrageVO.uuid;
        mallVO.packType = totalDrageVO.packType;
        mallVO.bind = totalDrageVO.bind;
        return mallVO;
    }


    // external 
    // 获取包裹容量 
    public int packCounts
    {
        // The setter only records the old value on a real change; existing slots are not re-laid
        // out.
        get { return _packCapacity; }
        set
        {
            if (_packCapacity == value) return;
			old_packCapacity = _packCapacity;
			_packCapacity = value;
        }
    }

    // external 
    // 获取包裹容量 
    public int currCounts
    {
        // Counts itemList, so items without a slot are included; it returns 0 before
        // setDataProvides.
        get
        {
            if (itemList != null) return itemList.Count;
            else return 0;
        }
    }

    // external
    // 更新数量
    public void updateCount(IToolVO vo)
    {
        // Applies a count change only for packType 2 items with a slot index from 1 up to
        // _indexTable.Count. An empty slot takes vo itself; an occupied slot has just its counts
        // overwritten. A count of 0 empties the slot and drops the uuid. The same is then mirrored
        // on the all-slots view, while category views and lists are left as they were.
        if (_indexTable == null || _indexTable.Count < vo.index || vo.index <= 0 || vo.packType != 2) return;

        IToolVO bagVO = _indexTable[vo.index] as IToolVO;


        if (bagVO == null)
        {
            _indexTable[vo.index] = vo;
            _uuidTable[vo.uuid] = vo;
        }
        else
        {
            (_indexTable[vo.index] as ToolVO).counts = vo.counts;
        }

        //服务器没有删除物品背包
        if (vo.counts == 0)
        {
            _indexTable[vo.index] = null;
            _uuidTable.Remove(vo.uuid);
        }

        bagVO = _dataProvides[0][vo.index] as ToolVO;
        if (bagVO == null)
        {
            _dataProvides[0][vo.index] = vo;
        }
        else
        {
            (_dataProvides[0][vo.index] as ToolVO).counts = vo.counts;
        }
        if (vo.counts == 0)
        {
            _dataProvides[0][vo.index] = null;
        }

    }

    /// <summary>
    /// Equipment from the all-slots view without a fashionVo, ordered by EquipSort.
    /// </summary>
    public List<object> GetEquipOnPack() {
        List<object> EquipOnList = new List<object>();
        Hashtable packdata = getDataProvides();
        IDictionaryEnumerator ide = packdata.GetEnumerator();
        while (ide.MoveNext()) {
            object a = ide.Value;
            if (a is EquipVO && (a as EquipVO).fashionVo == null)
                EquipOnList.Add(a as EquipVO);
        }
        EquipOnList.Sort(EquipSort);
        return EquipOnList;
    }

    /// <summary>
    /// Auction candidates: items that ItemCommand.IsAuction accepts and that have TuiJianPrice
    /// above 0. Equipment with a fashionVo or any jewels is skipped; the continue after adding
    /// equipment keeps it from being added twice.
    /// </summary>
    public List<ToolVO> getAllPackData() {
        List<ToolVO> PackOnList = new List<ToolVO>();
        Hashtable packdata = getInstance().getDataProvides();
        IDictionaryEnumerator ide = packdata.GetEnumerator();
        while (ide.MoveNext()) {
            if (ide.Value == null) continue;
            ToolVO ToolVo = ide.Value as ToolVO;
            if (ToolVo is EquipVO) {
                EquipVO uEquip = ToolVo as EquipVO;
                if (uEquip.fashionVo != null || (uEquip.jewel_list != null && uEquip.jewel_list.Count > 0)) {//时装不能拍卖
                    continue;
                }

                if (ItemCommand.IsAuction(ToolVo.id) && ToolVo.TuiJianPrice > 0) {
                    PackOnList.Add(ToolVo);
                    continue;
                }

            }
            if (ItemCommand.IsAuction(ToolVo.id) && ToolVo.TuiJianPrice > 0) {
                PackOnList.Add(ToolVo);
            }

        }

        return PackOnList;
    }

    /// <summary>
    /// Ascending by part, then color, then ToolUtil.getEquipsquality.
    /// </summary>
    int EquipSort(object a, object b) {
        if ((a as EquipVO).part != (b as EquipVO).part) {
            if ((a as EquipVO).part > (b as EquipVO).part)
                return 1;
            else if ((a as EquipVO).part == (b as EquipVO).part)
                return 0;
            else
                return -1;
        }
        else {
            if ((a as EquipVO).color != (b as EquipVO).color) {
                if ((a as EquipVO).color > (b as EquipVO).color)
                    return 1;
                else
                    return -1;
            }
            else {
                if (ToolUtil.getEquipsquality((a as EquipVO).id) > ToolUtil.getEquipsquality((b as EquipVO).id))
                    return 1;
                else if (ToolUtil.getEquipsquality((a as EquipVO).id) == ToolUtil.getEquipsquality((b as EquipVO).id))
                    return 0;
                else
                    return -1;
            }
        }
    }

    /// <summary>
    /// 判断背包格子是否足够
    /// </summary>
    /// <returns></returns>
    public bool canPutInto(string id) {
        // The id 3990040000001 always fits, and 7-character ids are checked against the beast bag
        // instead. Otherwise, when the item count equals capacity, a props id fits only if one of
        // its stacks in the all-slots view is below overlap.
        if (id == "3990040000001") return true;
        if (id.Length == 7) {
            return !BeastBagDataPanel.getInstance().BeastBagIsFull(false);
        }
        if (packCounts == currCounts)//格子满了
        {
            if (ToolUtil.isProps(id))
            {
                IDictionaryEnumerator ide = _dataProvides[0].GetEnumerator();
                while (ide.MoveNext())
                {
                    ToolVO vo = ide.Value as ToolVO;
                    if (vo != null && vo.id == id)
                    {
                        if (vo.counts < vo.overlap) return true; 
                    }
                }
            }
            return false;
        }
        return true;
    }



    /// <summary>
    /// 获取当前角色金币数量还差多少可以兑换指定数量的铜币
    /// </summary>
    /// <param name="needBindCopper">需要兑换的铜币数量</param>
    /// <returns>差额</returns>
    public static int GetLackCopperGold(int needBindCopper)
    {
        // Returns 0 when copper already covers the need, otherwise the rounded-up shortfall
        // divided by the configured rate. Example: own 1000, need 2550, rate 100 → ceil(15.5) =
        // 16.
        double ownCopper = PlayerData.getInstance().data.moneyData.copper;
        if (ownCopper >= needBindCopper) return 0;
        double totalNeedCopper = needBindCopper - ownCopper;
        float rate = (JsonUtil.getInt(IntensifyConfig.getConfig(), "money_exchange_rate.gold_to_bind_copper")) * 1.0f;
        int returnValue = (int)Math.Ceiling(totalNeedCopper / rate);
        return returnValue;
    }

	public bool isRequestBag()
	{
		// True once setDataProvides has run with a non-null list.
		return _indexTable != null;
	}

    public void clear()
    {
        // Clears queued level boxes and re-arms the login block for the next setDataProvides; the
        // bag tables are kept.
        quilkTipsItemsLvBox.Clear();
		isLoginGame = true;
    }
}
