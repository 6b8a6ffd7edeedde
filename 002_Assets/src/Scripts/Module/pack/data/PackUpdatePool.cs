/*
 * Keeps a static queue of pending bag updates and drains it over time. CheckPackUpdate starts
 * three repeating timers: one passes one queued update every 0.1 s to PackProxy, and two run the
 * HP and MP checks at intervals read from the "FlyItem" config. The static helpers read updates
 * still waiting in the queue. For the count helpers, add and chagenTotalCount entries add, remove
 * and destroy entries subtract, and other flags are ignored.
 */
using System.Collections.Generic;
using UnityEngine;
using msg;
using AssemblyCSharp;


public class PackUpdatePool : MonoBehaviour
{
    /// <summary>
    /// 数据是否为空
    /// </summary>
    public static bool PoolIsNull()
    {
        if (packUpdateList.Count > 0)
            return false;
        else return true;
    }
    /// <summary>
    /// 获取身上某个物品几个
    /// </summary>
    /// <param name="id">物品ID</param>
    /// <returns></returns>
    public static int GetItemCount(string id)
    {
        // Example: queued entries "add 5" and "remove 2" for the same id give 3. If removals
        // outweigh additions, the result is negative.
        int num = 0;

        for (int i = 0; i < packUpdateList.Count; i++)
        {
            if (packUpdateList[i].item.itemId.ToString() == id)
            {
                switch (packUpdateList[i].optFlag)
                {
                    case (int)EquipUpdatePackType.add:
                    case (int)EquipUpdatePackType.chagenTotalCount:
                        num += packUpdateList[i].item.count;

                        break;
                    case (int)EquipUpdatePackType.remove:
                    case (int)EquipUpdatePackType.destroy:
                        num -= packUpdateList[i].item.count;
                        break;
                }
            }

        }

        return num;

    }

    public static List<UpdateItemByUuid> getAllJewel()
    {
        List<UpdateItemByUuid> temp = new List<UpdateItemByUuid>();
        for (int i = 0; i < packUpdateList.Count; i++)
        {
            // Selects entries whose item id text starts with "20"; ids shorter than two characters
            // would throw here.
            if (packUpdateList[i].item.itemId.ToString().Substring(0, 2) == "20")
            {
                temp.Add(packUpdateList[i]); ;
            }
        }
        return temp;
    }


    /// <summary>
    /// 获取身上某些物品的总个数
    /// </summary>
    /// <param name="ids">物品ID</param>
    /// <returns></returns>
    public static int GetItemsCount(string[] ids)
    {
        // An id listed twice in ids is counted twice.
        int num = 0;
        // 遍历物品ID
        for (int k = 0; k < ids.Length; k++)
        {
            for (int i = 0; i < packUpdateList.Count; i++)
            {
                if (packUpdateList[i].item.itemId.ToString() == ids[k])
                {
                    switch (packUpdateList[i].optFlag)
                    {
                        case (int)EquipUpdatePackType.add:
                        case (int)EquipUpdatePackType.chagenTotalCount:
                            num += packUpdateList[i].item.count;

                            break;
                        case (int)EquipUpdatePackType.remove:
                        case (int)EquipUpdatePackType.destroy:
                            num -= packUpdateList[i].item.count;
                            break;
                    }
                }

            }
        }

        return num;
    }

    public static List<UpdateItemByUuid> packUpdateList = new List<UpdateItemByUuid>();

    public void CheckPackUpdate()
    {
        object item = ConfigManager.getInstance().getMiniJson("FlyItem");
        Dictionary<string, object> cItem = JsonUtil.getMiniObject(item, "cd") as Dictionary<string, object>;
        // A config cd of 5 gives a 5.1 s interval. Key "1" paces CheckPlayerHp and key "2" paces
        // CheckPlayerMp.
        float CancelTime = JsonUtil.getFloat(cItem["1"], "cd") + 0.1f;
        float CancelHp = JsonUtil.getFloat(cItem["2"], "cd") + 0.1f;
        // Each call adds another set of repeating invokes, so calling it twice doubles the
        // draining rate and the checks.
        InvokeRepeating("UpdatePackItem", 0, 0.1f);
        InvokeRepeating("CheckPlayerHp", 0, CancelTime);
        InvokeRepeating("CheckPlayerMp", 0, CancelHp);
    }

    void UpdatePackItem()
    {
        if (packUpdateList.Count > 0)
        {
            UpdateItemByUuid pack = packUpdateList[0];
            // Removed before processing, so updates are handled first in, first out, one per tick;
            // 20 queued updates take about 2 s.
            packUpdateList.RemoveAt(0);
            PackProxy.instance.UpdateItems_While(pack);
        }
    }

    void CheckPlayerHp()
    {
        HookControl.Instance.onChangeHp();
    }

    void CheckPlayerMp()
    {
        HookControl.Instance.onChangeMp();
    }

}
