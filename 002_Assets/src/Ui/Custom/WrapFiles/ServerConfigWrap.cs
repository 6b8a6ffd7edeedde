/*
 * Exposes the static members of ServerConfig to Lua scripts as a library named ServerConfig.
 * Register hands LuaScriptMgr.RegisterLib three callable methods and 47 getter and setter pairs,
 * after which reading a field in Lua runs the matching get_ callback and writing one runs the
 * matching set_ callback. Getters push the current static value and report one result; setters
 * read the new value from stack index 3, convert it to the member's C# type and report none.
 * Because every member is reached through the type rather than an instance, reads and writes made
 * through any object built by New reach the same shared values.
 */
using System;
using LuaInterface;

/// <summary>
/// Every member is static, and the Lua state arrives as the IntPtr argument of each callback, so no
/// per-state data is kept in this class.
/// </summary>
public class ServerConfigWrap
{
	/// <summary>
	/// Builds the method and field tables, then registers them under the Lua name ServerConfig. The
	/// string in each entry is the name Lua code uses, so renaming a C# callback only needs its
	/// entry updated, while changing a string breaks every script that uses the old name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Three callable functions: New builds an instance, GetClassType returns the C# Type, and
		// initLocalTest forwards to the static method of the same name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("initLocalTest", initLocalTest),
			new LuaMethod("New", _CreateServerConfig),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua-visible name with one getter and one setter. The names match the
		// ServerConfig members exactly, including spellings such as creatTime, rvClentSceneId and
		// paltform, so scripts must write them as they stand here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("serverId", get_serverId, set_serverId),
			new LuaField("serverName", get_serverName, set_serverName),
			new LuaField("serverSort", get_serverSort, set_serverSort),
			new LuaField("switchingUserInfo", get_switchingUserInfo, set_switchingUserInfo),
			new LuaField("objId", get_objId, set_objId),
			new LuaField("debugResAdd", get_debugResAdd, set_debugResAdd),
			new LuaField("gateKey", get_gateKey, set_gateKey),
			new LuaField("creatTime", get_creatTime, set_creatTime),
			new LuaField("serverNum", get_serverNum, set_serverNum),
			new LuaField("channelNum", get_channelNum, set_channelNum),
			new LuaField("sdkObj", get_sdkObj, set_sdkObj),
			new LuaField("showNoticeData", get_showNoticeData, set_showNoticeData),
			new LuaField("noticeType", get_noticeType, set_noticeType),
			new LuaField("noticeContents", get_noticeContents, set_noticeContents),
			new LuaField("noticeTime", get_noticeTime, set_noticeTime),
			new LuaField("isHaveNotice", get_isHaveNotice, set_isHaveNotice),
			new LuaField("isShowNotice", get_isShowNotice, set_isShowNotice),
			new LuaField("access_token", get_access_token, set_access_token),
			new LuaField("uid", get_uid, set_uid),
			new LuaField("rvtype", get_rvtype, set_rvtype),
			new LuaField("rvClentSceneId", get_rvClentSceneId, set_rvClentSceneId),
			new LuaField("rvSceneId", get_rvSceneId, set_rvSceneId),
			new LuaField("rvRoleBg", get_rvRoleBg, set_rvRoleBg),
			new LuaField("rvRes", get_rvRes, set_rvRes),
			new LuaField("psId", get_psId, set_psId),
			new LuaField("newregister", get_newregister, set_newregister),
			new LuaField("noticeURL", get_noticeURL, set_noticeURL),
			new LuaField("BanURL", get_BanURL, set_BanURL),
			new LuaField("GetSensitiveURL", get_GetSensitiveURL, set_GetSensitiveURL),
			new LuaField("sId", get_sId, set_sId),
			new LuaField("serverURL", get_serverURL, set_serverURL),
			new LuaField("key", get_key, set_key),
			new LuaField("market", get_market, set_market),
			new LuaField("channel", get_channel, set_channel),
			new LuaField("paltform", get_paltform, set_paltform),
			new LuaField("sign", get_sign, set_sign),
			new LuaField("isp", get_isp, set_isp),
			new LuaField("ip", get_ip, set_ip),
			new LuaField("flag", get_flag, set_flag),
			new LuaField("time", get_time, set_time),
			new LuaField("single_chatPort", get_single_chatPort, set_single_chatPort),
			new LuaField("single_port", get_single_port, set_single_port),
			new LuaField("single_chatServer", get_single_chatServer, set_single_chatServer),
			new LuaField("single_server", get_single_server, set_single_server),
			new LuaField("cdn_server", get_cdn_server, set_cdn_server),
			new LuaField("center_server", get_center_server, set_center_server),
			new LuaField("userID", get_userID, set_userID),
		};

		// Both arrays are complete before this call; an entry added to them afterwards would not
		// be passed to RegisterLib. typeof(object) is the last argument, given alongside the
		// ServerConfig type itself.
		LuaScriptMgr.RegisterLib(L, "ServerConfig", typeof(ServerConfig), regs, fields, typeof(object));
	}

	/// <summary>
	/// Cached Type that GetClassType pushes; it is the same type that Register passes to
	/// RegisterLib.
	/// </summary>
	static Type classType = typeof(ServerConfig);

	/// <summary>
	/// The attribute lets native Lua code call this static method when the code is compiled ahead
	/// of time. MonoPInvokeCallbackAttribute and the shorter MonoPInvokeCallback used below are the
	/// same attribute under C# naming rules, and every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateServerConfig(IntPtr L)
	{
		// lua_gettop gives the number of arguments Lua passed. ServerConfig.New() gives 0 and
		// yields a new object. ServerConfig:New() passes the table itself as the first argument,
		// so the count is 1 and the error branch is taken.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// The instance holds nothing reachable through these bindings on its own, since every
			// getter and setter below works on the static members.
			ServerConfig obj = new ServerConfig();
			LuaScriptMgr.PushObject(L, obj);
			// One value, the new object, is returned to Lua.
			return 1;
		}
		else
		{
			// Any non-zero argument count raises a Lua error naming ServerConfig.New, and no
			// object is built.
			LuaDLL.luaL_error(L, "invalid arguments to method: ServerConfig.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type and reports one result; any arguments Lua passes are not read.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Pattern for every getter below: push the current value of one static ServerConfig member and
	/// return 1 so Lua receives exactly that value. Nothing on the stack is read, so the table or
	/// instance the field was read through does not change the result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverId(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.serverId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverName(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.serverName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverSort(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.serverSort);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_switchingUserInfo(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.switchingUserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_objId(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.objId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_debugResAdd(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.debugResAdd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gateKey(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.gateKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_creatTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.creatTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverNum(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.serverNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_channelNum(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.channelNum);
		return 1;
	}

	/// <summary>
	/// sdkObj is pushed with PushVarObject rather than Push, paired with GetVarObject in its
	/// setter, because this member is read and written as a general object; get_showNoticeData
	/// works the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdkObj(IntPtr L)
	{
		LuaScriptMgr.PushVarObject(L, ServerConfig.sdkObj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showNoticeData(IntPtr L)
	{
		LuaScriptMgr.PushVarObject(L, ServerConfig.showNoticeData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_noticeType(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.noticeType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_noticeContents(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.noticeContents);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_noticeTime(IntPtr L)
	{
		// noticeTime is pushed as a string, while creatTime above is pushed as an int, so scripts
		// get text back for one and a number for the other.
		LuaScriptMgr.Push(L, ServerConfig.noticeTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isHaveNotice(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.isHaveNotice);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isShowNotice(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.isShowNotice);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_access_token(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.access_token);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uid(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.uid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rvtype(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.rvtype);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rvClentSceneId(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.rvClentSceneId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rvSceneId(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.rvSceneId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rvRoleBg(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.rvRoleBg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rvRes(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.rvRes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_psId(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.psId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_newregister(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.newregister);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_noticeURL(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.noticeURL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BanURL(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.BanURL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetSensitiveURL(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.GetSensitiveURL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sId(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.sId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverURL(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.serverURL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_key(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.key);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_market(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.market);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_channel(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.channel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_paltform(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.paltform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sign(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.sign);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isp(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.isp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ip(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.ip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flag(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_time(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_single_chatPort(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.single_chatPort);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_single_port(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.single_port);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_single_chatServer(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.single_chatServer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_single_server(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.single_server);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cdn_server(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.cdn_server);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_center_server(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.center_server);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_userID(IntPtr L)
	{
		LuaScriptMgr.Push(L, ServerConfig.userID);
		return 1;
	}

	/// <summary>
	/// Pattern for every setter below: the assigned value is read from stack index 3, converted to
	/// the member's type and stored in the static member, and 0 is returned because an assignment
	/// gives Lua no result. Every setter reads index 3, so the stack layout of a field write must
	/// stay the same for all of them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverId(IntPtr L)
	{
		// Lua numbers are doubles, and the (int) cast truncates toward zero, so 7.9 stores 7 and
		// -2.5 stores -2. No range check is made here, and in unchecked C# a double outside the
		// int range converts to an unspecified value.
		ServerConfig.serverId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverName(IntPtr L)
	{
		ServerConfig.serverName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverSort(IntPtr L)
	{
		ServerConfig.serverSort = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_switchingUserInfo(IntPtr L)
	{
		ServerConfig.switchingUserInfo = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_objId(IntPtr L)
	{
		// objId keeps the double from GetNumber, so 12.5 stays 12.5, unlike the int members that
		// drop the fraction.
		ServerConfig.objId = (double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_debugResAdd(IntPtr L)
	{
		ServerConfig.debugResAdd = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gateKey(IntPtr L)
	{
		ServerConfig.gateKey = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_creatTime(IntPtr L)
	{
		ServerConfig.creatTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverNum(IntPtr L)
	{
		ServerConfig.serverNum = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_channelNum(IntPtr L)
	{
		ServerConfig.channelNum = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdkObj(IntPtr L)
	{
		// GetVarObject takes the value at index 3 as an object of whatever type it has, so no
		// narrowing conversion happens here.
		ServerConfig.sdkObj = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showNoticeData(IntPtr L)
	{
		ServerConfig.showNoticeData = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_noticeType(IntPtr L)
	{
		ServerConfig.noticeType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_noticeContents(IntPtr L)
	{
		ServerConfig.noticeContents = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_noticeTime(IntPtr L)
	{
		ServerConfig.noticeTime = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isHaveNotice(IntPtr L)
	{
		// GetBoolean reads index 3 as a bool; isShowNotice below is set the same way.
		ServerConfig.isHaveNotice = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isShowNotice(IntPtr L)
	{
		ServerConfig.isShowNotice = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_access_token(IntPtr L)
	{
		// access_token, uid and the other string members are stored as the string GetString
		// returns, with no trimming or checks done here.
		ServerConfig.access_token = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uid(IntPtr L)
	{
		ServerConfig.uid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rvtype(IntPtr L)
	{
		ServerConfig.rvtype = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rvClentSceneId(IntPtr L)
	{
		ServerConfig.rvClentSceneId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rvSceneId(IntPtr L)
	{
		ServerConfig.rvSceneId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rvRoleBg(IntPtr L)
	{
		ServerConfig.rvRoleBg = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rvRes(IntPtr L)
	{
		// rvRes is stored as a truncated int, while rvRoleBg just above is stored as a string, so
		// the two need different value types from scripts.
		ServerConfig.rvRes = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_psId(IntPtr L)
	{
		ServerConfig.psId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_newregister(IntPtr L)
	{
		ServerConfig.newregister = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_noticeURL(IntPtr L)
	{
		ServerConfig.noticeURL = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BanURL(IntPtr L)
	{
		ServerConfig.BanURL = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GetSensitiveURL(IntPtr L)
	{
		ServerConfig.GetSensitiveURL = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sId(IntPtr L)
	{
		ServerConfig.sId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverURL(IntPtr L)
	{
		ServerConfig.serverURL = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_key(IntPtr L)
	{
		ServerConfig.key = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_market(IntPtr L)
	{
		// market is stored as an int while channel, paltform and sign are strings, so a script
		// writing market must pass a number; 3.0 and 3.7 both store 3.
		ServerConfig.market = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_channel(IntPtr L)
	{
		ServerConfig.channel = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_paltform(IntPtr L)
	{
		ServerConfig.paltform = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sign(IntPtr L)
	{
		ServerConfig.sign = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isp(IntPtr L)
	{
		// isp is converted to int while ip, set just below, is kept as a string; the names differ
		// by one letter, so writing to the wrong one stores a value of a different type.
		ServerConfig.isp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ip(IntPtr L)
	{
		ServerConfig.ip = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flag(IntPtr L)
	{
		ServerConfig.flag = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_time(IntPtr L)
	{
		// time is stored as a string, unlike creatTime, which is truncated to an int.
		ServerConfig.time = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_single_chatPort(IntPtr L)
	{
		// Port members are ints and the matching server members below are strings; writing 8080 or
		// 8080.9 to single_chatPort stores 8080.
		ServerConfig.single_chatPort = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_single_port(IntPtr L)
	{
		ServerConfig.single_port = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_single_chatServer(IntPtr L)
	{
		ServerConfig.single_chatServer = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_single_server(IntPtr L)
	{
		ServerConfig.single_server = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cdn_server(IntPtr L)
	{
		ServerConfig.cdn_server = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_center_server(IntPtr L)
	{
		ServerConfig.center_server = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_userID(IntPtr L)
	{
		ServerConfig.userID = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Forwards to the static ServerConfig.initLocalTest and returns no values to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int initLocalTest(IntPtr L)
	{
		// The expected argument count of 0 is checked before the call; a colon call such as
		// ServerConfig:initLocalTest() passes the table as one argument and so does not match it.
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Runs only after the count check, and this callback takes nothing from the stack to pass
		// along.
		ServerConfig.initLocalTest();
		return 0;
	}
}
