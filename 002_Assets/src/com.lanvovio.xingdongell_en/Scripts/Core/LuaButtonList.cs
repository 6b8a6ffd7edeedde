/*
 * A Unity component that creates a button list through LUICreate.CreateButtonList on Start and
 * sends its settings and queries to the Lua_ButtonList functions, passing the returned table each
 * time. setType and setLocation keep their arguments in fields, so values given before Start are
 * applied once the table exists. The static instance points to the most recently started list
 * until OnDestroy clears it and disposes the table.
 */
using UnityEngine;
using LuaInterface;

/// <summary>
/// 按钮列表
/// </summary>
public class LuaButtonList : MonoBehaviour
{
    /// <summary>
    /// The values reach setType as ints.
    /// </summary>
    public enum ListType
    {
        FACTIONSIEGESTORE,  //攻城商店
        FUBEN,      //副本
        DAILY_TASK, //每日任务
        PACK,//背包
        EQUIP, //装备
        SHOP,//商店
        PLAYER,//玩家
        SOCIALIZE,//社交
        MAP,//地图
        MALL,//商场
        FACTIONSHOP,//公会商店
        DIVINE,//封神台
        RANKING,//排行榜
        PETANDMOUNT,//宠物坐骑
        TALISMAN,//法宝
        SKILL,//技能
        TASK,//任务	
        COMPOUND,//熔炼
        SETTING,//设置
        VIP, //VIP之窗
        AUCTION,//拍卖
        FAYIN,   //法印
        STRONG,  //强化
        GoldPoint,//金穴
        INVESTPROJECT,//元宝投资
        BEAST, //异闻志
        WELFARE, //新年福利
        TREASURE, //寻宝
        RECHARGEACTIVIT, //充值活动
        COUPLEMALL, //情侣活动
        SPAN, //跨服
        /// <summary>
        /// Entries before this run 0 through 30 (SPAN is 30), so the explicit values leave 31 to 33
        /// and 35 to 36 unused.
        /// </summary>
        FAQI = 34,                   //云游仙人
		GAMECOPYFACTION = 37,		//公会副本 系统--玩法--委任
    };

    public const int ButtonListWidth = 63;
    public const string ButtonYellow = "ButtonSwitchActivity";
    public static LuaButtonList instance;
    /// <summary>
    /// Null until Start receives a table; setType and setLocation only store values while it is
    /// null.
    /// </summary>
    private LuaTable _table;
    private int type;
    private string windowName;
    private string styleName;
    private float px;
    private float py;
    private float pz;

    public void Start()
    {
        instance = this;
        // The parent GameObject is passed to Lua, and the first returned value is taken as the
        // table.
        object[] arr = LuaManager.instance.playLua("LUICreate", "LUICreate.CreateButtonList", this.gameObject.transform.parent.gameObject);
        if (arr.Length > 0)
        {
            _table = arr[0] as LuaTable;
            // Replays what setType stored before Start, or type 0 and null names if it was never
            // called.
            setType(type, windowName, styleName);
            // Zero coordinates are treated as no location set, so setLocation(0, 0, 0) before
            // Start is not replayed.
            if (px != 0 || py != 0 || pz != 0)
                setLocation(px, py, pz);
        }
    }

    /// <summary>
    /// 设置按钮列表类型及回调窗口名称
    /// </summary>
    /// <param name="type">列表类型</param>
    /// <param name="windowName">回调窗口名称</param>
    /// <param name="styleName">按钮样式名称</param>
    public void setType(int type, string windowName, string styleName = "ButtonSwitch")
    {
        this.type = type;
        this.windowName = windowName;
        this.styleName = styleName;
        // Values given before Start builds the table are only stored; Start sends them later.
        if (_table == null)
            return;
        LuaManager.instance.playLua("Lua_ButtonList", "Lua_ButtonList.SetType", _table, type, windowName, styleName);
    }

    /// <summary>
    /// 检查是否包含该子面板
    /// </summary>
    public bool isContain(string panelName)
    {
        object[] arr = LuaManager.instance.playLua("Lua_ButtonList", "Lua_ButtonList.IsContain", _table, panelName);
        // The first Lua result must print as "True" or "False" in any letter case, or bool.Parse
        // throws.
        return bool.Parse(arr[0].ToString());
    }

    /// <summary>
    /// 设置列表显示坐标
    /// </summary>
    public void setLocation(float x, float y, float z = 0)
    {
        px = x;
        py = y;
        pz = z;
        if (_table == null)
            return;
        LuaManager.instance.playLua("Lua_ButtonList", "Lua_ButtonList.SetLocation", _table, x, y, z);
    }

    /// <summary>
    /// 设置按钮选中状态
    /// </summary>
    public void setSelected()
    {
        LuaManager.instance.playLua("Lua_ButtonList", "Lua_ButtonList.SetSelected", _table);
    }

    /// <summary>
    /// 获取按钮
    /// </summary>
    public Button GetTab(string tabName)
    {
        object[] arr = LuaManager.instance.playLua("Lua_ButtonList", "Lua_ButtonList.GetTab", _table, tabName);
        // A null result array, as before the Lua state is built, gives null; a result of another
        // type also gives null through the cast.
        if (arr != null)
        {
                return  arr[0] as Button;
        }
        return null;
    }

    public void OnDestroy()
    {
        // Clears the static instance; disposing _table and setting it to null stops it from being
        // released twice.
        instance = null;
        if (_table != null)
        {
            _table.Dispose();
            _table = null;
        }
    }
}
