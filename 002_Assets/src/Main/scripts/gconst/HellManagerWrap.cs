/*
 * Exposes the HellManager class to Lua. Register hands a table of method callbacks and a table of
 * field getter/setter pairs to LuaScriptMgr.RegisterLib under the name HellManager. Each callback
 * reads its arguments from the Lua stack L, calls the matching HellManager member, pushes any
 * result and returns how many values it pushed. Instance getters and setters find the target
 * object at stack slot 1, and setters take the new value from slot 3, while isInit is static and
 * never reads the object. Register has to run on a Lua state before scripts there can reach any of
 * these members.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public class HellManagerWrap
{
	/// <summary>
	/// Builds the name-to-callback tables. The string in each entry is the name Lua scripts use, so
	/// renaming one changes the script-side API without touching HellManager.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Besides the instance methods, New maps to _CreateHellManager and GetClassType to the
		// cached Type below.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("GetCurTelvarelShiVO", GetCurTelvarelShiVO),
			new LuaMethod("GetYuLingShowModelUrl", GetYuLingShowModelUrl),
			new LuaMethod("getIdbySkill", getIdbySkill),
			new LuaMethod("getdlIdbySkill", getdlIdbySkill),
			new LuaMethod("getylIdbySkill", getylIdbySkill),
			new LuaMethod("UpdateRedPoint", UpdateRedPoint),
			new LuaMethod("GetBaizeBest", GetBaizeBest),
			new LuaMethod("GetBaizeVO", GetBaizeVO),
			new LuaMethod("CanWearBaize", CanWearBaize),
			new LuaMethod("HasBaizeBetter", HasBaizeBetter),
			new LuaMethod("IsBetterBaize", IsBetterBaize),
			new LuaMethod("dispose", dispose),
			new LuaMethod("New", _CreateHellManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter. isShowFinish has a null setter, so Lua can read
		// it but has no registered way to write it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isInit", get_isInit, set_isInit),
			new LuaField("dataTelvarelShi", get_dataTelvarelShi, set_dataTelvarelShi),
			new LuaField("dataDaLuo", get_dataDaLuo, set_dataDaLuo),
			new LuaField("dataYuLing", get_dataYuLing, set_dataYuLing),
			new LuaField("dataBaize", get_dataBaize, set_dataBaize),
			new LuaField("dataYingZhao", get_dataYingZhao, set_dataYingZhao),
			new LuaField("setlectid", get_setlectid, set_setlectid),
			new LuaField("finishTelvarelShiID", get_finishTelvarelShiID, set_finishTelvarelShiID),
			new LuaField("finishDaLuoID", get_finishDaLuoID, set_finishDaLuoID),
			new LuaField("isShowFinish", get_isShowFinish, null),
		};

		// System.Object is given as the registered base type, so the type is registered as
		// deriving from no other wrapped class.
		LuaScriptMgr.RegisterLib(L, "HellManager", typeof(HellManager), methods, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHellManager(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			HellManager obj = new HellManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// luaL_error raises a Lua error, so the return below is not the normal exit of this path.
		LuaDLL.luaL_error(L, "invalid arguments to method: HellManager.New");
		return 0;
	}

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type on every call.
	/// </summary>
	static Type classType = typeof(HellManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInit(IntPtr L)
	{
		LuaScriptMgr.Push(L, HellManager.isInit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dataTelvarelShi(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataTelvarelShi");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataTelvarelShi on a nil value");
			}
		}

		// The object-typed fields go out through PushObject, while the int and bool fields below
		// use Push.
		LuaScriptMgr.PushObject(L, obj.dataTelvarelShi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dataDaLuo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataDaLuo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataDaLuo on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.dataDaLuo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dataYuLing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataYuLing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataYuLing on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.dataYuLing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dataBaize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataBaize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataBaize on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.dataBaize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dataYingZhao(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataYingZhao");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataYingZhao on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.dataYingZhao);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_setlectid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name setlectid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index setlectid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.setlectid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_finishTelvarelShiID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finishTelvarelShiID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finishTelvarelShiID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.finishTelvarelShiID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_finishDaLuoID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finishDaLuoID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finishDaLuoID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.finishDaLuoID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isShowFinish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowFinish on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isShowFinish);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInit(IntPtr L)
	{
		HellManager.isInit = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataTelvarelShi(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataTelvarelShi");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataTelvarelShi on a nil value");
			}
		}

		obj.dataTelvarelShi = (HellDataVO)LuaScriptMgr.GetNetObject(L, 3, typeof(HellDataVO));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataDaLuo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataDaLuo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataDaLuo on a nil value");
			}
		}

		obj.dataDaLuo = (HellDataVO)LuaScriptMgr.GetNetObject(L, 3, typeof(HellDataVO));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataYuLing(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataYuLing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataYuLing on a nil value");
			}
		}

		// dataYuLing takes a List<HellDataVO> at slot 3, not a single VO as the two fields above
		// do.
		obj.dataYuLing = (List<HellDataVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<HellDataVO>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataBaize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataBaize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataBaize on a nil value");
			}
		}

		// dataBaize likewise takes a list, here of HellBaizeVO.
		obj.dataBaize = (List<HellBaizeVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<HellBaizeVO>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataYingZhao(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dataYingZhao");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dataYingZhao on a nil value");
			}
		}

		obj.dataYingZhao = (HellYingZhaoVO)LuaScriptMgr.GetNetObject(L, 3, typeof(HellYingZhaoVO));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_setlectid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name setlectid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index setlectid on a nil value");
			}
		}

		// The Lua number is cast to int, which truncates toward zero: assigning 7.9 stores 7, and
		// -1.5 stores -1. finishTelvarelShiID and finishDaLuoID below convert the same way.
		obj.setlectid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_finishTelvarelShiID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finishTelvarelShiID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finishTelvarelShiID on a nil value");
			}
		}

		obj.finishTelvarelShiID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_finishDaLuoID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		HellManager obj = (HellManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name finishDaLuoID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index finishDaLuoID on a nil value");
			}
		}

		obj.finishDaLuoID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		HellManager o = HellManager.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurTelvarelShiVO(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		HellTelvarelShiVO o = obj.GetCurTelvarelShiVO();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetYuLingShowModelUrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		string o = obj.GetYuLingShowModelUrl();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getIdbySkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		Dictionary<string, int> o = obj.getIdbySkill(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getdlIdbySkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		Dictionary<string, int> o = obj.getdlIdbySkill(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getylIdbySkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		Dictionary<string, int> o = obj.getylIdbySkill(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateRedPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		obj.UpdateRedPoint();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBaizeBest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		List<HellBaizeVO> o = obj.GetBaizeBest();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBaizeVO(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		HellBaizeVO o = obj.GetBaizeVO(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanWearBaize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		bool o = obj.CanWearBaize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasBaizeBetter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		bool o = obj.HasBaizeBetter();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBetterBaize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		HellBaizeVO arg0 = (HellBaizeVO)LuaScriptMgr.GetNetObject(L, 2, typeof(HellBaizeVO));
		bool o = obj.IsBetterBaize(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HellManager obj = (HellManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "HellManager");
		obj.dispose();
		return 0;
	}
}
