/*
 * Holds static state and helpers shared by the game-copy screens: a settlement reward list keyed
 * by itemId, a game-copy flag, a purchase lock that guwuTipsWindow reads and clears, and lookups
 * into the "GameCopy" config from ConfigManager. It also orders reward items for display and
 * builds a vertically scrolling, soft-clipped NGUI panel. All state sits in static fields, so it
 * carries over between windows until a caller clears or resets it.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using ProtoBuf;

public class GameCopyUtil
{
    /// <summary>
    /// Stays null until the first setStatementsID call; being public, it can also be changed
    /// directly by callers.
    /// </summary>
    public static List<msg.SingleItem> statementsID; //结算时的奖励ID和数量list
    private static msg.CopyWinResult GcOverTime; //是否为通关时间最短的游戏副本

    /// <summary>
    /// Upserts by itemId: a matching entry gets its count overwritten, not added to, otherwise the
    /// given item is appended. E.g. with {id 5, count 2} stored, passing {5, 7} leaves one entry
    /// with count 7, while passing {6, 1} adds a second entry.
    /// </summary>
    public static void setStatementsID(msg.SingleItem ID)
    {
        bool isChange = false;
        if (statementsID == null)
        {
            statementsID = new List<msg.SingleItem>();
        }
        for (int i = 0; i < statementsID.Count; i++)
        {
            if (statementsID[i].itemId == ID.itemId)
            {
                statementsID[i].count = ID.count;
                isChange = true;
                break;
            }
            else
                isChange = false;
        }
        if (!isChange)
        {
            statementsID.Add(ID);
        }
      
    }
    /// <summary>
    /// Returns null before any item has been set; after ClearStatements it returns the same list
    /// object, now empty.
    /// </summary>
    public static List<msg.SingleItem> getStatementsID()
    {
        if (statementsID == null)
        {
            return null;
        }
        else
            return statementsID;
    }
    /// <summary>
    /// Empties the list but keeps the object, so getStatementsID no longer returns null afterwards.
    /// </summary>
    public static void ClearStatements()
    {
        if (statementsID != null)
        {
            statementsID.Clear();
        }
    }
    private static string gameCopyID;
    /// <summary>
    /// Starts false; only setIsGc changes it and getIsGc reads it back.
    /// </summary>
    private static bool isGameCopy = false;
    public static void setIsGc(bool isGc)
    {
        isGameCopy = isGc;
    }

    /// <summary>
    /// Scans every entry of the "GameCopy" config and collects mapID for each entry whose Own value
    /// is 2 or 3. Returns an empty list, not null, when the config is missing or nothing matches,
    /// and reads the config anew on each call instead of using the cache in GetGameCopyConfig.
    /// </summary>
    public static List<string> getTeamGC()
    {
        Dictionary<string, object> gameCopyConfig = ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>;
        List<string> teamGC = new List<string>();
        if (gameCopyConfig != null)
        {

            foreach (var gcInfo in gameCopyConfig.Values)
            {
                Dictionary<string, object> info = gcInfo as Dictionary<string, object>;
                int isTeam = JsonUtil.getInt(info, "Own");
                if (isTeam == 2 || isTeam == 3)
                {
                    teamGC.Add(JsonUtil.getString(info, "mapID"));
                }
            }
        }
        return teamGC;
    }

    /// <summary>
    /// Looks the id up as a top-level key of the "GameCopy" config and returns that entry as a
    /// dictionary, or null when the key is absent.
    /// </summary>
    public static Dictionary<string, object> getGCInfo(string GCID)
    {
        Dictionary<string, object> gameCopyConfig = ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>;
        if (gameCopyConfig.ContainsKey(GCID))
        {
            Dictionary<string, object> GCInfo = gameCopyConfig[GCID] as Dictionary<string, object>;
            return GCInfo;
        }
        else
            return null;
    }
    /// <summary>
    /// Filled lazily by GetGameCopyConfig; a null result from ConfigManager is not kept, so the
    /// next call asks again.
    /// </summary>
    private static object gameCopyCinfig = null;
    public static object GetGameCopyConfig()
    {
        if (gameCopyCinfig == null)
        {
            gameCopyCinfig = AssemblyCSharp.ConfigManager.getInstance().getMiniJson("GameCopy");
        }
        return gameCopyCinfig;
    }
    public static bool getIsGc()
    {
        return isGameCopy;
    }

    /// <summary>
    /// Returns a new list in three groups, each bubble-sorted ascending by itemId: ids whose
    /// decimal text starts with "399", then ids starting with neither "399" nor "1", then ids
    /// starting with "1". E.g. [1005, 399002, 2001, 399001] becomes [399001, 399002, 2001, 1005].
    /// The input list is left in its order.
    /// </summary>
    public static List<msg.SingleItem> GoodsSort(List<msg.SingleItem> goodsList)
    {
        List<msg.SingleItem> func = new List<msg.SingleItem>();
        List<msg.SingleItem>gcList = new List<msg.SingleItem>();
        List<msg.SingleItem> propsList = new List<msg.SingleItem>();
        List<msg.SingleItem> equiepList = new List<msg.SingleItem>();
        for (int i = 0; i < goodsList.Count; i++)
        {
          
            msg.SingleItem item = goodsList[i];
           
            if (item.itemId.ToString().Substring(0, 3) == "399")//功能道具
            {
                gcList.Add(item);
            }
            else if ( item.itemId.ToString().Substring(0, 1) == "1")//装备
            {
                equiepList.Add(item);
            }
            else//功能道具
            {
                propsList.Add(item);
            }
        }
        msg.SingleItem temp;
        for (int i = 0; i < gcList.Count; i++)
        {
            // Each pass carries the largest remaining id to the end, so the last i slots are
            // already in place and skipped.
            for (int j = 0; j < gcList.Count - 1 - i; j++)
            {
                if (gcList[j].itemId > gcList[j + 1].itemId)
                {
                    temp = gcList[j + 1];
                    gcList[j + 1] = gcList[j];
                    gcList[j] = temp;
                }
            }
        }
        for (int i = 0; i < propsList.Count; i++)
        {

            for (int j = 0; j < propsList.Count - 1 - i; j++)
            {
                if (propsList[j].itemId > propsList[j + 1].itemId)
                {
                    temp = propsList[j + 1];
                    propsList[j + 1] = propsList[j];
                    propsList[j] = temp;
                }
            }
        }
        for (int i = 0; i < equiepList.Count; i++)
        {

            for (int j = 0; j < equiepList.Count - 1 - i; j++)
            {
                if (equiepList[j].itemId > equiepList[j + 1].itemId)
                {
                    temp = equiepList[j + 1];
                    equiepList[j + 1] = equiepList[j];
                    equiepList[j] = temp;
                }
            }
        }
        // The order of these three appends fixes the display order of the groups.
        foreach (msg.SingleItem item in gcList)
        {
            temp = item;
            func.Add(temp);
        }
       foreach (msg.SingleItem item in propsList)
        {
            temp = item;
            func.Add(temp);
        }
       foreach (msg.SingleItem item in equiepList)
       {
           temp = item;
           func.Add(temp);
       }

        return func;
    }
    /// <summary>
    /// One-request lock for the inspire purchase: guwuTipsWindow sets it true when building its UI,
    /// sets it false right after sending sGuwuBuff, and ignores its buttons while it is false.
    /// </summary>
    private static bool buyGuwuBuffValue = true;
    public static bool buyGuwuBuff
    {
        get { return buyGuwuBuffValue; }
        set { buyGuwuBuffValue = value; }
    }


    /// <summary>
    ///  滚轮
    /// </summary>
    /// <param name="parent">父节点</param>
    /// <param name="name">名称</param>
    /// <param name="sizeX">宽</param>
    /// <param name="sizeY">高</param>
    /// <param name="depth">深度</param>
    /// <param name="isRestrict">是否约束在范围内</param>
    /// <param name="onDragEnd">拖动回调</param>
    /// <returns>滚轮实例</returns>
    public static GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY, int depth, bool isRestrict = true, UIScrollView.OnDragFinished onDragEnd = null)
    {
        UIScrollView panelDrag;
        
        UIPanel panel;
       
        GameObject obj = new GameObject();
        obj.name = "DragPanel";
        obj.transform.parent = parent;
        obj.transform.localPosition = new Vector3(0, 0, 0);
        obj.transform.localScale = Vector3.one;
        panelDrag = obj.AddComponent<UIScrollView>();
        // No UIPanel is added explicitly; the one read here has to exist once UIScrollView has
        // been added.
        panel=obj.GetComponent<UIPanel>();
        panelDrag.restrictWithinPanel = false;
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        panel.clipOffset = new Vector2(0, 0);
        panel.clipSoftness = new Vector2(4f, 4f);
        // The clip region is centred at (0, -152) with the given size, e.g. sizeX 400 and sizeY
        // 300 clip from y -302 to -2.
        panel.baseClipRegion = new Vector4(0, -152, sizeX, sizeY);
        // Two above the given depth so the scrolled content draws above widgets at that depth.
        panel.depth = depth + 2;
        panelDrag.movement = UIScrollView.Movement.Vertical;
        panelDrag.contentPivot = UIWidget.Pivot.Bottom;
        // Content that fits inside the clip region cannot be dragged.
        panelDrag.disableDragIfFits = true;
        panelDrag.restrictWithinPanel = isRestrict;

        panelDrag.onDragFinished = onDragEnd;

        return obj;
    }



}
public class GcVo
{
    public string key;
    public int level;
}
