/*
 * Lazily created singleton that loads every entry of the quickStonger config into
 * TaskQuickStrongerVO objects and picks one to show in TaskQuickStrongerPanel. Each VO gets a
 * random value at load. GetShowVO calls resetRandom on the eligible VOs and sorts them, and
 * TryShowPanel shows the first one when the reChargeStrong flag allows it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Object = UnityEngine.Object;


public class TaskQuickStrongerManager
{
    private static TaskQuickStrongerManager instance;
    List<TaskQuickStrongerVO> quickStrongList;
    public bool isShowPanel = false;
    public bool everyState = true;      //true每次刷新，false登录刷新一次
    public TaskQuickStrongerManager()
    {
        quickStrongList = new List<TaskQuickStrongerVO>();
        Dictionary<string, object> dic = GetConfig() as Dictionary<string, object>;
        foreach (string key in dic.Keys)
        {
            TaskQuickStrongerVO itemVO = CreateQuickStrongerVO(key);
            quickStrongList.Add(itemVO);
        }
    }
    public static TaskQuickStrongerManager GetInstance()
    {
        if (instance == null)
        {
            instance = new TaskQuickStrongerManager();
        }
        return instance;
    }

    object GetConfig()
    {
        return ConfigManager.getInstance().getMiniJson("quickStonger");
    }


    /// <summary>
    /// Reads the config again for each key. random is drawn from 0 to randomMax minus one, because
    /// integer Random.Range excludes its max; randomMax 5 gives 0 to 4.
    /// </summary>
    TaskQuickStrongerVO CreateQuickStrongerVO(string id)
    {
        var data = GetConfig();
        var obj = JsonUtil.getMiniObject(data, id);
        if (obj == null) return null;
        TaskQuickStrongerVO vo = new TaskQuickStrongerVO();
        vo.id = id;
        vo.idType = JsonUtil.getInt(obj, "idType");
        vo.pic = JsonUtil.getString(obj, "pic");
        vo.btnTxt = JsonUtil.getString(obj, "btnTxt");
        vo.costType = JsonUtil.getInt(obj, "cost.0");
        vo.costValue = JsonUtil.getString(obj, "cost.1");
        vo.itemID = JsonUtil.getString(obj, "item");
        vo.itemEffect = JsonUtil.getString(obj, "itemEffect");
        vo.desc = JsonUtil.getString(obj, "desc");
        vo.functionOpen = JsonUtil.getString(obj, "functionOpen");
        vo.sort = JsonUtil.getInt(obj, "sort");
        vo.openParam = JsonUtil.getMiniObject(obj, "openParam");
        vo.randomMax = JsonUtil.getInt(obj,"random");
        vo.random = UnityEngine.Random.Range(0, vo.randomMax);
        return vo;
    }

    public TaskQuickStrongerVO GetShowVO()
    {
        // Returns null when no VO passes isCanStronger; otherwise it returns the first VO in
        // TaskQuickStrongerVO's own sort order.
        var list = quickStrongList.FindAll(q => q.isCanStronger());
        if (list == null) return null;
        if (list.Count == 0) return null;
        list.ForEach(q => q.resetRandom());
        list.Sort();

        return list[0];
    }

    public void TryShowPanel()
    {
        TaskQuickStrongerVO vo = GetInstance().GetShowVO();
        if (vo == null) return;
        if (PackProxy.GetFlagIsShow(FlagType.reChargeStrong))
        {
            TaskQuickStrongerPanel.GetInstance().SetData(vo);
            TaskQuickStrongerPanel.GetInstance().UpdateData();
        }
    }
    public void dispose()
    {
        // Clears the list but keeps the instance, so GetShowVO returns null afterwards.
        this.quickStrongList.Clear();
    }

}
