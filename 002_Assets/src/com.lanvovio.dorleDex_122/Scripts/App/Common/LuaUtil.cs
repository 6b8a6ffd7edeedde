/*
 * Static helpers for Lua scripts. They send notifications through AppFacade and keep lists of Lua
 * callbacks keyed by MVC notification name (mvcDic) and by network message id (msgDic). They also
 * register Lua windows with ModuleConfig, wrap frame timers, turn Lua arguments into typed C#
 * lists or LuaTables, and read nested values out of MiniJson dictionaries and lists by a dotted
 * path. Other code reads the callback tables through getLusMvcOperate and getLusMsgOperate, and
 * they live until clearConnection empties them. getInt, getInt64, getFloat and getString all
 * resolve their path with getMiniObject, which applies getMiniValue to one segment at a time.
 */
using AssemblyCSharp;
using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class LuaUtil
{
    /// <summary>
    /// 发送事件
    /// </summary>
    public static void senEvent(string str)
    {
        AppFacade.getInstance().SendNotification(str, null);
    }
    public static void senEvent(string str, object p)
    {
        AppFacade.getInstance().SendNotification(str, p);
    }
    public static void senEvent(string str, object p, bool toInt)
    {
        // toInt is not read: p is always sent as an int parsed from its text, so it must print as
        // an integer such as "3", or int.Parse throws.
        AppFacade.getInstance().SendNotification(str, int.Parse(p.ToString()));
    }

    public static AssemblyCSharp.ModuleParam getModuleParam(string type, int index = 0, int action = 0, MyVector mv = null, object openData = null)
    {
        return new AssemblyCSharp.ModuleParam(type, index, action, mv, openData);
    }

    #region 添加消息监听
    /// <summary>
    /// 添加Mvc消息
    /// </summary>
    public static void addMvcMsg(String msg, LuaFunction luaFun)
    {
        // The list for a name is made on first use, and the same LuaFunction (compared with ==) is
        // never added twice for one name.
        if (!mvcDic.ContainsKey(msg))
        {
            mvcDic[msg] = new List<LuaMvcStruct>();
        }
        var arr = mvcDic[msg];
        for (int i = 0; i < arr.Count; i++)
        {
            if (arr[i].luaFun == luaFun)
            {
                return;
            }
        }
        LuaMvcStruct temp = new LuaMvcStruct();
        temp.noti = msg;
        temp.luaFun = luaFun;
        arr.Add(temp);
    }

    /// <summary>
    /// Returns null, not an empty list, for a name with no callbacks.
    /// </summary>
    public static List<LuaMvcStruct> getLusMvcOperate(string msg)
    {
        if (mvcDic.ContainsKey(msg))
        {
            return mvcDic[msg];
        }
        return null;
    }

    #endregion
    /// <summary>
    /// 添加网络消息
    /// </summary>
    public static void addLuaMsg(Int32 msgid, LuaFunction luaFun)
    {
        addLuaMsg(msgid, luaFun, false);
    }
    public static void addLuaMsg(Int32 msgid, LuaFunction luaFun, bool disCs)
    {
        // Same pattern as addMvcMsg, keyed by message id. disCs is stored with each entry for
        // whoever reads the list.
        if (!msgDic.ContainsKey(msgid))
        {
            msgDic[msgid] = new List<LuaMsgStruct>();
        }
        var arr = msgDic[msgid];
        for (int i = 0; i < arr.Count; i++)
        {
            if (arr[i].luaFun == luaFun)
            {
                return;
            }
        }
        LuaMsgStruct temp = new LuaMsgStruct();
        temp.msgid = msgid;
        temp.disCs = disCs;
        temp.luaFun = luaFun;
        arr.Add(temp);
    }

    public static List<LuaMsgStruct> getLusMsgOperate(Int32 msgid)
    {
        if (msgDic.ContainsKey(msgid))
        {
            return msgDic[msgid];
        }
        return null;
    }

    /// <summary>
    /// 添加lua窗口
    /// </summary>
    public static void addLuaWindow(string luaFile, string luaWin, object winObj, string funType)
    {
        LuaWindowData data = null;
        // An existing LuaWindowData for luaWin is reused, so only luaFile, luaWin and winObj are
        // overwritten and its other fields are kept.
        if (!ModuleConfig.getInstance().luaModuleDic.ContainsKey(luaWin))
        {
            data = new LuaWindowData();
        }
        else
        {
            data = ModuleConfig.getInstance().getLuaModule(luaWin);
        }
        data.luaFile = luaFile;
        data.luaWin = luaWin;
        data.winObj = winObj;
        ModuleConfig.getInstance().addLuaWindow(luaWin, data, funType);
    }
    public static void addLuaWindow(string luaFile, string luaWin, object winObj)
    {
        // Registers the window with funType "NONE".
        addLuaWindow(luaFile, luaWin, winObj, "NONE");
    }

    #region setType
    public static int addFrameTimer(string name, Int32 delay, Int32 repeat, FrameTimeItem.OnTick0 callback)
    {
        return FrameTimerManager.getInstance().addLuaTimer(name, delay, repeat, callback);
    }


    public static void removeFrameTimer(int key)
    {
        FrameTimerManager.getInstance().remove(key);
    }
    /// <summary>
    /// 关闭连接释放
    /// </summary>
    public static void clearConnection()
    {
        // Drops the connection reference and every registered MVC and network callback.
        con = null;
        mvcDic.Clear();
        msgDic.Clear();
    }
    #endregion
    public static void callFuncDelegate(MsgUtil.funcDelegate fun, object o)
    {
        if (fun != null)
        {
            // A null delegate is ignored.
            fun(o);
        }
    }
    #region other
    /// <summary>
    /// lua不支持list泛型转换，提供几个转换方法
    /// List<object>
    /// List<string>
    /// List<int>
    /// 
    /// </summary>
    public static List<object> transToList(params object[] arr)
    {
        // Copies the arguments in order into a List<object>.
        List<object> temp = new List<object>();
        for (int i = 0; i < arr.Length; i++)
        {
            temp.Add(arr[i]);
        }
        return temp;
    }

    public static List<string> transToStringList(params object[] arr)
    {
        List<string> temp = new List<string>();
        for (int i = 0; i < arr.Length; i++)
        {
            // Each element is turned into text with ToString, so a null element throws.
            temp.Add(arr[i].ToString());
        }
        return temp;
    }

    public static List<int> transToIntList(params object[] arr)
    {
        List<int> temp = new List<int>();
        for (int i = 0; i < arr.Length; i++)
        {
            // Each element is parsed from its text, so a value such as "2.5" throws.
            temp.Add(int.Parse(arr[i].ToString()));
        }
        return temp;
    }
    #endregion
    #region 其他
    /// <summary>
    /// 将data对象转换成对应的 data.key,
    /// 如果key 存在“.”
    /// 则返回的是 data[key1][key2][key3]
    /// 
    /// </summary>
    public static object getMiniObject(object data, string key)
    {
        var tempData = data;
        // Without a dot, or when the first dot is at position 0, the whole key is a single lookup.
        // Otherwise "a.b.1" reads data["a"]["b"][1], stopping with null at the first missing step.
        if (key.IndexOf(".") <= 0)
        {
            tempData = getMiniValue(tempData, key);
        }
        else
        {
            string[] arr = key.Split('.');
            for (int i = 0; i < arr.Length && tempData != null; i++)
            {
                tempData = getMiniValue(tempData, arr[i]);
            }
        }
        return tempData;
    }

    //获取data.key转成int
    static string temp = "";
    public static int getInt(object data, string key)
    {
        var tempObj = getMiniObject(data, key);
        if (tempObj != null)
        {
            temp = tempObj.ToString();
            temp = temp == null ? "0" : temp;
            // A missing path gives 0, but a value whose text is not an integer throws.
            return int.Parse(temp);
        }
        return 0;
    }
    public static long getInt64(object data, string key)
    {
        var tempObj = getMiniObject(data, key);
        if (tempObj != null)
        {
            temp = tempObj.ToString();
            temp = temp == null ? "0" : temp;
            return long.Parse(temp);
        }
        return 0;
    }

    public static int getBackGroundDownLoadPro()
    {
        // The progress is multiplied by 100 and truncated, e.g. 0.456 becomes 45.
        return (int)(UpdateResourceBackground.currentProgress * 100);
    }

    //获取data.key转成float
    public static float getFloat(object data, string key)
    {
        var tempObj = getMiniObject(data, key);
        // Missing paths give 0; a value that does not parse as a float throws.
        if (tempObj != null)
            return float.Parse(tempObj.ToString());
        return 0;
    }

    //获取data.key转成string
    public static string getString(object data, string key)
    {
        var tempObj = getMiniObject(data, key);
        if (tempObj != null)
            return tempObj.ToString();
        // Unlike the numeric readers, a missing path gives null.
        return null;
    }

    /// <summary>
    /// MiniJson转换后，可能是Dictionary或者list，
    /// 转化成相应的属性，返回转化对象
    /// </summary>
    static private object getMiniValue(object data, string key)
    {
        if (data is List<object>)
        {
            // List segments must be numeric text. An index at or past Count gives null, while a
            // negative index throws when the list is read.
            int index = Convert.ToInt32(key);
            if (index >= (data as List<object>).Count)
            {
                return null;
            }
            else
            {
                return (data as List<object>)[index];
            }
        }
        else if (data is IDictionary)
        {
            // A dictionary without the key, or any other type of data, gives null.
            if ((data as IDictionary).Contains(key))
                return (data as IDictionary)[key];
        }
        return null;
    }
    #endregion
    #region create luaTable
    public static LuaTable createLuaTable(IEnumerable objs)
    {
        if (objs == null)
        {
            DebugManager.LogError("参数不能为null");
            return null;
        }
        LuaTable table = LuaManager.instance.createLuaTable();
        var it = objs.GetEnumerator();
        int index = 1;
        while (it.MoveNext())
        {
            // Items are stored at 1-based indices as a Lua sequence, e.g. three items go to keys
            // 1, 2 and 3.
            table[index] = it.Current;
            index++;
        }
        return table;
    }
    public static LuaTable createLuaTable(IDictionary objs)
    {
        if (objs == null)
        {
            DebugManager.LogError("参数不能为null");
            return null;
        }
        LuaTable table = LuaManager.instance.createLuaTable();
        var it = objs.GetEnumerator();
        while (it.MoveNext())
        {
            // Keys and values are copied as they are, so string keys stay string keys in Lua.
            table[it.Key] = it.Value;
        }
        return table;
    }

    /// <summary>
    /// A List binds to this overload rather than the IEnumerable one, because IList is the more
    /// specific interface.
    /// </summary>
    public static LuaTable createLuaTable(IList objs)
    {
        if (objs == null)
        {
            DebugManager.LogError("参数不能为null");
            return null;
        }
        LuaTable table = LuaManager.instance.createLuaTable();
        for (int i = 0; i < objs.Count; i++)
        {
            // Shifts 0-based C# indices to 1-based Lua keys.
            table[i + 1] = objs[i];
        }
        return table;
    }

    public static LuaTable createLuaTable_FileName(String fileName, int type)
    {
        var obj = ConfigManager.getInstance().getMiniJson(fileName);
        if (obj == null)
        {
            return null;
        }
        // 1 expects a JSON list and 2 a JSON object; other types give null. A config of the wrong
        // shape makes the cast null, so the overload logs an error and returns null.
        switch (type)
        {
            case 1:
                return createLuaTable(obj as List<object>);
            case 2:
                return createLuaTable(obj as Dictionary<String, object>);
        }
        return null;
    }
    #endregion

    public static float getRandom(float min, float max, int type)
    {
        switch (type)
        {
            case 1:
                // Type 1 casts the float to an int, e.g. 3.7 becomes 3 and is returned as 3.0.
                return (int)UnityEngine.Random.Range(min, max);
        }
        return UnityEngine.Random.Range(min, max);
    }

    public static void ItweenScaleFrom(GameObject go, float scale, float time)
    {
        // Builds a uniform scale, e.g. 0.5 gives (0.5, 0.5, 0.5), which iTween.ScaleFrom animates
        // from.
        Vector3 v_Scale = Vector3.one * scale;
        iTween.ScaleFrom(go, v_Scale, time);
    }

    //t对象转ha对象
    public static Hashtable t2Hashtable(LuaTable t)
    {
        // Copies only the top level; nested tables stay LuaTables inside the Hashtable.
        Hashtable res = new Hashtable();
        var it = t.GetEnumerator();
        while (it.MoveNext())
        {
            var value = it.Value;
            res[it.Key] = value;
        }
        return res;
    }
    public static RotationPlayer getRotationPlayer(GameObject p, UsData modelData)
    {
        // Always passes an empty string as the second argument.
        return new RotationPlayer(p, "", modelData);
    }
    public static UsData createUsData()
    {
        return new UsData();
    }
    /// <summary>
    /// 获取指定对象的顶层对象
    /// </summary>
    public static UIPanel FindInParents(GameObject go)
    {
        // Returns the nearest UIPanel on go or one of its parents, or null.
        UIPanel obj = NGUITools.FindInParents<UIPanel>(go);
        if (obj != null)
        {
            return obj;
        }
        return null;
    }
    static IConnection con;
    static Dictionary<int, List<LuaMsgStruct>> msgDic = new Dictionary<int, List<LuaMsgStruct>>();
    static Dictionary<String, List<LuaMvcStruct>> mvcDic = new Dictionary<String, List<LuaMvcStruct>>();
    public static void ReturnPlayerInfo()
    {
    }
}
