/*
 * Exposes the ObtainTreasureManager class to Lua scripts. Register builds a table of method
 * callbacks and a table of field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib
 * under the global name ObtainTreasureManager. Each callback follows the same path: resolve the
 * manager instance from stack slot 1, read the remaining arguments from the Lua stack, call the
 * matching C# member, push any result, and return the number of values pushed. The wrapper keeps
 * no state of its own apart from the cached class Type, so all data lives on the manager
 * instances. Register must run on a Lua state before any script on that state uses these bindings.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

//  夺宝功能对应的处理器（前端）在 Lua 中的绑定
public class ObtainTreasureManagerWrap {

    /// <summary>
    /// Cached Type object that GetClassType pushes to Lua, so every call hands back this same Type
    /// reference.
    /// </summary>
    private static Type classType = typeof(ObtainTreasureManager);

    /// <summary>
    /// Each LuaMethod pairs a Lua-visible name with a static callback below. The Lua names match
    /// the C# callback names except "New", which maps to _CreateObtainTreasureManager, so adding a
    /// binding means adding both an entry here and its callback.
    /// </summary>
    public static void Register(IntPtr L) {
        // Most of these are meant for colon calls from Lua, such as manager:getColor(t), which put
        // the instance in slot 1; that is why the argument counts checked below include it.
        // getinstance and New take no instance.
        LuaMethod[] methods = new LuaMethod[] {
            new LuaMethod("getinstance", getinstance),
            new LuaMethod("getQuilkTipsData", getQuilkTipsData),
            new LuaMethod("setObtainTreasureTimes", setObtainTreasureTimes),
            new LuaMethod("setObtainCrystalTimes", setObtainCrystalTimes),
            new LuaMethod("setObtainLingShouTimes", setObtainLingShouTimes),
            new LuaMethod("getObtainTreasureTimes", getObtainTreasureTimes),
            new LuaMethod("setOTForbiddenTimes", setOTForbiddenTimes),
            new LuaMethod("getOTForbiddenTimes", getOTForbiddenTimes),
            new LuaMethod("setForbiddenEvil", setForbiddenEvil),
            new LuaMethod("getForbiddenEvil", getForbiddenEvil),
            new LuaMethod("getMaxHurtRank", getMaxHurtRank),
            new LuaMethod("getBossHurtRankFlag", getBossHurtRankFlag),
            new LuaMethod("getBossHurtRankRewards", getBossHurtRankRewards),
            new LuaMethod("getBossByID", getBossByID),
            new LuaMethod("getBubbleBossByID", getBubbleBossByID),
            new LuaMethod("GotoField", GotoField),
            new LuaMethod("GotoField_Lua", GotoField_Lua),
            new LuaMethod("GotoSpan", GotoSpan),
            new LuaMethod("GotoForbidden", GotoForbidden),
            new LuaMethod("GotoDemonHome", GotoDemonHome),
            new LuaMethod("ChargeScene", ChargeScene),
            new LuaMethod("makeDaoBaoMapInfo", makeDaoBaoMapInfo),
            new LuaMethod("makeDaoBaoLocationInfo", makeDaoBaoLocationInfo),
            new LuaMethod("getDaoBaoPosX", getDaoBaoPosX),
            new LuaMethod("getDaoBaoPosY", getDaoBaoPosY),
            new LuaMethod("getDaoBaoMapID", getDaoBaoMapID),
            new LuaMethod("getDaoBaoKillerName", getDaoBaoKillerName),
            new LuaMethod("isDaoBaoAlive", isDaoBaoAlive),
            new LuaMethod("getDaoBaoState", getDaoBaoState),
            new LuaMethod("getCurDaoBaoStateByObjID", getCurDaoBaoStateByObjID),
            new LuaMethod("isCurEntry", isCurEntry),
            new LuaMethod("getDaoBaoTimeLeft", getDaoBaoTimeLeft),
            new LuaMethod("makeBossHurtInfo", makeBossHurtInfo),
            new LuaMethod("getMyBossHurtDamage", getMyBossHurtDamage),
            new LuaMethod("getBossHurtPercent", getBossHurtPercent),
            new LuaMethod("getMyDiffBossHurtDamage", getMyDiffBossHurtDamage),
            new LuaMethod("getMyBossHurtRank", getMyBossHurtRank),
            new LuaMethod("getDiffDamageFromFirToSec", getDiffDamageFromFirToSec),
            new LuaMethod("getMyBossHurtFlag", getMyBossHurtFlag),
            new LuaMethod("getBossMaxHP", getBossMaxHP),
            new LuaMethod("getBossHurtRankList", getBossHurtRankList),
            new LuaMethod("getMyHurtRankdata", getMyHurtRankdata),
            new LuaMethod("getBossHurtRankListOrDeault", getBossHurtRankListOrDeault),
            new LuaMethod("getColor", getColor),
            new LuaMethod("getNpcPickTime", getNpcPickTime),
            new LuaMethod("New", _CreateObtainTreasureManager),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Each LuaField pairs a member name with a getter and a setter. Lua reads and writes of
        // these names go straight to the instance's fields through the get_ and set_ callbacks,
        // without calling any manager method.
        LuaField[] fields = new LuaField[] {
            new LuaField("bigCrystalTimes", get_bigCrystalTimes, set_bigCrystalTimes),
            new LuaField("lingshouBossTimes", get_lingshouBossTimes, set_lingshouBossTimes),
            new LuaField("curDaoBaoExp", get_curDaoBaoExp, set_curDaoBaoExp),
            new LuaField("config", get_config, set_config),
            new LuaField("curMainHurtBossID", get_curMainHurtBossID, set_curMainHurtBossID),
            new LuaField("curSelectBossID", get_curSelectBossID, set_curSelectBossID),
            new LuaField("isMainHurtRequest", get_isMainHurtRequest, set_isMainHurtRequest),
            new LuaField("openSubSelectIndex", get_openSubSelectIndex, set_openSubSelectIndex),
            new LuaField("curPickID", get_curPickID, set_curPickID),
            new LuaField("strForbideen", get_strForbideen, set_strForbideen),
        };

        // Both arrays are passed exactly as built, so any entry missing from them is unreachable
        // from Lua even if its callback exists below.
        LuaScriptMgr.RegisterLib(L, "ObtainTreasureManager", typeof(ObtainTreasureManager), methods, fields, typeof(object));
    }

    // 取得字段访问的对象，对象为空时报错
    private static ObtainTreasureManager GetFieldOwner(IntPtr L, string memberName) {
        // For both getters and setters, slot 1 holds the object being indexed.
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        // A direct cast throws InvalidCastException when slot 1 maps to a non-null object of
        // another type, so only a null result reaches the check below.
        ObtainTreasureManager manager = (ObtainTreasureManager)target;
        // The error text depends on the Lua type at slot 1. A table gives "unknown member name
        // curPickID", while anything else, such as nil, gives "attempt to index curPickID on a nil
        // value".
        if (manager == null) {
            LuaTypes luaType = LuaDLL.lua_type(L, 1);
            if (luaType == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            } else {
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }
        return manager;
    }

    // 取得方法调用的对象
    private static ObtainTreasureManager GetSelf(IntPtr L) {
        // Every method callback except getinstance and New gets its instance here, so slot 1 must
        // hold an ObtainTreasureManager; the class name is passed along with the slot index.
        return (ObtainTreasureManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ObtainTreasureManager");
    }

    /// <summary>
    /// Reads slot 2 as a string-keyed dictionary. GotoField, GotoSpan, GotoForbidden and
    /// GotoDemonHome share this helper because each takes a single scene argument after self.
    /// </summary>
    private static Dictionary<string, object> GetSceneArg(IntPtr L) {
        return (Dictionary<string, object>)LuaScriptMgr.GetNetObject(L, 2, typeof(Dictionary<string, object>));
    }

    /// <summary>
    /// MonoPInvokeCallback marks static methods that native Lua code calls back into, which
    /// ahead-of-time compiled runtimes need. Lua reaches this callback as
    /// ObtainTreasureManager.New().
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateObtainTreasureManager(IntPtr L) {
        // lua_gettop returns the number of values on the stack, which here is the argument count.
        // New() with no arguments creates a fresh instance, while New(x) raises a Lua error.
        int count = LuaDLL.lua_gettop(L);
        if (count == 0) {
            ObtainTreasureManager manager = new ObtainTreasureManager();
            LuaScriptMgr.PushObject(L, manager);
            // The return value tells Lua how many results were pushed: 1 when an object is
            // returned, and 0 for setters and void methods.
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: ObtainTreasureManager.New");
        // This return 0 sits after the luaL_error call, on the argument-count failure path.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L) {
        // Pushes the cached Type, giving scripts the C# type itself rather than an instance.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    #region 字段读取

    /// <summary>
    /// Every getter follows this shape. GetFieldOwner resolves slot 1 and uses the member name only
    /// in its error text, then the field's current value is pushed as the single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_bigCrystalTimes(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "bigCrystalTimes");
        LuaScriptMgr.Push(L, manager.bigCrystalTimes);
        return 1;
    }

    /// <summary>
    /// Returns the current lingshouBossTimes value as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_lingshouBossTimes(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "lingshouBossTimes");
        LuaScriptMgr.Push(L, manager.lingshouBossTimes);
        return 1;
    }

    /// <summary>
    /// The double field is pushed as is, so fractional experience values reach Lua unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_curDaoBaoExp(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "curDaoBaoExp");
        LuaScriptMgr.Push(L, manager.curDaoBaoExp);
        return 1;
    }

    /// <summary>
    /// PushVarObject is used here instead of Push because config is set through GetVarObject and
    /// can hold any value kind; the stored value is pushed back as it is.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_config(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "config");
        LuaScriptMgr.PushVarObject(L, manager.config);
        return 1;
    }

    /// <summary>
    /// Returns the current curMainHurtBossID value as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_curMainHurtBossID(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "curMainHurtBossID");
        LuaScriptMgr.Push(L, manager.curMainHurtBossID);
        return 1;
    }

    /// <summary>
    /// Returns the current curSelectBossID value as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_curSelectBossID(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "curSelectBossID");
        LuaScriptMgr.Push(L, manager.curSelectBossID);
        return 1;
    }

    /// <summary>
    /// Pushes the flag as a Lua boolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_isMainHurtRequest(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "isMainHurtRequest");
        LuaScriptMgr.Push(L, manager.isMainHurtRequest);
        return 1;
    }

    /// <summary>
    /// Returns the current openSubSelectIndex value as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_openSubSelectIndex(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "openSubSelectIndex");
        LuaScriptMgr.Push(L, manager.openSubSelectIndex);
        return 1;
    }

    /// <summary>
    /// Pushes the long id read straight from the field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_curPickID(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "curPickID");
        LuaScriptMgr.Push(L, manager.curPickID);
        return 1;
    }

    /// <summary>
    /// The Lua member name is spelled exactly as the C# field name, strForbideen.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_strForbideen(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "strForbideen");
        LuaScriptMgr.Push(L, manager.strForbideen);
        return 1;
    }

    #endregion

    #region 字段写入

    /// <summary>
    /// Every setter takes the new value from slot 3 and does not read slot 2. The int cast
    /// truncates toward zero, so 4.9 stores 4 and -1.5 stores -1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_bigCrystalTimes(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "bigCrystalTimes");
        manager.bigCrystalTimes = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Same truncation as bigCrystalTimes: a Lua value of 2.99 stores 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_lingshouBossTimes(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "lingshouBossTimes");
        manager.lingshouBossTimes = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Stored as a double with no truncation, so 12.5 stays 12.5, unlike the int setters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_curDaoBaoExp(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "curDaoBaoExp");
        manager.curDaoBaoExp = (double)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// GetVarObject accepts any Lua value at slot 3, and nothing checks its type before it is
    /// stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_config(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "config");
        manager.config = LuaScriptMgr.GetVarObject(L, 3);
        return 0;
    }

    /// <summary>
    /// The boss id is truncated to int, so 1001.0 stores 1001.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_curMainHurtBossID(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "curMainHurtBossID");
        manager.curMainHurtBossID = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// The selected boss id is truncated to int before it is stored.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_curSelectBossID(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "curSelectBossID");
        manager.curSelectBossID = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_isMainHurtRequest(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "isMainHurtRequest");
        // The value at slot 3 is read as a Lua boolean.
        manager.isMainHurtRequest = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_openSubSelectIndex(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "openSubSelectIndex");
        // The index is truncated to int, so 2.7 stores 2.
        manager.openSubSelectIndex = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_curPickID(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "curPickID");
        // The id is cast to long, dropping any fractional part.
        manager.curPickID = (long)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_strForbideen(IntPtr L) {
        ObtainTreasureManager manager = GetFieldOwner(L, "strForbideen");
        // The string at slot 3 replaces the stored string.
        manager.strForbideen = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    #endregion

    #region 方法

    /// <summary>
    /// The count of 0 means this must be called with dot syntax, as
    /// ObtainTreasureManager.getinstance(). A colon call would pass the class table as an extra
    /// argument and fail the check.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getinstance(IntPtr L) {
        // Rejects any call that passes arguments.
        LuaScriptMgr.CheckArgsCount(L, 0);
        ObtainTreasureManager instance = ObtainTreasureManager.getinstance();
        LuaScriptMgr.PushObject(L, instance);
        return 1;
    }

    /// <summary>
    /// The count of 2 covers self plus a msg.FocusBoss at slot 2. The resulting ObtainTreasureData
    /// is pushed with PushObject as a C# object reference.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getQuilkTipsData(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        msg.FocusBoss focusBoss = (msg.FocusBoss)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.FocusBoss));
        ObtainTreasureData data = manager.getQuilkTipsData(focusBoss);
        LuaScriptMgr.PushObject(L, data);
        return 1;
    }

    /// <summary>
    /// The count of 2 covers self plus the new count at slot 2, which is truncated to int before it
    /// is passed on.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int setObtainTreasureTimes(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        int times = (int)LuaScriptMgr.GetNumber(L, 2);
        manager.setObtainTreasureTimes(times);
        return 0;
    }

    /// <summary>
    /// Same shape as setObtainTreasureTimes: self plus one number truncated to int, with no result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int setObtainCrystalTimes(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        int times = (int)LuaScriptMgr.GetNumber(L, 2);
        manager.setObtainCrystalTimes(times);
        return 0;
    }

    /// <summary>
    /// Self plus one number truncated to int, with no result pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int setObtainLingShouTimes(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        int times = (int)LuaScriptMgr.GetNumber(L, 2);
        manager.setObtainLingShouTimes(times);
        return 0;
    }

    /// <summary>
    /// The count of 1 means only self is passed, and the manager's return value is the single
    /// result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getObtainTreasureTimes(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getObtainTreasureTimes());
        return 1;
    }

    /// <summary>
    /// Self plus one count at slot 2 that is truncated to int; nothing is returned to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int setOTForbiddenTimes(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        int times = (int)LuaScriptMgr.GetNumber(L, 2);
        manager.setOTForbiddenTimes(times);
        return 0;
    }

    /// <summary>
    /// Takes self only and pushes the value the manager returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getOTForbiddenTimes(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getOTForbiddenTimes());
        return 1;
    }

    /// <summary>
    /// The value at slot 2 is truncated to int before setForbiddenEvil receives it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int setForbiddenEvil(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        int evil = (int)LuaScriptMgr.GetNumber(L, 2);
        manager.setForbiddenEvil(evil);
        return 0;
    }

    /// <summary>
    /// Takes self only and returns one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getForbiddenEvil(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getForbiddenEvil());
        return 1;
    }

    /// <summary>
    /// Takes self only; the manager's result is pushed unchanged.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getMaxHurtRank(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getMaxHurtRank());
        return 1;
    }

    /// <summary>
    /// The rank at slot 2 is truncated to int, so 3.0 passes 3, and the manager's flag is pushed as
    /// the single result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getBossHurtRankFlag(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        int rank = (int)LuaScriptMgr.GetNumber(L, 2);
        LuaScriptMgr.Push(L, manager.getBossHurtRankFlag(rank));
        return 1;
    }

    /// <summary>
    /// The flag at slot 2 is truncated to int. The returned List&lt;object&gt; is pushed with
    /// PushObject as a C# object, not converted into a Lua table.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getBossHurtRankRewards(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        int flag = (int)LuaScriptMgr.GetNumber(L, 2);
        List<object> rewards = manager.getBossHurtRankRewards(flag);
        LuaScriptMgr.PushObject(L, rewards);
        return 1;
    }

    /// <summary>
    /// Looks up by an int id truncated from slot 2 and pushes the returned dictionary as a C#
    /// object reference.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getBossByID(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        int bossId = (int)LuaScriptMgr.GetNumber(L, 2);
        Dictionary<string, object> boss = manager.getBossByID(bossId);
        LuaScriptMgr.PushObject(L, boss);
        return 1;
    }

    /// <summary>
    /// Same shape as getBossByID but calls getBubbleBossByID.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getBubbleBossByID(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        int bossId = (int)LuaScriptMgr.GetNumber(L, 2);
        Dictionary<string, object> boss = manager.getBubbleBossByID(bossId);
        LuaScriptMgr.PushObject(L, boss);
        return 1;
    }

    /// <summary>
    /// Slot 2 must convert to Dictionary&lt;string, object&gt; through GetSceneArg; nothing is
    /// returned to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GotoField(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        Dictionary<string, object> scene = GetSceneArg(L);
        manager.GotoField(scene);
        return 0;
    }

    /// <summary>
    /// Unlike GotoField, this takes a plain Lua string at slot 2 rather than a dictionary.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GotoField_Lua(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        string mapName = LuaScriptMgr.GetLuaString(L, 2);
        manager.GotoField_Lua(mapName);
        return 0;
    }

    /// <summary>
    /// Uses the shared scene-dictionary argument and returns nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GotoSpan(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        Dictionary<string, object> scene = GetSceneArg(L);
        manager.GotoSpan(scene);
        return 0;
    }

    /// <summary>
    /// Same scene-dictionary shape as GotoField.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GotoForbidden(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        Dictionary<string, object> scene = GetSceneArg(L);
        manager.GotoForbidden(scene);
        return 0;
    }

    /// <summary>
    /// Same scene-dictionary shape as GotoField.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GotoDemonHome(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        Dictionary<string, object> scene = GetSceneArg(L);
        manager.GotoDemonHome(scene);
        return 0;
    }

    /// <summary>
    /// Takes self only; there is no argument and no result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ChargeScene(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        manager.ChargeScene();
        return 0;
    }

    /// <summary>
    /// Slot 2 must hold a msg.TreasureMap message object, and the callback pushes nothing back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int makeDaoBaoMapInfo(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        msg.TreasureMap map = (msg.TreasureMap)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.TreasureMap));
        manager.makeDaoBaoMapInfo(map);
        return 0;
    }

    /// <summary>
    /// Takes the same msg.TreasureMap argument as makeDaoBaoMapInfo but passes it to
    /// makeDaoBaoLocationInfo.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int makeDaoBaoLocationInfo(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        msg.TreasureMap map = (msg.TreasureMap)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.TreasureMap));
        manager.makeDaoBaoLocationInfo(map);
        return 0;
    }

    /// <summary>
    /// Takes self only and pushes the value the manager returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getDaoBaoPosX(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getDaoBaoPosX());
        return 1;
    }

    /// <summary>
    /// Takes self only and pushes the value the manager returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getDaoBaoPosY(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getDaoBaoPosY());
        return 1;
    }

    /// <summary>
    /// Takes self only and pushes the value the manager returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getDaoBaoMapID(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getDaoBaoMapID());
        return 1;
    }

    /// <summary>
    /// Takes self only; the string the manager returns is pushed as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getDaoBaoKillerName(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getDaoBaoKillerName());
        return 1;
    }

    /// <summary>
    /// Takes self only; the manager's result is pushed as one value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int isDaoBaoAlive(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.isDaoBaoAlive());
        return 1;
    }

    /// <summary>
    /// Takes self only and pushes the state value the manager returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getDaoBaoState(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getDaoBaoState());
        return 1;
    }

    /// <summary>
    /// The id at slot 2 is cast to long, dropping any fraction, before the state lookup.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getCurDaoBaoStateByObjID(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        long npcID = (long)LuaScriptMgr.GetNumber(L, 2);
        LuaScriptMgr.Push(L, manager.getCurDaoBaoStateByObjID(npcID));
        return 1;
    }

    /// <summary>
    /// Takes self only and pushes the manager's answer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int isCurEntry(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.isCurEntry());
        return 1;
    }

    /// <summary>
    /// Takes self only and pushes the remaining time the manager computes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getDaoBaoTimeLeft(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getDaoBaoTimeLeft());
        return 1;
    }

    /// <summary>
    /// Slot 2 must hold a msg.BossRankInfo; the callback returns nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int makeBossHurtInfo(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        msg.BossRankInfo msgHurt = (msg.BossRankInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.BossRankInfo));
        manager.makeBossHurtInfo(msgHurt);
        return 0;
    }

    /// <summary>
    /// The manager's long total is pushed as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getMyBossHurtDamage(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        long damage = manager.getMyBossHurtDamage();
        LuaScriptMgr.Push(L, damage);
        return 1;
    }

    /// <summary>
    /// The damage at slot 2 is cast to long, so 1500.8 passes 1500, and the manager's percentage is
    /// pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getBossHurtPercent(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        long damage = (long)LuaScriptMgr.GetNumber(L, 2);
        LuaScriptMgr.Push(L, manager.getBossHurtPercent(damage));
        return 1;
    }

    /// <summary>
    /// Takes self only and pushes the long the manager returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getMyDiffBossHurtDamage(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        long damage = manager.getMyDiffBossHurtDamage();
        LuaScriptMgr.Push(L, damage);
        return 1;
    }

    /// <summary>
    /// Takes self only and pushes the rank the manager returns.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getMyBossHurtRank(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getMyBossHurtRank());
        return 1;
    }

    /// <summary>
    /// Takes self only; the long difference is pushed as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getDiffDamageFromFirToSec(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        long diff = manager.getDiffDamageFromFirToSec();
        LuaScriptMgr.Push(L, diff);
        return 1;
    }

    /// <summary>
    /// Takes self only and pushes the flag value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getMyBossHurtFlag(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        LuaScriptMgr.Push(L, manager.getMyBossHurtFlag());
        return 1;
    }

    /// <summary>
    /// Takes self only; the long maximum HP is pushed as one result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getBossMaxHP(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        long maxHp = manager.getBossMaxHP();
        LuaScriptMgr.Push(L, maxHp);
        return 1;
    }

    /// <summary>
    /// The list is pushed with PushObject as a C# object reference.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getBossHurtRankList(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        List<object> rankList = manager.getBossHurtRankList();
        LuaScriptMgr.PushObject(L, rankList);
        return 1;
    }

    /// <summary>
    /// Pushes the returned msg.BossRankItem with PushObject as a C# object reference.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getMyHurtRankdata(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        msg.BossRankItem rankData = manager.getMyHurtRankdata();
        LuaScriptMgr.PushObject(L, rankData);
        return 1;
    }

    /// <summary>
    /// Same shape as getBossHurtRankList but calls getBossHurtRankListOrDeault.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getBossHurtRankListOrDeault(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        ObtainTreasureManager manager = GetSelf(L);
        List<object> rankList = manager.getBossHurtRankListOrDeault();
        LuaScriptMgr.PushObject(L, rankList);
        return 1;
    }

    /// <summary>
    /// The type at slot 2 is truncated to int, and the manager's result is pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getColor(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        int type = (int)LuaScriptMgr.GetNumber(L, 2);
        LuaScriptMgr.Push(L, manager.getColor(type));
        return 1;
    }

    /// <summary>
    /// The boss id is read as a Lua string with GetLuaString, unlike getBossByID, which reads a
    /// number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int getNpcPickTime(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        ObtainTreasureManager manager = GetSelf(L);
        string bossId = LuaScriptMgr.GetLuaString(L, 2);
        LuaScriptMgr.Push(L, manager.getNpcPickTime(bossId));
        return 1;
    }

    #endregion
}
