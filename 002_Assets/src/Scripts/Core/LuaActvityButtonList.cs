/*
 * A Unity component that builds an activity button list through Lua and passes its settings and
 * queries on to the Lua_ActvityButtonList functions. Start sets the static instance, asks
 * LUICreate.CreateLua_ActvityButtonList for the list's Lua table, and keeps it in _table. setType
 * and setLocation save their arguments in fields first, so values given before Start finishes are
 * applied once the table exists. The other methods pass _table straight to Lua, and OnDestroy
 * clears instance and disposes the table.
 */
using UnityEngine;
using LuaInterface;

/// <summary>
/// 按钮列表
/// </summary>
public class LuaActvityButtonList : MonoBehaviour
{

    /// <summary>
    /// Values run from 0 (MALL) to 6 (FANPAIWINDOW) and reach setType as plain ints.
    /// </summary>
    public enum ListType
    {
        MALL,               //商城
        OPERATION,          //运营
        GOLDSTONE,          //许愿
        MONTHCARDWINDOW ,   //月卡
		GORY,               //庆典
		GOLDLOTTO,         //合区累充
        FANPAIWINDOW,      //翻牌
    };

    public  static LuaActvityButtonList instance;
    public const int ButtonListWidth = 63;
    public const string ButtonYellow = "ButtonSwitchActivity";
    /// <summary>
    /// Stays null until Start receives a table from Lua; setType and setLocation only store their
    /// values while it is null.
    /// </summary>
    private LuaTable _table;
    private int type;
    private string windowName;
    private string styleName;
    private int startdepth = 0;
    private int fontSize;
    private float px;
    private float py;
    private float pz;

    public void Start()
    {
        instance = this;
        // The parent GameObject, not this one, is handed to the Lua creator, and the first Lua
        // result is taken as the list's table.
        object[] arr = LuaManager.instance.playLua("LUICreate", "LUICreate.CreateLua_ActvityButtonList", this.gameObject.transform.parent.gameObject);
        if (arr.Length > 0)
        {
            _table = arr[0] as LuaTable;
            // Replays whatever setType stored before the table existed; with no earlier call this
            // sends type 0, null names and fontSize 0.
            setType(type, windowName, styleName, fontSize ,startdepth);
            // A location is replayed only if some coordinate is non-zero, so an earlier
            // setLocation(0, 0, 0) is treated as never set.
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
    public void setType(int type, string windowName, string styleName = "ButtonSwitch", int fontSize = 22,int depth = 0)
    {
        this.type = type;
        this.windowName = windowName;
        this.styleName = styleName;
        this.fontSize = fontSize;
        this.startdepth = depth;
        // Before Start has built the table, the values are only stored; Start applies them later.
        if (_table == null)
            return ;
        LuaManager.instance.playLua("Lua_ActvityButtonList", "Lua_ActvityButtonList.SetType", _table, type, windowName, styleName, fontSize,startdepth);
    }

    /// <summary>
    /// 检查是否包含该子面板
    /// </summary>
    public bool isContain(string panelName)
    {
        object[] arr = LuaManager.instance.playLua("Lua_ActvityButtonList", "Lua_ActvityButtonList.IsContain", _table, panelName);
        // The Lua result is turned into text and parsed, so it must read as "True" or "False" in
        // any letter case.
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
        LuaManager.instance.playLua("Lua_ActvityButtonList", "Lua_ActvityButtonList.SetLocation", _table, x, y, z);
    }

    /// <summary>
    /// 设置按钮选中状态
    /// </summary>
    public void setSelected()
    {
        LuaManager.instance.playLua("Lua_ActvityButtonList", "Lua_ActvityButtonList.SetSelected", _table);
    }

    public Button GetTab(string tabName)
    {
        object[] arr = LuaManager.instance.playLua("Lua_ActvityButtonList", "Lua_ActvityButtonList.GetTab", _table, tabName);
        // A null result array, as playLua returns before the Lua state is built, gives null;
        // otherwise the first result is returned if it is a Button, else null.
        if (arr != null)
        {
                return arr[0] as Button;
        }
        return null;
    }

    public void OnDestroy()
    {
        // Clears the static instance and disposes the Lua table; setting _table to null stops a
        // second dispose.
        instance = null;
        if (_table != null)
        {
            _table.Dispose();
            _table = null;
        }
    }
}
