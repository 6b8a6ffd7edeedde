/*
 * Exposes the game's PackUtil class to Lua scripts through the LuaInterface binding layer.
 * Register builds one table of twelve callable entries and one of twenty-one property entries,
 * each pointing at a static callback in this class, and hands both to LuaScriptMgr under the Lua
 * name PackUtil. Every callback follows the Lua C-function contract: it reads its arguments from
 * the stack of state L, forwards them to PackUtil, pushes any results and returns how many values
 * it pushed. Property accessors come in two kinds. Static ones read or write PackUtil's shared
 * statics and ignore the receiver. Instance ones first resolve the receiver from stack slot 1 and
 * raise a Lua error when it is not a PackUtil.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using Proto;
using UnityEngine;

/// <summary>
/// Apart from the cached type returned by GetClassType, the wrapper keeps no state. Its callbacks
/// are static, so native code can call them without an instance.
/// </summary>
public class PackUtilWrap
{
	/// <summary>
	/// Must run against a Lua state before any script there refers to PackUtil. The strings given
	/// here are the exact keys Lua code uses, so renaming one in these tables renames it for every
	/// script.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The array length has to match the number of entries filled in below. A missing slot
		// would stay null, and an extra index would throw IndexOutOfRangeException during
		// registration.
		LuaMethod[] array = new LuaMethod[12];
		var luaMethodPack1 = new LuaMethod("getInstance", getInstance);
		var luaMethodPack2 = new LuaMethod("useThing", useThing);
		var luaMethodPack3 = new LuaMethod("UseExpBuff", UseExpBuff);
		var luaMethodPack4 = new LuaMethod("useThingSendServer", useThingSendServer);
		var luaMethodPack5 = new LuaMethod("EnterMainCity", EnterMainCity);
		var luaMethodPack6 = new LuaMethod("getPropConfig", getPropConfig);
		var luaMethodPack7 = new LuaMethod("popNewEquip", popNewEquip);
		var luaMethodPack8 = new LuaMethod("SetEquipWashInfo", SetEquipWashInfo);
		var luaMethodPack9 = new LuaMethod("CanUse", CanUse);
		var luaMethodPack10 = new LuaMethod("UpdateQuilkTips", UpdateQuilkTips);
		// New maps to the zero-argument constructor wrapper, while getInstance goes through
		// PackUtil.getInstance. Scripts can therefore get either a freshly constructed object or
		// whatever that method returns.
		var luaMethodPack11 = new LuaMethod("New", _CreatePackUtil);
		var luaMethodPack12 = new LuaMethod("GetClassType", GetClassType);
		
		array[0] = luaMethodPack1;
		array[1] = luaMethodPack2;
		array[2] = luaMethodPack3;
		array[3] = luaMethodPack4;
		array[4] = luaMethodPack5;
		array[5] = luaMethodPack6;
		array[6] = luaMethodPack7;
		array[7] = luaMethodPack8;
		array[8] = luaMethodPack9;
		array[9] = luaMethodPack10;
		array[10] = luaMethodPack11;
		array[11] = luaMethodPack12;
		// Each LuaField pairs a getter with a setter. Whether a member is static or per-instance
		// is decided inside each accessor, not in this table.
		LuaField[] array2 = new LuaField[21];
		var luaField = new LuaField("OnUseEquip", get_OnUseEquip, set_OnUseEquip);
		var luaField2 = new LuaField("useGold", get_useGold, set_useGold);
		var luaField3 = new LuaField("OperData", get_OperData, set_OperData);
		var luaField4 = new LuaField("packImageWidth", get_packImageWidth, set_packImageWidth);
		var luaField5 = new LuaField("packImageHeight", get_packImageHeight, set_packImageHeight);
		var luaField6 = new LuaField("packBgSize", get_packBgSize, set_packBgSize);
		var luaField7 = new LuaField("packBgWidth", get_packBgWidth, set_packBgWidth);
		var luaField8 = new LuaField("packBgHeight", get_packBgHeight, set_packBgHeight);
		var luaField9 = new LuaField("equipCoolDownImage", get_equipCoolDownImage, set_equipCoolDownImage);
		var luaField10 = new LuaField("equipEffect", get_equipEffect, set_equipEffect);
		var luaField11 = new LuaField("isEquipeffectShow", get_isEquipeffectShow, set_isEquipeffectShow);
		var luaField12 = new LuaField("isPackUse", get_isPackUse, set_isPackUse);
		var luaField13 = new LuaField("fashionPanelIndex", get_fashionPanelIndex, set_fashionPanelIndex);
		var luaField14 = new LuaField("shopIndex", get_shopIndex, set_shopIndex);
		var luaField15 = new LuaField("packListIndex", get_packListIndex, set_packListIndex);
		var luaField16 = new LuaField("openPackPage", get_openPackPage, set_openPackPage);
		var luaField17 = new LuaField("initPageIndex", get_initPageIndex, set_initPageIndex);
		var luaField18 = new LuaField("PetPanelIndex", get_PetPanelIndex, set_PetPanelIndex);
		var luaField19 = new LuaField("packListContainer", get_packListContainer, set_packListContainer);
		var luaField20 = new LuaField("isAllSale", get_isAllSale, set_isAllSale);
		var luaField21 = new LuaField("allSaleList", get_allSaleList, set_allSaleList);
		
		array2[0] = luaField;
		array2[1] = luaField2;
		array2[2] = luaField3;
		array2[3] = luaField4;
		array2[4] = luaField5;
		array2[5] = luaField6;
		array2[6] = luaField7;
		array2[7] = luaField8;
		array2[8] = luaField9;
		array2[9] = luaField10;
		array2[10] = luaField11;
		array2[11] = luaField12;
		array2[12] = luaField13;
		array2[13] = luaField14;
		array2[14] = luaField15;
		array2[15] = luaField16;
		array2[16] = luaField17;
		array2[17] = luaField18;
		array2[18] = luaField19;
		array2[19] = luaField20;
		array2[20] = luaField21;
		// Both tables are registered together with typeof(PackUtil), which links the Lua name to
		// the managed type.
		LuaScriptMgr.RegisterLib(L, "PackUtil", typeof(PackUtil), array, array2, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each method as callable from native code. Ahead-of-time compiled
	/// builds need this for static methods that are handed to the Lua runtime as C function
	/// pointers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePackUtil(IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which here is the argument count.
		// Only a bare PackUtil.New() with no arguments is accepted.
		int num = LuaDLL.lua_gettop(L);
		bool flag = num == 0;
		int result;
		if (flag)
		{
			PackUtil obj = new PackUtil();
			LuaScriptMgr.PushObject(L, obj);
			result = 1;
		}
		else
		{
			// Any argument at all is rejected rather than ignored. Passing a single nil also lands
			// here, because nil still counts as one stack value.
			LuaDLL.luaL_error(L, "invalid arguments to method: PackUtil.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from classType, so scripts can inspect the managed type without
		// creating an instance.
		LuaScriptMgr.Push(L, PackUtilWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnUseEquip(IntPtr L)
	{
		// Static getters never look at the stack; they push the current value of the shared
		// PackUtil static. Every Lua reference therefore sees the same value, whatever object it
		// is read through.
		LuaScriptMgr.Push(L, PackUtil.OnUseEquip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_useGold(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackUtil.useGold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OperData(IntPtr L)
	{
		// Uses PushVarObject rather than Push. It is paired with GetVarObject in set_OperData, so
		// the value goes out and comes back through the same variant path.
		LuaScriptMgr.PushVarObject(L, PackUtil.OperData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_packImageWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackUtil.packImageWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_packImageHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackUtil.packImageHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_packBgSize(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackUtil.packBgSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_packBgWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackUtil.packBgWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_packBgHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackUtil.packBgHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_equipCoolDownImage(IntPtr L)
	{
		// For instance members the receiver sits in stack slot 1, the object Lua indexed.
		// GetLuaObject maps that slot back to the managed object it was pushed as.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		// A null receiver means slot 1 holds no PackUtil, for example nil or a plain Lua table.
		// The two messages below tell those cases apart.
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			// A table in slot 1 is reported as an unknown member and anything else as indexing
			// nil. This lets the script error point at which kind of value was indexed.
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name equipCoolDownImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index equipCoolDownImage on a nil value");
			}
		}
		// Reached with a resolved receiver. The value pushed is the per-instance field, so two
		// PackUtil objects can hold different cool-down images.
		LuaScriptMgr.Push(L, packUtil.equipCoolDownImage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_equipEffect(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name equipEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index equipEffect on a nil value");
			}
		}
		LuaScriptMgr.Push(L, packUtil.equipEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isEquipeffectShow(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name isEquipeffectShow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isEquipeffectShow on a nil value");
			}
		}
		LuaScriptMgr.Push(L, packUtil.isEquipeffectShow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isPackUse(IntPtr L)
	{
		// isPackUse is static, like OnUseEquip and useGold. Setting it through one object changes
		// it for all of them.
		LuaScriptMgr.Push(L, PackUtil.isPackUse);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fashionPanelIndex(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackUtil.fashionPanelIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shopIndex(IntPtr L)
	{
		// shopIndex is static. Its setter reads the value as a string, unlike the numeric index
		// setters.
		LuaScriptMgr.Push(L, PackUtil.shopIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_packListIndex(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name packListIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index packListIndex on a nil value");
			}
		}
		// packListIndex, openPackPage and initPageIndex are per-instance. fashionPanelIndex,
		// shopIndex and PetPanelIndex, by contrast, are shared statics.
		LuaScriptMgr.Push(L, packUtil.packListIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_openPackPage(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name openPackPage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index openPackPage on a nil value");
			}
		}
		LuaScriptMgr.Push(L, packUtil.openPackPage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_initPageIndex(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name initPageIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index initPageIndex on a nil value");
			}
		}
		LuaScriptMgr.Push(L, packUtil.initPageIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PetPanelIndex(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackUtil.PetPanelIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_packListContainer(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name packListContainer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index packListContainer on a nil value");
			}
		}
		LuaScriptMgr.Push(L, packUtil.packListContainer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isAllSale(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name isAllSale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isAllSale on a nil value");
			}
		}
		LuaScriptMgr.Push(L, packUtil.isAllSale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_allSaleList(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name allSaleList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allSaleList on a nil value");
			}
		}
		// The dictionary goes through PushObject, the generic path for objects, rather than any of
		// the value-type pushes.
		LuaScriptMgr.PushObject(L, packUtil.allSaleList);
		return 1;
	}

	/// <summary>
	/// Setters take the new value from stack slot 3, and no setter reads slot 2. Instance setters
	/// also read slot 1 as the receiver, while static setters read only slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnUseEquip(IntPtr L)
	{
		// Two shapes of value are accepted: a plain Lua function, or anything else fetched as a
		// CallbackEnter managed object.
		LuaTypes luaTypes = LuaDLL.lua_type(L, 3);
		bool flag = luaTypes != LuaTypes.LUA_TFUNCTION;
		if (flag)
		{
			PackUtil.OnUseEquip = (CallbackEnter)LuaScriptMgr.GetNetObject(L, 3, typeof(CallbackEnter));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The anonymous method has no parameter list, so it fits CallbackEnter whatever its
			// parameters are and discards any arguments. The Lua function is always called with
			// none. The closure captures func, so the Lua function reference lives as long as
			// OnUseEquip points at this delegate.
			PackUtil.OnUseEquip = delegate
			{
				func.Call();
			};
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_useGold(IntPtr L)
	{
		// GetNumber yields a double and the cast truncates toward zero, so 12.9 stores 12 and -3.5
		// stores -3. The same conversion applies to every int setter in this class.
		PackUtil.useGold = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OperData(IntPtr L)
	{
		// Paired with PushVarObject in get_OperData, so whatever object is stored here is read
		// back through the matching variant path.
		PackUtil.OperData = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_packImageWidth(IntPtr L)
	{
		PackUtil.packImageWidth = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_packImageHeight(IntPtr L)
	{
		PackUtil.packImageHeight = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_packBgSize(IntPtr L)
	{
		PackUtil.packBgSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_packBgWidth(IntPtr L)
	{
		PackUtil.packBgWidth = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_packBgHeight(IntPtr L)
	{
		PackUtil.packBgHeight = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_equipCoolDownImage(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name equipCoolDownImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index equipCoolDownImage on a nil value");
			}
		}
		// The value in slot 3 is fetched as a Unity object of type CoolDownImage and then cast. An
		// object of an unrelated type makes the cast throw InvalidCastException.
		packUtil.equipCoolDownImage = (CoolDownImage)((object)LuaScriptMgr.GetUnityObject(L, 3, typeof(CoolDownImage)));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_equipEffect(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name equipEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index equipEffect on a nil value");
			}
		}
		// Same pattern as equipCoolDownImage, but slot 3 must be a GameObject.
		packUtil.equipEffect = (GameObject)((object)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject)));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isEquipeffectShow(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name isEquipeffectShow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isEquipeffectShow on a nil value");
			}
		}
		// GetBoolean converts slot 3 to a C# bool. Note that isEquipeffectShow is per-instance,
		// while isPackUse is static.
		packUtil.isEquipeffectShow = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isPackUse(IntPtr L)
	{
		PackUtil.isPackUse = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fashionPanelIndex(IntPtr L)
	{
		PackUtil.fashionPanelIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shopIndex(IntPtr L)
	{
		// Reads slot 3 as a string, unlike the int-typed fashionPanelIndex and PetPanelIndex
		// setters beside it.
		PackUtil.shopIndex = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_packListIndex(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name packListIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index packListIndex on a nil value");
			}
		}
		// Per-instance: the receiver check above must pass before the truncated number is stored
		// on that object.
		packUtil.packListIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_openPackPage(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name openPackPage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index openPackPage on a nil value");
			}
		}
		packUtil.openPackPage = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_initPageIndex(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name initPageIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index initPageIndex on a nil value");
			}
		}
		packUtil.initPageIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PetPanelIndex(IntPtr L)
	{
		PackUtil.PetPanelIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_packListContainer(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name packListContainer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index packListContainer on a nil value");
			}
		}
		// The value must be a Unity object of type PackListContainer, and it is checked the same
		// way as in the getter.
		packUtil.packListContainer = (PackListContainer)((object)LuaScriptMgr.GetUnityObject(L, 3, typeof(PackListContainer)));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isAllSale(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name isAllSale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isAllSale on a nil value");
			}
		}
		packUtil.isAllSale = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_allSaleList(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		PackUtil packUtil = (PackUtil)luaObject;
		bool flag = packUtil == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name allSaleList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allSaleList on a nil value");
			}
		}
		// Replaces the whole per-instance dictionary with the Dictionary<int, IToolVO> found in
		// slot 3.
		packUtil.allSaleList = (Dictionary<int, IToolVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, IToolVO>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getInstance(IntPtr L)
	{
		// Takes no arguments, so it is called with a dot as PackUtil.getInstance(). CheckArgsCount
		// raises a Lua error for any other count.
		LuaScriptMgr.CheckArgsCount(L, 0);
		PackUtil packUtil = PackUtil.getInstance();
		LuaScriptMgr.PushObject(L, packUtil);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int useThing(IntPtr L)
	{
		// Instance methods count the receiver as an argument. A colon call such as
		// util:useThing(tool) puts util in slot 1 and tool in slot 2, which gives the count of 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf resolves slot 1 as the PackUtil receiver before the argument in slot 2
		// is read.
		PackUtil packUtil = (PackUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackUtil");
		IToolVO t = (IToolVO)LuaScriptMgr.GetNetObject(L, 2, typeof(IToolVO));
		packUtil.useThing(t);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UseExpBuff(IntPtr L)
	{
		// Same receiver-plus-one-argument shape as useThing, but the argument must be a PropsVO.
		LuaScriptMgr.CheckArgsCount(L, 2);
		PackUtil packUtil = (PackUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackUtil");
		PropsVO vo = (PropsVO)LuaScriptMgr.GetNetObject(L, 2, typeof(PropsVO));
		packUtil.UseExpBuff(vo);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int useThingSendServer(IntPtr L)
	{
		// Two overloads share this Lua name, and both take three stack values: the receiver plus
		// two arguments. The count alone cannot choose between them, so CheckTypes on the argument
		// types decides.
		int num = LuaDLL.lua_gettop(L);
		bool flag = num == 3;
		int result;
		if (flag)
		{
			// Tried first: a string followed by a number. For example,
			// util:useThingSendServer("x", 5) matches here and calls the string overload with id
			// 5.
			bool flag2 = LuaScriptMgr.CheckTypes(L, 1, typeof(PackUtil), typeof(string), typeof(int));
			if (flag2)
			{
				PackUtil packUtil = (PackUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackUtil");
				string type_Prefab_name = LuaScriptMgr.GetString(L, 2);
				// lua_tonumber returns a double and the cast truncates, so 5.8 becomes 5.
				int id = (int)LuaDLL.lua_tonumber(L, 3);
				packUtil.useThingSendServer(type_Prefab_name, id);
				result = 0;
				return result;
			}
		}
		// The count is checked again because the first branch can fall through on a type mismatch
		// even when the count was right.
		bool flag3 = num == 3;
		if (flag3)
		{
			// Second candidate: an IToolVO object followed by a number.
			bool flag4 = LuaScriptMgr.CheckTypes(L, 1, typeof(PackUtil), typeof(IToolVO), typeof(long));
			if (flag4)
			{
				PackUtil packUtil2 = (PackUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackUtil");
				// The tool is fetched with GetLuaObject, not GetNetObject, and then cast to
				// IToolVO.
				IToolVO type_Prefab_name2 = (IToolVO)LuaScriptMgr.GetLuaObject(L, 2);
				// The id is cast to long, so values beyond the int range reach this overload
				// intact, up to 2^53, where a double still holds every integer exactly.
				long id2 = (long)LuaDLL.lua_tonumber(L, 3);
				packUtil2.useThingSendServer(type_Prefab_name2, id2);
				result = 0;
				return result;
			}
		}
		// Reached for any count other than three, or for argument types that neither overload
		// accepts.
		LuaDLL.luaL_error(L, "invalid arguments to method: PackUtil.useThingSendServer");
		result = 0;
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnterMainCity(IntPtr L)
	{
		// EnterMainCity is static and takes no arguments, so it is called with a dot.
		LuaScriptMgr.CheckArgsCount(L, 0);
		PackUtil.EnterMainCity();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getPropConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The configuration dictionary returned by PackUtil.getPropConfig is pushed as the single
		// result.
		Dictionary<string, object> o = PackUtil.getPropConfig();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int popNewEquip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		PackUtil.popNewEquip();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEquipWashInfo(IntPtr L)
	{
		// Static with two arguments, so both slots carry data: slot 1 holds the EquipVO and slot 2
		// the ProtoEquip.
		LuaScriptMgr.CheckArgsCount(L, 2);
		EquipVO v = (EquipVO)LuaScriptMgr.GetNetObject(L, 1, typeof(EquipVO));
		ProtoEquip pro = (ProtoEquip)LuaScriptMgr.GetNetObject(L, 2, typeof(ProtoEquip));
		// The EquipVO returned by SetEquipWashInfo is pushed as the only result, which is why this
		// callback returns 1.
		EquipVO result = PackUtil.SetEquipWashInfo(v, pro);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CanUse(IntPtr L)
	{
		// Static check on one EquipVO; its bool answer becomes the single Lua return value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		EquipVO equipVO = (EquipVO)LuaScriptMgr.GetNetObject(L, 1, typeof(EquipVO));
		bool b = PackUtil.CanUse(equipVO);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateQuilkTips(IntPtr L)
	{
		// Takes the receiver plus an UpdateVO. Nothing is pushed, so the Lua call returns no
		// values.
		LuaScriptMgr.CheckArgsCount(L, 2);
		PackUtil packUtil = (PackUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "PackUtil");
		UpdateVO updateVO = (UpdateVO)LuaScriptMgr.GetNetObject(L, 2, typeof(UpdateVO));
		packUtil.UpdateQuilkTips(updateVO);
		return 0;
	}

	/// <summary>
	/// Cached Type pushed by GetClassType. As a static field initialiser, it is set before the
	/// class's static members are first used.
	/// </summary>
	private static Type classType = typeof(PackUtil);
}
