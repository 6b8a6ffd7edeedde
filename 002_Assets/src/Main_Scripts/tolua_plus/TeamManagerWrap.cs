/*
 * Exposes the game's TeamManager class to Lua scripts as a library named "TeamManager", made only
 * of static callbacks that receive a Lua state pointer. Register builds a table of method entries
 * and a table of field entries and hands both to LuaScriptMgr.RegisterLib. Each method callback
 * checks the argument count, takes the TeamManager instance from stack slot 1, forwards the call
 * and pushes any result back. Each field has a getter and a setter that share one pattern: fetch
 * the instance from slot 1, report a Lua error if it is null, then push the field or read the new
 * value from slot 3. Lua cannot construct the type through New, so scripts reach an instance
 * through GetInstance; maxcount is static and its accessors skip the instance lookup.
 */
using System;
using LuaInterface;

public class TeamManagerWrap
{
	/// <summary>
	/// Builds the method and field tables and registers them in the given Lua state; until this
	/// runs, scripts in that state have no "TeamManager" global to call. The string in each entry
	/// is the name Lua code uses, so renaming a C# callback leaves the Lua API unchanged, while
	/// editing a string breaks every script that uses the old name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Twenty-three method entries. All but GetInstance, New and GetClassType expect the
		// instance as their first Lua argument, so scripts call them with colon syntax, as in
		// mgr:ishaveTeam(), which passes mgr in slot 1.
		LuaMethod[] arrayLuaMethod = new LuaMethod[]
		{
			new LuaMethod("ishaveTeam", ishaveTeam),
			new LuaMethod("GetMyTeamid", GetMyTeamid),
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("SetNoteamdata", SetNoteamdata),
			new LuaMethod("ClearData", ClearData),
			new LuaMethod("isleader", isleader),
			new LuaMethod("Myisleader", Myisleader),
			new LuaMethod("GetleaderMes", GetleaderMes),
			new LuaMethod("GetTeamtragetname", GetTeamtragetname),
			new LuaMethod("GetName", GetName),
			new LuaMethod("GetKindTxt", GetKindTxt),
			new LuaMethod("GetstatetxtbyMemVo", GetstatetxtbyMemVo),
			new LuaMethod("GetstatetxtbyMemVo1", GetstatetxtbyMemVo1),
			new LuaMethod("GetaddexpbyMemVo", GetaddexpbyMemVo),
			new LuaMethod("GetMemVobyid", GetMemVobyid),
			new LuaMethod("GetisMyteambyid", GetisMyteambyid),
			new LuaMethod("TodoCd", TodoCd),
			new LuaMethod("doCd", doCd),
			new LuaMethod("TodoRemingCd", TodoRemingCd),
			new LuaMethod("doRemingCd", doRemingCd),
			new LuaMethod("GetMarryMes", GetMarryMes),
			new LuaMethod("New", _CreateTeamManager),
			new LuaMethod("GetClassType", GetClassType)
		};
		// Twenty-eight field entries, each pairing a get_ and a set_ callback, so every listed
		// field is both readable and writable from Lua. To expose a new field, write both
		// callbacks and add an entry here; a field left out of this table is unknown to Lua.
		LuaField[] arrayLuaField = new LuaField[]
		{
			new LuaField("Teams", get_Teams, set_Teams),
			new LuaField("MyTeamMes", get_MyTeamMes, set_MyTeamMes),
			new LuaField("TeamInfoList", get_TeamInfoList, set_TeamInfoList),
			new LuaField("TeamAskList", get_TeamAskList, set_TeamAskList),
			new LuaField("opentype", get_opentype, set_opentype),
			new LuaField("invitaTeamlist", get_invitaTeamlist, set_invitaTeamlist),
			new LuaField("Choicemaxlv", get_Choicemaxlv, set_Choicemaxlv),
			new LuaField("Choiceminlv", get_Choiceminlv, set_Choiceminlv),
			new LuaField("Choicekind", get_Choicekind, set_Choicekind),
			new LuaField("curTeamKindCell", get_curTeamKindCell, set_curTeamKindCell),
			new LuaField("curTeamlisttargetCell", get_curTeamlisttargetCell, set_curTeamlisttargetCell),
			new LuaField("isMatching", get_isMatching, set_isMatching),
			new LuaField("PisMatching", get_PisMatching, set_PisMatching),
			new LuaField("curTeamlistMatchingid", get_curTeamlistMatchingid, set_curTeamlistMatchingid),
			new LuaField("curTeamlistMatchingCell", get_curTeamlistMatchingCell, set_curTeamlistMatchingCell),
			new LuaField("copyList", get_copyList, set_copyList),
			new LuaField("ishaveApply", get_ishaveApply, set_ishaveApply),
			new LuaField("strSubIndex", get_strSubIndex, set_strSubIndex),
			new LuaField("cdcount", get_cdcount, set_cdcount),
			new LuaField("Invitation", get_Invitation, set_Invitation),
			new LuaField("Remingcount", get_Remingcount, set_Remingcount),
			new LuaField("factionTeamAskList", get_factionTeamAskList, set_factionTeamAskList),
			new LuaField("maxcount", get_maxcount, set_maxcount),
			new LuaField("isShowtip", get_isShowtip, set_isShowtip),
			new LuaField("nowmactchid", get_nowmactchid, set_nowmactchid),
			new LuaField("Noteammax", get_Noteammax, set_Noteammax),
			new LuaField("Noteammin", get_Noteammin, set_Noteammin),
			new LuaField("isCloseView", get_isCloseView, set_isCloseView)
		};
		// typeof(object) is passed as the base type, so no other registered C# base class is
		// attached to this library.
		LuaScriptMgr.RegisterLib(L, "TeamManager", typeof(TeamManager), arrayLuaMethod, arrayLuaField, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each callback so it can be invoked from native Lua code under
	/// ahead-of-time compilation, where the delegate must point at a static method. Every callback
	/// in this class carries it and is static.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateTeamManager(IntPtr L)
	{
		// Bound to "New", so a Lua call to TeamManager.New() only reports this error; scripts
		// obtain an instance from GetInstance or from the values other callbacks push.
		LuaDLL.luaL_error(L, "TeamManager class does not have a constructor function");
		// Zero is the count of results pushed onto the Lua stack; every callback here returns the
		// number of values it pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType. No argument count is checked, so this works whether
		// Lua calls it with a dot or a colon.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Teams(IntPtr L)
	{
		// Slot 1 holds the receiver, the object being indexed. GetLuaObject maps it back to its C#
		// object, and the cast turns a null result into a null TeamManager.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		// A null receiver is reported as a Lua error rather than dereferenced here. The Lua type
		// of slot 1 selects the message: a table means the receiver exists but has no such member,
		// and anything else is treated as indexing nil.
		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Teams");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Teams on a nil value");
			}
		}

		// PushObject is used for reference values such as this List of TeamVo. The 1 returned
		// tells Lua that one value was pushed.
		LuaScriptMgr.PushObject(L, teamManager.Teams);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MyTeamMes(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyTeamMes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyTeamMes on a nil value");
			}
		}

		// MyTeamMes is a single TeamVo and goes through PushObject, like the other non-primitive,
		// non-Unity fields.
		LuaScriptMgr.PushObject(L, teamManager.MyTeamMes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TeamInfoList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamInfoList on a nil value");
			}
		}

		// TeamInfoList and TeamAskList hold types from the msg namespace and are pushed as
		// ordinary C# objects.
		LuaScriptMgr.PushObject(L, teamManager.TeamInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TeamAskList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamAskList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamAskList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, teamManager.TeamAskList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_opentype(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name opentype");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index opentype on a nil value");
			}
		}

		// opentype is an int, so it is pushed with Push and reaches Lua as a number.
		LuaScriptMgr.Push(L, teamManager.opentype);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_invitaTeamlist(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name invitaTeamlist");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index invitaTeamlist on a nil value");
			}
		}

		// invitaTeamlist is a Dictionary keyed by string, pushed as one C# object, not as a Lua
		// table.
		LuaScriptMgr.PushObject(L, teamManager.invitaTeamlist);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Choicemaxlv(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Choicemaxlv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Choicemaxlv on a nil value");
			}
		}

		// The wrapper keeps no ordering between Choicemaxlv and Choiceminlv; Lua may read or write
		// either one alone, so a script can leave min above max.
		LuaScriptMgr.Push(L, teamManager.Choicemaxlv);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Choiceminlv(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Choiceminlv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Choiceminlv on a nil value");
			}
		}

		LuaScriptMgr.Push(L, teamManager.Choiceminlv);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Choicekind(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Choicekind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Choicekind on a nil value");
			}
		}

		// Choicekind is a string and is pushed as a Lua string.
		LuaScriptMgr.Push(L, teamManager.Choicekind);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curTeamKindCell(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curTeamKindCell");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curTeamKindCell on a nil value");
			}
		}

		// curTeamKindCell is a Unity object type and is pushed with Push; its setter reads it back
		// with GetUnityObject, not GetNetObject.
		LuaScriptMgr.Push(L, teamManager.curTeamKindCell);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curTeamlisttargetCell(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curTeamlisttargetCell");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curTeamlisttargetCell on a nil value");
			}
		}

		LuaScriptMgr.Push(L, teamManager.curTeamlisttargetCell);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isMatching(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isMatching");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isMatching on a nil value");
			}
		}

		// isMatching and PisMatching are separate bool fields, each pushed as a Lua boolean.
		LuaScriptMgr.Push(L, teamManager.isMatching);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PisMatching(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PisMatching");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PisMatching on a nil value");
			}
		}

		LuaScriptMgr.Push(L, teamManager.PisMatching);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curTeamlistMatchingid(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curTeamlistMatchingid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curTeamlistMatchingid on a nil value");
			}
		}

		// curTeamlistMatchingid is an int, while curTeamlistMatchingCell, pushed next, is a
		// TeamlisttargetCell object.
		LuaScriptMgr.Push(L, teamManager.curTeamlistMatchingid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curTeamlistMatchingCell(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curTeamlistMatchingCell");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curTeamlistMatchingCell on a nil value");
			}
		}

		LuaScriptMgr.Push(L, teamManager.curTeamlistMatchingCell);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_copyList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name copyList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index copyList on a nil value");
			}
		}

		// copyList is a msg.TeamCopyList pushed by PushObject.
		LuaScriptMgr.PushObject(L, teamManager.copyList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ishaveApply(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ishaveApply");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ishaveApply on a nil value");
			}
		}

		// ishaveApply is a bool, so scripts can test it directly in a Lua condition.
		LuaScriptMgr.Push(L, teamManager.ishaveApply);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_strSubIndex(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name strSubIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index strSubIndex on a nil value");
			}
		}

		// strSubIndex is a string field, despite the index in its name, and is pushed as a Lua
		// string.
		LuaScriptMgr.Push(L, teamManager.strSubIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cdcount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cdcount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cdcount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, teamManager.cdcount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Invitation(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Invitation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Invitation on a nil value");
			}
		}

		// Invitation is an int, not a bool, so Lua receives a number.
		LuaScriptMgr.Push(L, teamManager.Invitation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Remingcount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Remingcount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Remingcount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, teamManager.Remingcount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_factionTeamAskList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name factionTeamAskList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index factionTeamAskList on a nil value");
			}
		}

		// factionTeamAskList shares the msg.TeamAskList type with TeamAskList but is a separate
		// field with its own accessors.
		LuaScriptMgr.PushObject(L, teamManager.factionTeamAskList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxcount(IntPtr L)
	{
		// maxcount is static, so there is no instance lookup or nil check, and the receiver in
		// slot 1 is ignored. The value is shared by every TeamManager.
		LuaScriptMgr.Push(L, TeamManager.maxcount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isShowtip(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowtip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowtip on a nil value");
			}
		}

		// isShowtip is a bool field pushed as a Lua boolean.
		LuaScriptMgr.Push(L, teamManager.isShowtip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nowmactchid(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nowmactchid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nowmactchid on a nil value");
			}
		}

		// nowmactchid is an int field, spelled as in TeamManager; the Lua name in the field table
		// uses the same spelling.
		LuaScriptMgr.Push(L, teamManager.nowmactchid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Noteammax(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Noteammax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Noteammax on a nil value");
			}
		}

		// Noteammax and Noteammin are a pair of int fields with independent setters, and the
		// wrapper checks nothing between them.
		LuaScriptMgr.Push(L, teamManager.Noteammax);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Noteammin(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Noteammin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Noteammin on a nil value");
			}
		}

		LuaScriptMgr.Push(L, teamManager.Noteammin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isCloseView(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isCloseView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isCloseView on a nil value");
			}
		}

		// isCloseView is an int, so Lua sees a number. In Lua every number, 0 included, is true in
		// a condition, so scripts must compare it, for example mgr.isCloseView == 1, rather than
		// test it as a boolean.
		LuaScriptMgr.Push(L, teamManager.isCloseView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Teams(IntPtr L)
	{
		// The setters repeat the getters' receiver lookup and null check on slot 1. Slot 3 holds
		// the assigned value, following the object, key, value order of a Lua field assignment.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Teams");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Teams on a nil value");
			}
		}

		// GetNetObject is given the expected type, and the result is then cast. An object of
		// another type would fail the cast and never reach the field.
		teamManager.Teams = (System.Collections.Generic.List<AssemblyCSharp.TeamVo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<AssemblyCSharp.TeamVo>));
		// A setter pushes nothing, so it returns 0.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MyTeamMes(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyTeamMes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyTeamMes on a nil value");
			}
		}

		// Replaces the whole MyTeamMes reference with the TeamVo passed from Lua.
		teamManager.MyTeamMes = (AssemblyCSharp.TeamVo)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.TeamVo));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TeamInfoList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamInfoList on a nil value");
			}
		}

		// Assigns a msg.TeamInfoList taken from the value slot.
		teamManager.TeamInfoList = (msg.TeamInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.TeamInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TeamAskList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamAskList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamAskList on a nil value");
			}
		}

		// Assigns TeamAskList; factionTeamAskList below takes the same type through its own
		// setter.
		teamManager.TeamAskList = (msg.TeamAskList)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.TeamAskList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_opentype(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name opentype");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index opentype on a nil value");
			}
		}

		// GetNumber returns a double, and the int cast truncates toward zero: 2.7 becomes 2 and
		// -1.5 becomes -1. All int setters here convert the same way.
		teamManager.opentype = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_invitaTeamlist(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name invitaTeamlist");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index invitaTeamlist on a nil value");
			}
		}

		// The dictionary must arrive as a C# Dictionary<string, msg.TeamInfo> object; the
		// requested type here is that dictionary type, not a Lua table.
		teamManager.invitaTeamlist = (System.Collections.Generic.Dictionary<string, msg.TeamInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, msg.TeamInfo>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Choicemaxlv(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Choicemaxlv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Choicemaxlv on a nil value");
			}
		}

		// Stores the truncated level, for example 59.9 becomes 59, with no check against
		// Choiceminlv.
		teamManager.Choicemaxlv = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Choiceminlv(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Choiceminlv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Choiceminlv on a nil value");
			}
		}

		teamManager.Choiceminlv = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Choicekind(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Choicekind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Choicekind on a nil value");
			}
		}

		// GetString reads the value slot as a string for Choicekind.
		teamManager.Choicekind = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curTeamKindCell(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curTeamKindCell");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curTeamKindCell on a nil value");
			}
		}

		// Unity-derived fields are read with GetUnityObject, which is given the expected component
		// type, TeamKindCell here.
		teamManager.curTeamKindCell = (TeamKindCell)LuaScriptMgr.GetUnityObject(L, 3, typeof(TeamKindCell));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curTeamlisttargetCell(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curTeamlisttargetCell");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curTeamlisttargetCell on a nil value");
			}
		}

		// curTeamlisttargetCell and curTeamlistMatchingCell below both take a TeamlisttargetCell.
		teamManager.curTeamlisttargetCell = (TeamlisttargetCell)LuaScriptMgr.GetUnityObject(L, 3, typeof(TeamlisttargetCell));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isMatching(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isMatching");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isMatching on a nil value");
			}
		}

		// GetBoolean reads slot 3 for isMatching.
		teamManager.isMatching = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_PisMatching(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PisMatching");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PisMatching on a nil value");
			}
		}

		// PisMatching is written independently of isMatching; setting one does not change the
		// other.
		teamManager.PisMatching = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curTeamlistMatchingid(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curTeamlistMatchingid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curTeamlistMatchingid on a nil value");
			}
		}

		// The id is truncated to int, unlike the ids passed to isleader or GetMemVobyid, which
		// stay doubles.
		teamManager.curTeamlistMatchingid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curTeamlistMatchingCell(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name curTeamlistMatchingCell");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index curTeamlistMatchingCell on a nil value");
			}
		}

		// Uses the same cell type and lookup as curTeamlisttargetCell but writes a different
		// field.
		teamManager.curTeamlistMatchingCell = (TeamlisttargetCell)LuaScriptMgr.GetUnityObject(L, 3, typeof(TeamlisttargetCell));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_copyList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name copyList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index copyList on a nil value");
			}
		}

		// Assigns a msg.TeamCopyList object.
		teamManager.copyList = (msg.TeamCopyList)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.TeamCopyList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ishaveApply(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ishaveApply");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ishaveApply on a nil value");
			}
		}

		// ishaveApply is set from a Lua boolean in slot 3.
		teamManager.ishaveApply = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_strSubIndex(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name strSubIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index strSubIndex on a nil value");
			}
		}

		// strSubIndex is set from a Lua string in slot 3.
		teamManager.strSubIndex = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cdcount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cdcount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cdcount on a nil value");
			}
		}

		// cdcount is set after the same truncation, so 4.9 becomes 4.
		teamManager.cdcount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Invitation(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Invitation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Invitation on a nil value");
			}
		}

		// Invitation is stored as an int; for example, a Lua value of 1.0 becomes 1.
		teamManager.Invitation = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Remingcount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Remingcount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Remingcount on a nil value");
			}
		}

		// Remingcount is set after the same truncation to int.
		teamManager.Remingcount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_factionTeamAskList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name factionTeamAskList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index factionTeamAskList on a nil value");
			}
		}

		// Assigns factionTeamAskList alone; TeamAskList keeps its own value.
		teamManager.factionTeamAskList = (msg.TeamAskList)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.TeamAskList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxcount(IntPtr L)
	{
		// Writes the static maxcount without looking up any instance, so the change applies to
		// every TeamManager.
		TeamManager.maxcount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isShowtip(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowtip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowtip on a nil value");
			}
		}

		// isShowtip is set from a Lua boolean.
		teamManager.isShowtip = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nowmactchid(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nowmactchid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nowmactchid on a nil value");
			}
		}

		// nowmactchid is set as a truncated int.
		teamManager.nowmactchid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Noteammax(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Noteammax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Noteammax on a nil value");
			}
		}

		// Noteammax is set as a truncated int, with no check against Noteammin.
		teamManager.Noteammax = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Noteammin(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Noteammin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Noteammin on a nil value");
			}
		}

		// Noteammin is set as a truncated int, with no check against Noteammax.
		teamManager.Noteammin = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isCloseView(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		TeamManager teamManager = (TeamManager)obj;

		if (teamManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isCloseView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isCloseView on a nil value");
			}
		}

		// Lua must pass a number here, because the value is read with GetNumber and truncated, not
		// read as a boolean.
		teamManager.isCloseView = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ishaveTeam(IntPtr L)
	{
		// CheckArgsCount counts the receiver, so 1 means the method takes no arguments besides
		// self, as in mgr:ishaveTeam().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf fetches the instance from slot 1. The "TeamManager" string names the
		// type it expects there.
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		bool value = teamManager.ishaveTeam();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMyTeamid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// The team id comes back as a string and is pushed as a Lua string.
		string value = teamManager.GetMyTeamid();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		// Expects zero arguments, so scripts call TeamManager.GetInstance() with a dot; a colon
		// call would pass the library table as an extra argument and fail the count check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		TeamManager teamManager = TeamManager.GetInstance();
		// The instance is pushed with PushObject, and the other methods then receive it as their
		// self argument.
		LuaScriptMgr.PushObject(L, teamManager);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetNoteamdata(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// Forwards with no arguments and pushes nothing, so the callback returns 0.
		teamManager.SetNoteamdata();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// ClearData works like SetNoteamdata: no arguments besides self and nothing pushed.
		teamManager.ClearData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isleader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// The id is read as a double, not truncated. An id above 2^53 (9007199254740992) cannot be
		// told apart from its neighbour once it is a Lua number.
		double myId = (double)LuaScriptMgr.GetNumber(L, 2);
		bool value = teamManager.isleader(myId);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Myisleader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// Unlike isleader, takes no id; only the instance is passed.
		bool value = teamManager.Myisleader();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetleaderMes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		TeamMemVo teamMemVo = teamManager.GetleaderMes();
		// The TeamMemVo result is pushed with PushObject.
		LuaScriptMgr.PushObject(L, teamMemVo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTeamtragetname(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// Only the receiver is read; the result is pushed as a string.
		string value = teamManager.GetTeamtragetname();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// Slot 2 is read as a Lua string and forwarded as roleType.
		string roleType = LuaScriptMgr.GetLuaString(L, 2);
		string value = teamManager.GetName(roleType);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetKindTxt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// Slot 2 is read as a string and passed to GetKindTxt as kind.
		string kind = LuaScriptMgr.GetLuaString(L, 2);
		string value = teamManager.GetKindTxt(kind);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetstatetxtbyMemVo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// Slot 2 must hold a TeamMemVo C# object; it is requested by type, then cast.
		TeamMemVo team_info = (TeamMemVo)LuaScriptMgr.GetNetObject(L, 2, typeof(TeamMemVo));
		string value = teamManager.GetstatetxtbyMemVo(team_info);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetstatetxtbyMemVo1(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		TeamMemVo team_info = (TeamMemVo)LuaScriptMgr.GetNetObject(L, 2, typeof(TeamMemVo));
		// Takes the same TeamMemVo argument as GetstatetxtbyMemVo but pushes the int that this
		// method returns, not a string.
		int value = teamManager.GetstatetxtbyMemVo1(team_info);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetaddexpbyMemVo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// Despite its name, this takes no member argument, only the receiver, and pushes an int.
		int value = teamManager.GetaddexpbyMemVo();
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMemVobyid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// The id is passed as a double, as in isleader, and the TeamMemVo found is pushed with
		// PushObject.
		double value1 = (double)LuaScriptMgr.GetNumber(L, 2);
		TeamMemVo teamMemVo = teamManager.GetMemVobyid(value1);
		LuaScriptMgr.PushObject(L, teamMemVo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetisMyteambyid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// The member id is read from slot 2 as a double, and the bool result is pushed.
		double memid = (double)LuaScriptMgr.GetNumber(L, 2);
		bool value = teamManager.GetisMyteambyid(memid);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TodoCd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		teamManager.TodoCd();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int doCd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// doCd pushes nothing, so it returns 0.
		teamManager.doCd();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TodoRemingCd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		teamManager.TodoRemingCd();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int doRemingCd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// doRemingCd takes only the receiver and pushes nothing.
		teamManager.doRemingCd();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMarryMes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TeamManager teamManager = (TeamManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "TeamManager");
		// Returns a TeamMemVo, pushed the same way as GetleaderMes.
		TeamMemVo teamMemVo = teamManager.GetMarryMes();
		LuaScriptMgr.PushObject(L, teamMemVo);
		return 1;
	}

	/// <summary>
	/// Cached Type pushed by GetClassType. It is set once by the static initializer, so each call
	/// reuses the same Type object.
	/// </summary>
	private static Type classType = typeof(TeamManager);
}
