/*
 * Exposes the static members of AudioUtil to Lua scripts as a library table named AudioUtil.
 * Register builds two arrays of callbacks, one of callable functions and one of field accessors,
 * and passes them to LuaScriptMgr.RegisterLib, so it must run on a Lua state before any script
 * there uses AudioUtil. Each callback reads its arguments off the Lua stack, calls the matching
 * static AudioUtil member, pushes any result back and returns how many values it pushed. The
 * fields are AudioUtil's static state, so a value assigned from Lua is the one later read by C#
 * code and by other scripts.
 */
using LuaInterface;
using AssemblyCSharp;
using System;
using System.Collections.Generic;

public class AudioUtilWrap
{
	/// <summary>
	/// Only the names listed in the two arrays become visible from Lua. A new AudioUtil member
	/// needs both a callback in this class and an entry in the matching array.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Lua-side function names mapped to their callbacks. New and GetClassType sit beside the
		// forwarded AudioUtil methods.
		LuaMethod[] invalid = new LuaMethod[]
		{
			new LuaMethod("getAudioConfig", getAudioConfig),
			new LuaMethod("getFileNameById", getFileNameById),
			new LuaMethod("getLevelById", getLevelById),
			new LuaMethod("getPriorityById", getPriorityById),
			new LuaMethod("setAllMute", setAllMute),
			new LuaMethod("beforeSceneChange", beforeSceneChange),
			new LuaMethod("playBeginClickBtnSound", playBeginClickBtnSound),
			new LuaMethod("playClickBtnSound", playClickBtnSound),
			new LuaMethod("biaoqianClickBtnSound", biaoqianClickBtnSound),
			new LuaMethod("playLevelUp", playLevelUp),
			new LuaMethod("succeed", succeed),
			new LuaMethod("fail", fail),
			new LuaMethod("injury", injury),
			new LuaMethod("playFinishTask", playFinishTask),
			new LuaMethod("playWorldBossSound", playWorldBossSound),
			new LuaMethod("updateMusic", updateMusic),
			new LuaMethod("updateOpenUIBgSound", updateOpenUIBgSound),
			new LuaMethod("updateCloseUIBgSound", updateCloseUIBgSound),
			new LuaMethod("playPetSkill", playPetSkill),
			new LuaMethod("playMountLvlUp", playMountLvlUp),
			new LuaMethod("playPetSkillGet", playPetSkillGet),
			new LuaMethod("playPetSoulUp", playPetSoulUp),
			new LuaMethod("New", _CreateAudioUtil),
			new LuaMethod("GetClassType", GetClassType)
		};
		// Each entry pairs a getter and a setter for one static AudioUtil field. Reading or
		// assigning that field from Lua therefore always goes through these callbacks.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("LEVEL_SCENE", get_LEVEL_SCENE, set_LEVEL_SCENE),
			new LuaField("LEVEL_SCENE_SOUND", get_LEVEL_SCENE_SOUND, set_LEVEL_SCENE_SOUND),
			new LuaField("LEVEL_FIGHT", get_LEVEL_FIGHT, set_LEVEL_FIGHT),
			new LuaField("LEVEL_WINDOW", get_LEVEL_WINDOW, set_LEVEL_WINDOW),
			new LuaField("LEVEL_EVENT", get_LEVEL_EVENT, set_LEVEL_EVENT),
			new LuaField("LEVEL_PRIVATE_SOUND", get_LEVEL_PRIVATE_SOUND, set_LEVEL_PRIVATE_SOUND),
			new LuaField("LEVEL_NEWBIE", get_LEVEL_NEWBIE, set_LEVEL_NEWBIE),
			new LuaField("UI_SOUND", get_UI_SOUND, set_UI_SOUND),
			new LuaField("NEWBIE_SOUND", get_NEWBIE_SOUND, set_NEWBIE_SOUND),
			new LuaField("EVENT_SOUND", get_EVENT_SOUND, set_EVENT_SOUND),
			new LuaField("levelSoundList", get_levelSoundList, set_levelSoundList),
			new LuaField("isAllMute", get_isAllMute, set_isAllMute),
			new LuaField("isStop", get_isStop, set_isStop),
			new LuaField("bgSoundVolumn", get_bgSoundVolumn, set_bgSoundVolumn),
			new LuaField("otheroundVolumn", get_otheroundVolumn, set_otheroundVolumn),
			new LuaField("isFirstEnterGame", get_isFirstEnterGame, set_isFirstEnterGame)
		};

		// The last argument, typeof(object), is passed as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "AudioUtil", typeof(AudioUtil), invalid, fields, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
	/// ahead-of-time compiled platforms need. New accepts only a call with no arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAudioUtil(IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which here is the number of
		// arguments passed to New.
		int count = LuaDLL.lua_gettop(L);

		// With zero arguments, one new instance is created. With any other count, such as New(1),
		// a Lua error is raised and nothing is pushed.
		if (count == 0)
		{
			AudioUtil obj = new AudioUtil();
			// Returning 1 tells Lua that exactly one result, the new instance, is on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AudioUtil.New");
			return 0;
		}
	}

	/// <summary>
	/// Pushes the System.Type of AudioUtil, taken from the cached classType field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getters read nothing from the stack. Each reads the static field at the moment of the call
	/// and pushes it, so Lua sees the current C# value rather than one taken at registration.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LEVEL_SCENE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.LEVEL_SCENE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LEVEL_SCENE_SOUND(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.LEVEL_SCENE_SOUND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LEVEL_FIGHT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.LEVEL_FIGHT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LEVEL_WINDOW(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.LEVEL_WINDOW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LEVEL_EVENT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.LEVEL_EVENT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LEVEL_PRIVATE_SOUND(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.LEVEL_PRIVATE_SOUND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LEVEL_NEWBIE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.LEVEL_NEWBIE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UI_SOUND(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.UI_SOUND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NEWBIE_SOUND(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.NEWBIE_SOUND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EVENT_SOUND(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.EVENT_SOUND);
		return 1;
	}

	/// <summary>
	/// PushObject is used instead of Push because this value is a List&lt;int&gt; object, not a
	/// number or a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_levelSoundList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AudioUtil.levelSoundList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isAllMute(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.isAllMute);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isStop(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.isStop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bgSoundVolumn(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.bgSoundVolumn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_otheroundVolumn(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.otheroundVolumn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFirstEnterGame(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioUtil.isFirstEnterGame);
		return 1;
	}

	/// <summary>
	/// Setters read the assigned value from stack index 3, after the table and the key, and return
	/// 0 because they push nothing. Lua numbers arrive as double and the int cast truncates toward
	/// zero: assigning 2.7 stores 2, and -2.7 stores -2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LEVEL_SCENE(IntPtr L)
	{
		AudioUtil.LEVEL_SCENE = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LEVEL_SCENE_SOUND(IntPtr L)
	{
		AudioUtil.LEVEL_SCENE_SOUND = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LEVEL_FIGHT(IntPtr L)
	{
		AudioUtil.LEVEL_FIGHT = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LEVEL_WINDOW(IntPtr L)
	{
		AudioUtil.LEVEL_WINDOW = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LEVEL_EVENT(IntPtr L)
	{
		AudioUtil.LEVEL_EVENT = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LEVEL_PRIVATE_SOUND(IntPtr L)
	{
		AudioUtil.LEVEL_PRIVATE_SOUND = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LEVEL_NEWBIE(IntPtr L)
	{
		AudioUtil.LEVEL_NEWBIE = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// UI_SOUND, NEWBIE_SOUND and EVENT_SOUND are float fields, so the double is narrowed rather
	/// than truncated. For example, 0.3 is stored as the nearest float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UI_SOUND(IntPtr L)
	{
		AudioUtil.UI_SOUND = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NEWBIE_SOUND(IntPtr L)
	{
		AudioUtil.NEWBIE_SOUND = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EVENT_SOUND(IntPtr L)
	{
		AudioUtil.EVENT_SOUND = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The value is fetched as a .NET object of type List&lt;int&gt;, not as a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_levelSoundList(IntPtr L)
	{
		AudioUtil.levelSoundList = (List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<int>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isAllMute(IntPtr L)
	{
		// GetBoolean converts the Lua value at index 3 to a bool. This only sets the flag and does
		// not call AudioUtil.setAllMute.
		AudioUtil.isAllMute = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isStop(IntPtr L)
	{
		AudioUtil.isStop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bgSoundVolumn(IntPtr L)
	{
		// The volume is narrowed from double to float without any clamping in this setter, so the
		// stored range is whatever Lua assigns.
		AudioUtil.bgSoundVolumn = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_otheroundVolumn(IntPtr L)
	{
		AudioUtil.otheroundVolumn = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isFirstEnterGame(IntPtr L)
	{
		AudioUtil.isFirstEnterGame = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// In each method wrapper, CheckArgsCount checks the exact argument count before anything is
	/// read. Arguments are then taken from index 1 upward, because these are static calls with no
	/// self value on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAudioConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Dictionary<string, object> o = AudioUtil.getAudioConfig();
		// The dictionary returned by AudioUtil.getAudioConfig is pushed as one object, so Lua
		// receives a single value.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getFileNameById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The id is read as a string and passed on unchanged. The lookup, and what happens for an
		// unknown id, are left to AudioUtil.getFileNameById.
		string id = LuaScriptMgr.GetLuaString(L, 1);
		string o = AudioUtil.getFileNameById(id);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLevelById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string id = LuaScriptMgr.GetLuaString(L, 1);
		// The int returned by AudioUtil is pushed back, so Lua gets it as a number.
		int o = AudioUtil.getLevelById(id);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPriorityById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string id = LuaScriptMgr.GetLuaString(L, 1);
		int o = AudioUtil.getPriorityById(id);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Mute goes through AudioUtil.setAllMute here. Assigning the isAllMute field from Lua only
	/// stores the flag through set_isAllMute.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setAllMute(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool isMute = LuaScriptMgr.GetBoolean(L, 1);
		AudioUtil.setAllMute(isMute);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int beforeSceneChange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.beforeSceneChange();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playBeginClickBtnSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string id = LuaScriptMgr.GetLuaString(L, 1);
		AudioUtil.playBeginClickBtnSound(id);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playClickBtnSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.playClickBtnSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int biaoqianClickBtnSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.biaoqianClickBtnSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playLevelUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.playLevelUp();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int succeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.succeed();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int fail(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.fail();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int injury(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// injury is the only wrapper whose argument is read with GetNetObject. It expects an
		// AttackVO object rather than a Lua string, number or boolean.
		AttackVO attackVO = (AttackVO)LuaScriptMgr.GetNetObject(L, 1, typeof(AttackVO));
		AudioUtil.injury(attackVO);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playFinishTask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua value at index 1 is converted to bool before AudioUtil.playFinishTask is called
		// with it.
		bool success = LuaScriptMgr.GetBoolean(L, 1);
		AudioUtil.playFinishTask(success);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playWorldBossSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string id = LuaScriptMgr.GetLuaString(L, 1);
		AudioUtil.playWorldBossSound(id);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.updateMusic();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateOpenUIBgSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.updateOpenUIBgSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateCloseUIBgSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.updateCloseUIBgSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playPetSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The string is forwarded unchanged to AudioUtil.playPetSkill.
		string str = LuaScriptMgr.GetLuaString(L, 1);
		AudioUtil.playPetSkill(str);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playMountLvlUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.playMountLvlUp();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playPetSkillGet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.playPetSkillGet();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playPetSoulUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioUtil.playPetSoulUp();
		return 0;
	}

	/// <summary>
	/// A static field initializer runs before the class's static methods are first used, so
	/// GetClassType always has a value to push.
	/// </summary>
	static Type classType = typeof(AudioUtil);
}
