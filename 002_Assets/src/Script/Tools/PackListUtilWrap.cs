/// <summary>
/// Exposes the PackListUtil class to Lua scripts as a table named "PackListUtil", made of static
/// callbacks that Lua calls with a raw state pointer. Register builds a table of method entries and
/// a table of field entries, each pointing at a callback here, and hands both to
/// LuaScriptMgr.RegisterLib. Every method callback reads its arguments from fixed Lua stack slots,
/// checks the count where needed, calls the matching PackListUtil member, pushes any result and
/// returns how many values it pushed. Field callbacks read the object from slot 1 and, for setters,
/// the new value from slot 3. Lua cannot construct the type, so scripts work on the object that
/// getInstance returns.
/// </summary>
public class PackListUtilWrap {
    /// <summary>
    /// Must run once for a Lua state before any script touches PackListUtil. Until it runs, neither
    /// the global table nor its members exist in that state.
    /// </summary>
    public static void Register(System.IntPtr L) {
        // Each entry pairs the name Lua scripts call with the callback below that serves it, so
        // renaming a string changes the script-side API without touching PackListUtil. "New" is
        // routed to a stub that raises an error rather than to a constructor, and GetClassType
        // returns the reflected type.
        LuaMethod[] regs = new LuaMethod[] {
            new LuaMethod("getInstance", getInstance),
            new LuaMethod("ClearData", ClearData),
            new LuaMethod("UpdateBagData", UpdateBagData),
            new LuaMethod("getSellItemAll", getSellItemAll),
            new LuaMethod("GetLimitListVO", GetLimitListVO),
            new LuaMethod("setDataProvides", setDataProvides),
            new LuaMethod("CheckOpenPack", CheckOpenPack),
            new LuaMethod("FindGoodEquip", FindGoodEquip),
            new LuaMethod("GetSoulDevourEquips", GetSoulDevourEquips),
            new LuaMethod("FindGoodEquip_Replace", FindGoodEquip_Replace),
            new LuaMethod("FindStrongEffectProps", FindStrongEffectProps),
            new LuaMethod("IsStrongPropsVO", IsStrongPropsVO),
            new LuaMethod("FindStrongProps", FindStrongProps),
            new LuaMethod("FindMaxEquip", FindMaxEquip),
            new LuaMethod("CreateQuilkTips", CreateQuilkTips),
            new LuaMethod("ReMoveQuilkTips", ReMoveQuilkTips),
            new LuaMethod("SetEquipData", SetEquipData),
            new LuaMethod("AddQuilkLvTips", AddQuilkLvTips),
            new LuaMethod("AddLimitItem", AddLimitItem),
            new LuaMethod("getItemUUId", getItemUUId),
            new LuaMethod("getDataProvides", getDataProvides),
            new LuaMethod("getAllJewel", getAllJewel),
            new LuaMethod("update", update),
            new LuaMethod("addOrDelete", addOrDelete),
            new LuaMethod("fillProp", fillProp),
            new LuaMethod("getVoByPackUpdateVO", getVoByPackUpdateVO),
            new LuaMethod("isFull", isFull),
            new LuaMethod("SellMyAlert", SellMyAlert),
            new LuaMethod("getData", getData),
            new LuaMethod("getDragInfoVO", getDragInfoVO),
            new LuaMethod("GetPeiTelvarelHuaCount", GetPeiTelvarelHuaCount),
            new LuaMethod("getItemListBySpecia", getItemListBySpecia),
            new LuaMethod("getItemsBy_Ids", getItemsBy_Ids),
            new LuaMethod("getItemsBy_id", getItemsBy_id),
            new LuaMethod("getDragInfoVOList", getDragInfoVOList),
            new LuaMethod("getVoInBag", getVoInBag),
            new LuaMethod("getVoByBindType", getVoByBindType),
            new LuaMethod("canActivateGridCount", canActivateGridCount),
            new LuaMethod("updateCount", updateCount),
            new LuaMethod("GetEquipOnPack", GetEquipOnPack),
            new LuaMethod("getAllPackData", getAllPackData),
            new LuaMethod("canPutInto", canPutInto),
            new LuaMethod("GetLackCopperGold", GetLackCopperGold),
            new LuaMethod("isRequestBag", isRequestBag),
            new LuaMethod("clear", clear),
            new LuaMethod("New", _CreatePackListUtil),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Each entry gives the Lua-visible field name, then its getter and its setter. A null
        // setter, as on currCounts, leaves that field readable but not assignable from Lua. Some
        // of these fields are statics on PackListUtil, and their callbacks skip the object check
        // that the instance fields need.
        LuaField[] fields = new LuaField[] {
            new LuaField("equipTable", get_equipTable, set_equipTable),
            new LuaField("propsTable", get_propsTable, set_propsTable),
            new LuaField("packWinIndex", get_packWinIndex, set_packWinIndex),
            new LuaField("old_packCapacity", get_old_packCapacity, set_old_packCapacity),
            new LuaField("maxSize", get_maxSize, set_maxSize),
            new LuaField("IntensifyDic", get_IntensifyDic, set_IntensifyDic),
            new LuaField("UpgradeDic", get_UpgradeDic, set_UpgradeDic),
            new LuaField("flyItemPanel", get_flyItemPanel, set_flyItemPanel),
            new LuaField("quilkTipsItemsLvBox", get_quilkTipsItemsLvBox, set_quilkTipsItemsLvBox),
            new LuaField("limitVO", get_limitVO, set_limitVO),
            new LuaField("promptNumber", get_promptNumber, set_promptNumber),
            new LuaField("packCounts", get_packCounts, set_packCounts),
            new LuaField("currCounts", get_currCounts, null),
        };

        // Binds the method and field tables under the global name "PackListUtil", tied to the
        // PackListUtil type, with System.Object given as the base type.
        LuaScriptMgr.RegisterLib(L, "PackListUtil", typeof(PackListUtil), regs, fields, typeof(System.Object));
    }

    /// <summary>
    /// Serves PackListUtil.New from Lua by always raising an error, so scripts cannot create their
    /// own instance and must use the one getInstance returns. The MonoPInvokeCallback attribute on
    /// this and every callback below marks the static method as callable from native Lua code,
    /// which ahead-of-time compiled builds need for native-to-managed callbacks.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreatePackListUtil(System.IntPtr L) {
        // luaL_error raises a Lua error and does not return normally, so control goes back to the
        // calling script with this message.
        LuaInterface.LuaDLL.luaL_error(L, "PackListUtil class does not have a constructor function");
        // Keeps every path returning a value; zero would mean no results pushed.
        return 0;
    }

    /// <summary>
    /// Gives scripts the reflected PackListUtil type, taken from the classType field at the end of
    /// the class. It ignores its arguments.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L) {
        // Exactly one value is pushed, which the return count of 1 must match.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Getter for the instance list equipTable. Slot 1 holds the object being indexed. If that is
    /// not a PackListUtil, the callback raises one of two errors instead of reading the field.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_equipTable(System.IntPtr L) {
        // GetLuaObject turns slot 1 back into the managed object behind it. The cast on the next
        // line yields null when slot 1 maps to no object, which the check below handles.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        // Chooses the error text by what slot 1 really is. For example, obj.equipTable on a plain
        // Lua table that is not a wrapped PackListUtil reports "unknown member name", while
        // indexing a nil variable reports "attempt to index ... on a nil value".
        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name equipTable");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index equipTable on a nil value");
            }
        }

        // Reached only with a non-null obj, since both error calls above leave the callback.
        // PushObject pushes the list as a managed object reference, so Lua works on the same list
        // rather than a converted Lua table.
        LuaScriptMgr.PushObject(L, obj.equipTable);
        return 1;
    }

    /// <summary>
    /// Getter for the instance list propsTable. It uses the same slot-1 check and error split as
    /// equipTable before pushing the list reference.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_propsTable(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name propsTable");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index propsTable on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.propsTable);
        return 1;
    }

    /// <summary>
    /// Getter for the static packWinIndex. It reads the class-level value, so it checks nothing in
    /// slot 1 and returns the same number whichever object Lua indexed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_packWinIndex(System.IntPtr L) {
        LuaScriptMgr.Push(L, PackListUtil.packWinIndex);
        return 1;
    }

    /// <summary>
    /// Getter for the instance integer old_packCapacity. The value is pushed as a Lua number after
    /// the usual check that slot 1 is a PackListUtil.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_old_packCapacity(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name old_packCapacity");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index old_packCapacity on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.old_packCapacity);
        return 1;
    }

    /// <summary>
    /// Getter for the instance integer maxSize, with the same object check and error messages as
    /// the other instance getters.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_maxSize(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxSize");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxSize on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.maxSize);
        return 1;
    }

    /// <summary>
    /// Getter for the static Dictionary&lt;int, bool&gt; IntensifyDic. It is pushed by reference
    /// with no object check because it belongs to the class, not to the indexed instance.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_IntensifyDic(System.IntPtr L) {
        LuaScriptMgr.PushObject(L, PackListUtil.IntensifyDic);
        return 1;
    }

    /// <summary>
    /// Getter for the static Dictionary&lt;int, bool&gt; UpgradeDic. Like IntensifyDic, it is
    /// pushed as a managed reference with no object check.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_UpgradeDic(System.IntPtr L) {
        LuaScriptMgr.PushObject(L, PackListUtil.UpgradeDic);
        return 1;
    }

    /// <summary>
    /// Getter for the static flyItemPanel component.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_flyItemPanel(System.IntPtr L) {
        // The cast to UnityEngine.Object selects the Push overload for Unity objects rather than
        // the generic object push.
        LuaScriptMgr.Push(L, (UnityEngine.Object)PackListUtil.flyItemPanel);
        return 1;
    }

    /// <summary>
    /// Getter for the instance List&lt;ToolVO&gt; quilkTipsItemsLvBox. It is pushed by reference
    /// once slot 1 is confirmed to be a PackListUtil.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_quilkTipsItemsLvBox(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name quilkTipsItemsLvBox");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index quilkTipsItemsLvBox on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.quilkTipsItemsLvBox);
        return 1;
    }

    /// <summary>
    /// Getter for the instance Dictionary&lt;string, long&gt; limitVO. It is pushed by reference,
    /// so changes made through it from Lua act on the same dictionary.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_limitVO(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name limitVO");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index limitVO on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.limitVO);
        return 1;
    }

    /// <summary>
    /// Getter for the instance integer promptNumber, pushed as a Lua number after the object check.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_promptNumber(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name promptNumber");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index promptNumber on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.promptNumber);
        return 1;
    }

    /// <summary>
    /// Getter for the instance integer packCounts, which Lua can also assign through
    /// set_packCounts.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_packCounts(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name packCounts");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index packCounts on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.packCounts);
        return 1;
    }

    /// <summary>
    /// Getter for currCounts. This is the only registered field with no setter, so an assignment
    /// from Lua finds no callback to store the value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_currCounts(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name currCounts");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index currCounts on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.currCounts);
        return 1;
    }

    /// <summary>
    /// Setter for equipTable, reached when a script assigns obj.equipTable. Slot 1 is the object
    /// and slot 2 the field name, so the new value sits in slot 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_equipTable(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name equipTable");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index equipTable on a nil value");
            }
        }

        // GetNetObject converts slot 3 to a List<EquipVO> and replaces the whole list reference
        // rather than copying elements into the old list.
        obj.equipTable = (System.Collections.Generic.List<EquipVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<EquipVO>));
        return 0;
    }

    /// <summary>
    /// Setter for propsTable. It applies the same object check and then stores the
    /// List&lt;PropsVO&gt; from slot 3 as the new reference.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_propsTable(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name propsTable");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index propsTable on a nil value");
            }
        }

        obj.propsTable = (System.Collections.Generic.List<PropsVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<PropsVO>));
        return 0;
    }

    /// <summary>
    /// Setter for the static packWinIndex. It needs no object check, since assigning through any
    /// indexed value changes the one class-level field.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_packWinIndex(System.IntPtr L) {
        // Lua numbers arrive as doubles, and the int cast truncates toward zero, so 3.7 stores 3
        // and -2.5 stores -2.
        PackListUtil.packWinIndex = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for the instance integer old_packCapacity, guarded by the slot-1 object check.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_old_packCapacity(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name old_packCapacity");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index old_packCapacity on a nil value");
            }
        }

        // Truncates like the other integer setters, so a fractional value from Lua loses its
        // fraction.
        obj.old_packCapacity = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for the instance integer maxSize, with the same guard and truncation.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_maxSize(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name maxSize");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index maxSize on a nil value");
            }
        }

        obj.maxSize = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for the static IntensifyDic. It swaps in the dictionary from slot 3 as a whole, and
    /// code holding the previous dictionary keeps the old one.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_IntensifyDic(System.IntPtr L) {
        PackListUtil.IntensifyDic = (System.Collections.Generic.Dictionary<int, bool>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<int, bool>));
        return 0;
    }

    /// <summary>
    /// Setter for the static UpgradeDic. It replaces the reference the same way IntensifyDic does.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_UpgradeDic(System.IntPtr L) {
        PackListUtil.UpgradeDic = (System.Collections.Generic.Dictionary<int, bool>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<int, bool>));
        return 0;
    }

    /// <summary>
    /// Setter for the static flyItemPanel. GetUnityObject reads slot 3 as a Unity object of type
    /// FlyItemBackPack.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_flyItemPanel(System.IntPtr L) {
        PackListUtil.flyItemPanel = (FlyItemBackPack)LuaScriptMgr.GetUnityObject(L, 3, typeof(FlyItemBackPack));
        return 0;
    }

    /// <summary>
    /// Setter for the instance quilkTipsItemsLvBox. It stores the List&lt;ToolVO&gt; from slot 3
    /// once slot 1 is a valid PackListUtil.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_quilkTipsItemsLvBox(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name quilkTipsItemsLvBox");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index quilkTipsItemsLvBox on a nil value");
            }
        }

        obj.quilkTipsItemsLvBox = (System.Collections.Generic.List<ToolVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<ToolVO>));
        return 0;
    }

    /// <summary>
    /// Setter for the instance limitVO. It replaces the Dictionary&lt;string, long&gt; reference
    /// with the one from slot 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_limitVO(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name limitVO");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index limitVO on a nil value");
            }
        }

        obj.limitVO = (System.Collections.Generic.Dictionary<string, long>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, long>));
        return 0;
    }

    /// <summary>
    /// Setter for the instance integer promptNumber, truncated from the Lua number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_promptNumber(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name promptNumber");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index promptNumber on a nil value");
            }
        }

        obj.promptNumber = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for the instance integer packCounts, with the same guard and truncation as the other
    /// integer fields.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_packCounts(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        PackListUtil obj = (PackListUtil)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name packCounts");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index packCounts on a nil value");
            }
        }

        obj.packCounts = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Requires exactly zero arguments, so scripts call it with a dot, as
    /// PackListUtil.getInstance(). The colon form would pass a self value and fail the count check.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getInstance(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 0);
        PackListUtil o = PackListUtil.getInstance();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Instance methods take the object in slot 1, so a count of 1 means no further arguments.
    /// Scripts call this one as obj:ClearData().
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ClearData(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        obj.ClearData();
        return 0;
    }

    /// <summary>
    /// Takes the object plus one List&lt;PackUpdateVO&gt; from slot 2, and pushes nothing back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int UpdateBagData(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.List<PackUpdateVO> arg0 = (System.Collections.Generic.List<PackUpdateVO>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<PackUpdateVO>));
        obj.UpdateBagData(arg0);
        return 0;
    }

    /// <summary>
    /// Pushes the returned List&lt;EquipVO&gt; by reference, so one result reaches Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getSellItemAll(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.List<EquipVO> o = obj.getSellItemAll();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// The result is already a LuaTable, so it goes through Push rather than PushObject and reaches
    /// the script as a Lua table.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetLimitListVO(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        LuaInterface.LuaTable o = obj.GetLimitListVO();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Needs three stack values: the object, an integer truncated from slot 2, and a
    /// List&lt;PackUpdateVO&gt; from slot 3, passed in that order.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int setDataProvides(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        System.Collections.Generic.List<PackUpdateVO> arg1 = (System.Collections.Generic.List<PackUpdateVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<PackUpdateVO>));
        obj.setDataProvides(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Takes only the object and returns no values to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CheckOpenPack(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        obj.CheckOpenPack();
        return 0;
    }

    /// <summary>
    /// Passes the List&lt;EquipVO&gt; from slot 2 straight through and pushes nothing back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int FindGoodEquip(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.List<EquipVO> arg0 = (System.Collections.Generic.List<EquipVO>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<EquipVO>));
        obj.FindGoodEquip(arg0);
        return 0;
    }

    /// <summary>
    /// Takes only the object and pushes the List&lt;EquipVO&gt; that the call returns.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetSoulDevourEquips(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.List<EquipVO> o = obj.GetSoulDevourEquips();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Has the same shape as FindGoodEquip: the object plus a List&lt;EquipVO&gt;, with nothing
    /// returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int FindGoodEquip_Replace(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.List<EquipVO> arg0 = (System.Collections.Generic.List<EquipVO>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<EquipVO>));
        obj.FindGoodEquip_Replace(arg0);
        return 0;
    }

    /// <summary>
    /// Takes a List&lt;ToolVO&gt; from slot 2 and pushes nothing back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int FindStrongEffectProps(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.List<ToolVO> arg0 = (System.Collections.Generic.List<ToolVO>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<ToolVO>));
        obj.FindStrongEffectProps(arg0);
        return 0;
    }

    /// <summary>
    /// Reads one PropsVO from slot 2 and pushes the bool result as a Lua boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int IsStrongPropsVO(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        PropsVO arg0 = (PropsVO)LuaScriptMgr.GetNetObject(L, 2, typeof(PropsVO));
        bool o = obj.IsStrongPropsVO(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Pushes the returned List&lt;PropsVO&gt; by reference as its single result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int FindStrongProps(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.List<PropsVO> o = obj.FindStrongProps();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Pushes the returned Dictionary&lt;int, EquipVO&gt; as a managed object, so Lua indexes it
    /// through the wrapper rather than as a native table.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int FindMaxEquip(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.Dictionary<int, EquipVO> o = obj.FindMaxEquip();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Takes only the object and returns no values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int CreateQuilkTips(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        obj.CreateQuilkTips();
        return 0;
    }

    /// <summary>
    /// Takes one ToolVO from slot 2 and returns no values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ReMoveQuilkTips(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        ToolVO arg0 = (ToolVO)LuaScriptMgr.GetNetObject(L, 2, typeof(ToolVO));
        obj.ReMoveQuilkTips(arg0);
        return 0;
    }

    /// <summary>
    /// Converts slot 2 to a msg.SingleItem and pushes the ToolVO that the call returns.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetEquipData(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        msg.SingleItem arg0 = (msg.SingleItem)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.SingleItem));
        ToolVO o = obj.SetEquipData(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Takes one ToolVO from slot 2 and returns no values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int AddQuilkLvTips(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        ToolVO arg0 = (ToolVO)LuaScriptMgr.GetNetObject(L, 2, typeof(ToolVO));
        obj.AddQuilkLvTips(arg0);
        return 0;
    }

    /// <summary>
    /// Takes one EquipVO from slot 2 and returns no values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int AddLimitItem(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        EquipVO arg0 = (EquipVO)LuaScriptMgr.GetNetObject(L, 2, typeof(EquipVO));
        obj.AddLimitItem(arg0);
        return 0;
    }

    /// <summary>
    /// Reads slot 2 as a string and pushes the string result, one value in and one out.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getItemUUId(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string o = obj.getItemUUId(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Truncates slot 2 to an int and pushes the returned Hashtable by reference.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getDataProvides(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        System.Collections.Hashtable o = obj.getDataProvides(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Takes only the object and pushes the returned List&lt;ToolVO&gt;.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getAllJewel(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.List<ToolVO> o = obj.getAllJewel();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Converts slot 2 to an UpdateVO and returns no values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int update(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        UpdateVO arg0 = (UpdateVO)LuaScriptMgr.GetNetObject(L, 2, typeof(UpdateVO));
        obj.update(arg0);
        return 0;
    }

    /// <summary>
    /// Needs three values: the object, an IToolVO from slot 2 and a boolean from slot 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int addOrDelete(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        IToolVO arg0 = (IToolVO)LuaScriptMgr.GetNetObject(L, 2, typeof(IToolVO));
        bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
        obj.addOrDelete(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Converts slot 2 to a PackUpdateVO and pushes the IToolVO that the call returns.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int fillProp(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        PackUpdateVO arg0 = (PackUpdateVO)LuaScriptMgr.GetNetObject(L, 2, typeof(PackUpdateVO));
        IToolVO o = obj.fillProp(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Has the same argument and result shape as fillProp and forwards to getVoByPackUpdateVO.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getVoByPackUpdateVO(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        PackUpdateVO arg0 = (PackUpdateVO)LuaScriptMgr.GetNetObject(L, 2, typeof(PackUpdateVO));
        IToolVO o = obj.getVoByPackUpdateVO(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Reads a boolean from slot 2 and pushes the boolean result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int isFull(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        bool o = obj.isFull(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Takes only the object and returns no values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SellMyAlert(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        obj.SellMyAlert();
        return 0;
    }

    /// <summary>
    /// Chooses between two getData overloads from the runtime types of the arguments, because Lua
    /// passes no static types.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getData(System.IntPtr L) {
        // lua_gettop gives the number of values on the stack, the object included, so a call like
        // obj:getData(x) gives 2.
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        // The string overload is tested first, so any argument that passes both checks is handled
        // as a string.
        if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(PackListUtil), typeof(string))) {
            PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
            string arg0 = LuaScriptMgr.GetString(L, 2);
            ToolVO o = obj.getData(arg0);
            LuaScriptMgr.PushObject(L, o);
            return 1;
        } else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(PackListUtil), typeof(int))) {
            PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
            // Truncates the Lua number toward zero, so obj:getData(12.9) looks up 12.
            int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
            ToolVO o = obj.getData(arg0);
            LuaScriptMgr.PushObject(L, o);
            return 1;
        } else {
            // Reached for any other argument count or types, for example obj:getData() or
            // obj:getData(true).
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: PackListUtil.getData");
        }

        return 0;
    }

    /// <summary>
    /// Picks an overload by argument count alone, with no type checks. Two values route to the
    /// string-array form, and three route to the string plus boolean form.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getDragInfoVO(System.IntPtr L) {
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        if (count == 2) {
            PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
            // GetArrayString reads slot 2 as an array of strings for the single-argument overload.
            string[] arg0 = LuaScriptMgr.GetArrayString(L, 2);
            PackInfoVO o = obj.getDragInfoVO(arg0);
            LuaScriptMgr.PushObject(L, o);
            return 1;
        } else if (count == 3) {
            PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
            // In the three-value form, slot 2 is a single string and slot 3 a boolean, matching
            // the second overload's parameters.
            string arg0 = LuaScriptMgr.GetLuaString(L, 2);
            bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
            PackInfoVO o = obj.getDragInfoVO(arg0, arg1);
            LuaScriptMgr.PushObject(L, o);
            return 1;
        } else {
            // Raised for any count other than 2 or 3, so obj:getDragInfoVO() with no arguments
            // ends here.
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: PackListUtil.getDragInfoVO");
        }

        return 0;
    }

    /// <summary>
    /// Takes only the object and pushes the int result as a Lua number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetPeiTelvarelHuaCount(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        int o = obj.GetPeiTelvarelHuaCount();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Truncates slot 2 to an int and pushes the returned List&lt;ToolVO&gt;.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getItemListBySpecia(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        System.Collections.Generic.List<ToolVO> o = obj.getItemListBySpecia(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Reads slot 2 as an array of strings and pushes the returned List&lt;ToolVO&gt;.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getItemsBy_Ids(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        string[] arg0 = LuaScriptMgr.GetArrayString(L, 2);
        System.Collections.Generic.List<ToolVO> o = obj.getItemsBy_Ids(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Reads slot 2 as one string and pushes the returned List&lt;ToolVO&gt;.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getItemsBy_id(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.Collections.Generic.List<ToolVO> o = obj.getItemsBy_id(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Reads slot 2 as one string and pushes the returned List&lt;PackInfoVO&gt; by reference.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getDragInfoVOList(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.Collections.Generic.List<PackInfoVO> o = obj.getDragInfoVOList(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Needs the object, a string from slot 2 and a boolean from slot 3, and pushes the ToolVO
    /// result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getVoInBag(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
        ToolVO o = obj.getVoInBag(arg0, arg1);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Needs four values: the object, a string, then two integers truncated from slots 3 and 4.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getVoByBindType(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 4);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
        ToolVO o = obj.getVoByBindType(arg0, arg1, arg2);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// The object array result goes through PushArray rather than PushObject, and still counts as
    /// one pushed value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int canActivateGridCount(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        object[] o = obj.canActivateGridCount();
        LuaScriptMgr.PushArray(L, o);
        return 1;
    }

    /// <summary>
    /// Converts slot 2 to an IToolVO and returns no values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int updateCount(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        IToolVO arg0 = (IToolVO)LuaScriptMgr.GetNetObject(L, 2, typeof(IToolVO));
        obj.updateCount(arg0);
        return 0;
    }

    /// <summary>
    /// Pushes the returned List&lt;object&gt; by reference as one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetEquipOnPack(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.List<object> o = obj.GetEquipOnPack();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Takes only the object and pushes the returned List&lt;ToolVO&gt;.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int getAllPackData(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        System.Collections.Generic.List<ToolVO> o = obj.getAllPackData();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Reads slot 2 as a string and pushes the boolean answer.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int canPutInto(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        bool o = obj.canPutInto(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// GetLackCopperGold is static, so slot 1 holds its integer argument rather than an object, and
    /// scripts call it as PackListUtil.GetLackCopperGold(n).
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetLackCopperGold(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Truncates the Lua number toward zero before the call, so 99.9 is passed as 99.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        int o = PackListUtil.GetLackCopperGold(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Takes only the object and pushes the boolean result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int isRequestBag(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        bool o = obj.isRequestBag();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Takes only the object and returns no values. This callback is registered as "clear", apart
    /// from "ClearData", and each calls its own member.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int clear(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        PackListUtil obj = (PackListUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackListUtil");
        obj.clear();
        return 0;
    }

    /// <summary>
    /// The reflected type that GetClassType pushes. It is kept in one static field so each call
    /// does not evaluate typeof again.
    /// </summary>
    static System.Type classType = typeof(PackListUtil);
}
