/*
 * Exposes the QuilkTipsType enum to Lua as a library named QuilkTipsType. Register hands that
 * name, the enum type and the enums table to LuaScriptMgr.RegisterLib. Each entry in that table
 * pairs a Lua-side member name with a static callback that pushes the matching enum value onto the
 * Lua stack. IntToEnum goes the other way, turning a Lua number into the enum. The callbacks share
 * no state and read nothing from Lua except IntToEnum's one argument.
 */
using LuaInterface;
using System;

public class QuilkTipsTypeWrap
{
	public static void Register(IntPtr L)
	{
		// Only the members listed in the enums array are handed to RegisterLib, so a getter
		// written above but left out of that array is never registered.
		LuaScriptMgr.RegisterLib(L, "QuilkTipsType", typeof(QuilkTipsType), enums);
	}

	#region GetFunction
	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback, which ahead-of-time compiled
	/// builds need before a managed static method can be handed to Lua as a function pointer; the
	/// getter reads no arguments from L.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNEW_EQUIP(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.NEW_EQUIP);
		// The returned 1 is the count of values left on the Lua stack for the caller, here the
		// single pushed enum value; every getter in this region follows the same
		// push-then-return-1 pattern.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEQUIP_DETAIL(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.EQUIP_DETAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBOSS_RELIVE(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.BOSS_RELIVE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSPECIA_ITEM(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.SPECIA_ITEM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFAYIN_BOX(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.FAYIN_BOX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVIP_CAR(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.VIP_CAR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPUTONG_BOX(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.PUTONG_BOX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTIMELIMIT_ACTIVITY(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.TIMELIMIT_ACTIVITY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHOOK_TIME(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.HOOK_TIME);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVIPCAR_GUOQI(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.VIPCAR_GUOQI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVIP_XUFEI(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.VIP_XUFEI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFAQI_TUNSHI(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.FAQI_TUNSHI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSPECIAEQUIP_GUOQI(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.SPECIAEQUIP_GUOQI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPACK_FULL(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.PACK_FULL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLEVEL_BOX(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.LEVEL_BOX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHOOK_CARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.HOOK_CARD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDAOBAO_MONSTER(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.DAOBAO_MONSTER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetXIANMENG_FIGHT(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.XIANMENG_FIGHT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetZIYUAN_ZHAOHUI(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.ZIYUAN_ZHAOHUI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGODSOUL_BOX(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.GODSOUL_BOX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBEAST_BOX(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.BEAST_BOX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWEDDING_PARTY(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.WEDDING_PARTY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAUTOEATSOUL(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.AUTOEATSOUL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetADDPACKGRID(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.ADDPACKGRID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetADDWAREHOUSEGRID(IntPtr L)
	{
		LuaScriptMgr.Push(L, QuilkTipsType.ADDWAREHOUSEGRID);
		// This is the last enum getter, so a new QuilkTipsType member needs both a getter like
		// this one and an entry in enums under the same Lua name.
		return 1;
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // lua_tonumber reads argument 1 as a double and yields 0 if it is neither a number nor a
        // numeric string; the cast to int drops the fraction, so 3.7 becomes 3 and -2.5 becomes
        // -2.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        // C# enum casts do no range check, so an integer that matches no QuilkTipsType member
        // still yields a value of that type and is pushed unchanged.
        QuilkTipsType o = (QuilkTipsType)arg0;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Each string is the key Lua code uses, so PACK_FULL runs GetPACK_FULL; the key and the getter
    /// must name the same member, because nothing but this hand-kept list ties them together, and
    /// IntToEnum is listed in the same table as the members.
    /// </summary>
    static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("NEW_EQUIP", GetNEW_EQUIP),
		new LuaMethod("EQUIP_DETAIL", GetEQUIP_DETAIL),
		new LuaMethod("BOSS_RELIVE", GetBOSS_RELIVE),
		new LuaMethod("SPECIA_ITEM", GetSPECIA_ITEM),
		new LuaMethod("FAYIN_BOX", GetFAYIN_BOX),
		new LuaMethod("VIP_CAR", GetVIP_CAR),
		new LuaMethod("PUTONG_BOX", GetPUTONG_BOX),
		new LuaMethod("TIMELIMIT_ACTIVITY", GetTIMELIMIT_ACTIVITY),
		new LuaMethod("HOOK_TIME", GetHOOK_TIME),
		new LuaMethod("VIPCAR_GUOQI", GetVIPCAR_GUOQI),
		new LuaMethod("VIP_XUFEI", GetVIP_XUFEI),
		new LuaMethod("FAQI_TUNSHI", GetFAQI_TUNSHI),
		new LuaMethod("SPECIAEQUIP_GUOQI", GetSPECIAEQUIP_GUOQI),
		new LuaMethod("PACK_FULL", GetPACK_FULL),
		new LuaMethod("LEVEL_BOX", GetLEVEL_BOX),
		new LuaMethod("HOOK_CARD", GetHOOK_CARD),
		new LuaMethod("DAOBAO_MONSTER", GetDAOBAO_MONSTER),
		new LuaMethod("XIANMENG_FIGHT", GetXIANMENG_FIGHT),
		new LuaMethod("ZIYUAN_ZHAOHUI", GetZIYUAN_ZHAOHUI),
		new LuaMethod("GODSOUL_BOX", GetGODSOUL_BOX),
		new LuaMethod("BEAST_BOX", GetBEAST_BOX),
		new LuaMethod("WEDDING_PARTY", GetWEDDING_PARTY),
		new LuaMethod("AUTOEATSOUL", GetAUTOEATSOUL),
		new LuaMethod("ADDPACKGRID", GetADDPACKGRID),
		new LuaMethod("ADDWAREHOUSEGRID", GetADDWAREHOUSEGRID),
        new LuaMethod("IntToEnum", IntToEnum),
    };
    #endregion
}
