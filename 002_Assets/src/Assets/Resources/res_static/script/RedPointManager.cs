/*
 * Tracks red-point flags by integer type and pushes every change to each registered RedPoint and
 * to StrongManager. A lazily created singleton loads its conditions from the "Condition" section
 * of the redPoint config. It also registers a RedPointMediator, which forwards pack notifications
 * here. A stored flag counts as shown only when the type's condition is open and the type is not
 * banned, and IsShow checks both. Item updates are ignored until PackInit schedules RealInitPack,
 * which scans the pack once; after RemoveAll, PackInit is needed again.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;

public class RedPointManager
{
    private static RedPointManager instance;
    /// <summary>
    /// Set by the constructor, so it becomes true on the first GetInstance call; RemoveAll does not
    /// reset it.
    /// </summary>
    public static bool isInited = false;
    // 红点类型 (type 的名字, 值同 RedPointType)
    public enum MsgID
    {
        EQUIPINTENSIFY = RedPointType.EquipStrengthen,  //强化
        EQUIPINLAY = RedPointType.EquipInlay,           //镶嵌
        SHENGYUAN_INTENSIFY_ID = RedPointType.EquipSuit,//圣装
        MWBONE_TYPE = RedPointType.PetGrowUp,           //宝物培养
        MWEQUIP_TYPE = RedPointType.PetLevelUp,         //宝物吞噬装备
    }
    /// <summary>
    /// Gates UpdateItems: false until RealInitPack runs, and RemoveAll sets it back to false.
    /// </summary>
    bool isInitPack = false;
    /// <summary>
    /// 红点列表
    /// </summary>
    List<RedPoint> redPointList;
    /// <summary>
    /// 红点数据
    /// 注意:这个数据没有考虑红点功能是否开放
    /// </summary>
    Dictionary<int, bool> redPointData;
    /// <summary>
    /// 强制屏蔽红点检测类型列表
    /// </summary>
    List<int> banCheckList;
    /// <summary>
    /// Holds this manager as its view component and calls UpdateItems and PackInit when pack
    /// notifications arrive.
    /// </summary>
    RedPointMediator redPointMediator;
    /// <summary>
    /// 红点配置
    /// </summary>
    List<RedPointConditionVO> condtionVOList;
    /// <summary>
    /// Loads the condition list that IsOpen, ItemChange and FunctionChange read; nothing in this
    /// class rebuilds it afterwards, and RemoveAll leaves it in place.
    /// </summary>
    private RedPointManager()
    {
        isInited = true;
        redPointData = new Dictionary<int, bool>();
        redPointList = new List<RedPoint>();
        banCheckList = new List<int>();
        redPointMediator = new RedPointMediator(this, RedPointMediator.Name);
        AppFacade.getInstance().RegisterMediator(redPointMediator);
        InitCondtion();
    }
    public static RedPointManager GetInstance()
    {
        if (instance == null)
        {
            instance = new RedPointManager();
        }
        return instance;
    }


    /// <summary>
    /// 获取类型绑定列表
    /// </summary>
    public List<int> GetBindList(string redPointName)
    {
        List<int> list = new List<int>();
		object obj = JsonUtil.getMiniObject(GetConfig(), redPointName);
		if(obj == null)
			return list;
		List<object> objList = obj as List<object>;
		if(objList == null)
			return list;
		for (int i = 0; i < objList.Count; i++)
		{
		    int item = 0;
		    try
		    {
		        if (int.TryParse((objList[i]).ToString(), out item))
		        {
		            list.Add(item);
		        }
		    }
		    catch
		    {
		        Debug.LogError("找不到红点功能："+item);
		    }
		}
		return list;
    }
    /// <summary>
    /// Computes the shown state once, asks every registered RedPoint to refresh itself for this
    /// type, then passes the same result to StrongManager.
    /// </summary>
    private void UpdateState(int type)
    {
		bool res = IsShow(type);
		for (int i = 0; i < redPointList.Count; i++)
		{
			redPointList[i].UpdateState(type);
		}

        StrongManager.GetInstance().BoolIsShowStrong(type, res);
        
    }
    /// <summary>
    /// Stores the raw flag even when the type is closed or banned. IsShow filters it later, so
    /// reopening or unbanning the type brings back the stored value.
    /// </summary>
    public void SetState(int type, bool isShow)
    {
        redPointData[type] = isShow;
        //再次进行更新吧
		UpdateState(type);
    }
    /// <summary>
    /// A type with no stored flag reads as false. Example: after SetState(5, true), a banned type 5
    /// returns false; after RemoveBanChect(5) it returns true if its condition is open.
    /// </summary>
    public bool IsShow(int type)
    {
		bool open = IsOpen(type);
		if(open == false)
			return false;
		bool ban = IsBanCheck(type);
		if(ban == true)
			return false;
		bool isShow = false;
		redPointData.TryGetValue(type,out isShow);
        return isShow;
    }
    /// <summary>
    /// 该类型的红点是否亮着 (同 IsShow)
    /// </summary>
    public static bool HaveRedPoint(int type)
    {
        return GetInstance().IsShow(type);
    }
    public void AddRedPoint(RedPoint point)
    {
        // Each registered point gets an UpdateState call for every type change; List.Add accepts
        // the same point twice.
        redPointList.Add(point);
    }
    public void RemoveRedPoint(RedPoint point)
    {
        redPointList.Remove(point);
    }

    private Dictionary<string, object> GetConfig()
    {
        // The as cast yields null when the redPoint config is missing or is not a dictionary.
        Dictionary<string, object> configObj = ConfigManager.getInstance().getMiniJson("redPoint") as Dictionary<string, object>;
        return configObj;
    }

    /// <summary>
    /// Keeps the condition list and the singleton itself; UpdateItems then ignores updates until
    /// PackInit runs again.
    /// </summary>
    public void RemoveAll()
    {
        redPointList.Clear();
        banCheckList.Clear();
        redPointData.Clear();
        isInitPack = false;
    }

	/// <summary>
	/// For each changed pack entry, rechecks the matching red-point conditions and also tells
	/// TaskManager; SoulManager then refreshes equipment once per batch.
	/// </summary>
	public void UpdateItems(UpdateVO updateVO)
	{
	    if (isInitPack == false)
	        return;
		foreach (PackUpdateVO item in updateVO.uList)
		{
			ItemChange(item.id);
			TaskManager.GetInstance().ItemChange(item.id);
		}
        SoulManager.GetInstance().UpdateRedPointEquip();
	}

    /// <summary>
    /// Only conditions that list this item id and whose function is open are rechecked, and each
    /// one's IsPass result becomes that type's stored flag through SetState.
    /// </summary>
    void ItemChange(string id)
    {
        //先找到与此道具ID匹配的,找到之后 检查是否开启
        List<RedPointConditionVO> find = condtionVOList.FindAll(item => (item.ContainItem(id) && item.IsOpen()));
        for (int i = 0; i < find.Count; i++)
        {
            RedPointConditionVO item = find[i];
            bool isShow = item.IsPass();
            RedPointManager.GetInstance().SetState(item.type, isShow);
        }
        SoulManager.GetInstance().UndateRedPointItem(id);
    }

    /// <summary>
    /// 某个功能全部刷新
    /// </summary>
    /// <param name="type"></param>
    public void FunctionChange(string type)
    {
        List<RedPointConditionVO> find = condtionVOList.FindAll(item => ((item.functionOpen == type) && item.IsOpen()));
        if (find == null)
            return;
        for (int i = 0; i < find.Count; i++)
        {
            RedPointConditionVO item = find[i];
            bool isShow = item.IsPass();
            RedPointManager.GetInstance().SetState(item.type, isShow);
        }
    }

    /// <summary>
    /// Each key under Condition is parsed as the red-point type, so a non-numeric key makes
    /// int.Parse throw; each value supplies a name, a dependent pair, an item list and
    /// functionOpen.
    /// </summary>
    void InitCondtion()
    {
        condtionVOList = new List<RedPointConditionVO>();
        Dictionary<string, object> conditionObj = JsonUtil.getMiniObject(GetConfig(), "Condition") as Dictionary<string, object>;
        // Without a Condition section the list stays empty, and IsOpen then returns true for every
        // type.
        if (conditionObj == null)
            return;
        var enumerator = conditionObj.GetEnumerator();
        while (enumerator.MoveNext())
        {
            object value = enumerator.Current.Value;
            RedPointConditionVO vo = new RedPointConditionVO();
            vo.type = int.Parse(enumerator.Current.Key);
            vo.name = JsonUtil.getString(value, "name");
            vo.dependentType = JsonUtil.getString(value, "dependent.0");
            vo.dependentParam = JsonUtil.getMiniObject(value, "dependent.1");
            List<object> items = JsonUtil.getMiniObject(value, "item") as List<object>;
            // Each item entry is read as an id at key "0" and a required count at key "1".
            for (int i = 0; i < items.Count; i++)
            {
                object item = items[i];
                RedPointConditionVO.ItemVO itemVO = new RedPointConditionVO.ItemVO();
                itemVO.id = JsonUtil.getString(item, "0");
                itemVO.count = JsonUtil.getInt(item, "1");
                vo.items.Add(itemVO);
            }
            string functionOpen = JsonUtil.getString(value, "functionOpen");
            vo.functionOpen = functionOpen;
            condtionVOList.Add(vo);
        }
    }

    /// <summary>
    /// Uses the first condition that has this type. A type with no configured condition counts as
    /// open, so it shows whenever its flag is set.
    /// </summary>
    public bool IsOpen(int type)
    {
        RedPointConditionVO condition = null;
        for (int i = condtionVOList.Count,j=0; j < i; j++)
        {
            if (condtionVOList[j].type == type)
            {
                condition = condtionVOList[j];
                break;
            }
        }
        if (condition == null)
            return true;
        return condition.IsOpen();
    }

    /// <summary>
    /// Sets the ready flag first, so UpdateItems starts handling updates. It then replays every
    /// ToolVO in packs 3 and 4 through ItemChange and TaskManager.
    /// </summary>
    void RealInitPack()
    {
        isInitPack = true;
        Hashtable hashTable1 = PackListUtil.getInstance().getDataProvides(3);

        foreach (DictionaryEntry item in hashTable1)
        {
            if(item.Value is ToolVO)
            {
                ToolVO vo = item.Value as ToolVO;
                ItemChange(vo.id);
                TaskManager.GetInstance().ItemChange(vo.id);
            }
        }
        Hashtable hashTable2 = PackListUtil.getInstance().getDataProvides(4);
        foreach (DictionaryEntry item in hashTable2)
        {
            if (item.Value is ToolVO)
            {
                ToolVO vo = item.Value as ToolVO;
                ItemChange(vo.id);
                TaskManager.GetInstance().ItemChange(vo.id);

            }
        }
        // Items in pack 1 go only to TaskManager, so they never change red-point flags here.
        Hashtable hashTable3 = PackListUtil.getInstance().getDataProvides(1);
        foreach (DictionaryEntry item in hashTable3)
        {
            if (item.Value is ToolVO)
            {
                ToolVO vo = item.Value as ToolVO;
                TaskManager.GetInstance().ItemChange(vo.id);

            }
        }
        SoulManager.GetInstance().UpdateRedPointEquip();
    }
    /// <summary>
    /// 强制屏蔽某个类型的检测，屏蔽后它自己，还有它所绑定的都会被屏蔽检测
    /// </summary>
    /// <param name="type"></param>
    public void AddBanCheck(int type)
    {
        if (IsBanCheck(type))
            return;
        bool old = IsShow(type);
        banCheckList.Add(type);
        UpdateState(type);
    }
    /// <summary>
    /// 去除强制关闭红点检测类型
    /// </summary>
    public void RemoveBanChect(int type)
    {
        if (IsBanCheck(type))
        {
            banCheckList.Remove(type);
            UpdateState(type);
        }
    }
    public bool IsBanCheck(int type)
    {
        return banCheckList.Contains(type);
    }

    /// <summary>
    /// Returns at once after the pack scan has run; otherwise RealInitPack is scheduled on
    /// FrameTimerManager, not run here, so the scan happens later.
    /// </summary>
    public void PackInit()
    {
        if (isInitPack)
            return;
        FrameTimerManager.getInstance().add(30,1,RealInitPack);
    }
}
