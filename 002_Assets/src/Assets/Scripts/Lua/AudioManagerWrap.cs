/*
 * Exposes the static AudioManager API to Lua under the global name "AudioManager". Register hands
 * LuaScriptMgr.RegisterLib a table of named callbacks and two field accessors. Most callbacks read
 * their arguments from the Lua stack by position, starting at index 1, and forward them to the
 * matching static AudioManager member. Each callback returns the number of values it pushed back
 * to Lua. Overloads are resolved at run time, either by argument count or by CheckTypes, and bad
 * argument lists are rejected through luaL_error or CheckArgsCount.
 */
using System;
using LuaInterface;
using AssemblyCSharp;

public class AudioManagerWrap
{
	public static void Register(System.IntPtr L)
	{
		// The string in each entry is the name Lua code calls. "New" maps to the constructor
		// wrapper and "GetClassType" returns the reflected Type, so these two entries are not
		// AudioManager methods.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("play", play),
			new LuaMethod("playBoss", playBoss),
			new LuaMethod("msgHandler", msgHandler),
			new LuaMethod("init", init),
			new LuaMethod("removeAllSound", removeAllSound),
			new LuaMethod("clearSound", clearSound),
			new LuaMethod("checkBgSound", checkBgSound),
			new LuaMethod("playBeginMusic", playBeginMusic),
			new LuaMethod("isCanPlay", isCanPlay),
			new LuaMethod("playSceneSound", playSceneSound),
			new LuaMethod("onLoad", onLoad),
			new LuaMethod("allMusicDownTo", allMusicDownTo),
			new LuaMethod("allMusicTo", allMusicTo),
			new LuaMethod("allMusicUpTo", allMusicUpTo),
			new LuaMethod("allOtherMusicTo", allOtherMusicTo),
			new LuaMethod("stop", stop),
			new LuaMethod("muteAllMusicByFadeOut", muteAllMusicByFadeOut),
			new LuaMethod("muteAllMusicByFadeIn", muteAllMusicByFadeIn),
			new LuaMethod("muteAllMusic", muteAllMusic),
			new LuaMethod("playAllMusic", playAllMusic),
			new LuaMethod("GetAudioItem", GetAudioItem),
			new LuaMethod("isPlaying", isPlaying),
			new LuaMethod("disposeAllSceneSound", disposeAllSceneSound),
			new LuaMethod("New", _CreateAudioManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter, and both accessors touch static members of
		// AudioManager rather than an instance.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isPlayingVioce", get_isPlayingVioce, set_isPlayingVioce),
			new LuaField("clearItem", get_clearItem, set_clearItem),
		};

		// Registers AudioManager with typeof(object) as its base type.
		LuaScriptMgr.RegisterLib(L, "AudioManager", typeof(AudioManager), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAudioManager(IntPtr L)
	{
		// lua_gettop returns how many arguments Lua passed, which decides the branch below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// Only a zero-argument constructor is bound, so any call to New with arguments falls
			// to the error branch.
			AudioManager obj = new AudioManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Returning 0 tells Lua that no values were pushed.
			LuaDLL.luaL_error(L, "invalid arguments to method: AudioManager.New");
			return 0;
		}
	}

	/// <summary>
	/// The Type is cached once so GetClassType can push it without calling typeof on each call.
	/// </summary>
	private static Type classType = typeof(AudioManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPlayingVioce(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioManager.isPlayingVioce);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clearItem(IntPtr L)
	{
		LuaScriptMgr.Push(L, AudioManager.clearItem);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isPlayingVioce(IntPtr L)
	{
		// In a setter call, the assigned value sits at stack index 3, after the slots holding the
		// object and the field name.
		AudioManager.isPlayingVioce = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clearItem(IntPtr L)
	{
		// GetUnityObject is asked for an AudioItem and its result is cast, so a mismatched value
		// reaches the cast as whatever that call returns.
		AudioManager.clearItem = (AudioItem)LuaScriptMgr.GetUnityObject(L, 3, typeof(AudioItem));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int play(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The (string, bool) form is tested before the (AudioClip, int) form. Any other pair of
		// types, or any count other than 2, raises the error below.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(bool)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			AudioManager.play(arg0, arg1);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.AudioClip), typeof(int)))
		{
			UnityEngine.AudioClip arg0 = (UnityEngine.AudioClip)LuaScriptMgr.GetLuaObject(L, 1);
			// Lua numbers arrive as doubles and the cast truncates toward zero, so 2.9 becomes 2
			// and -1.5 becomes -1.
			int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
			AudioManager.play(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AudioManager.play");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playBoss(IntPtr L)
	{
		// Passing a count of 0 makes any extra argument from Lua an error instead of being
		// silently ignored.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioManager.playBoss();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int msgHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioManager.msgHandler();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioManager.init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeAllSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Exactly one argument is required, and it is read as a boolean.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		AudioManager.removeAllSound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AudioItem arg0 = (AudioItem)LuaScriptMgr.GetUnityObject(L, 1, typeof(AudioItem));
		// The three arguments are read by fixed position: item at 1, name at 2, flag at 3.
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		AudioManager.clearSound(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int checkBgSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioManager.checkBgSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playBeginMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The second argument is truncated to an int the same way as in play, so 3.7 becomes 3.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		AudioManager.playBeginMusic(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isCanPlay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The bool result is pushed onto the stack and the return of 1 tells Lua to take it as the
		// single result.
		bool o = AudioManager.isCanPlay(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playSceneSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioManager.playSceneSound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// LoadParam is fetched with GetNetObject rather than GetUnityObject, so it is treated as a
		// plain .NET object.
		LoadParam arg0 = (LoadParam)LuaScriptMgr.GetNetObject(L, 1, typeof(LoadParam));
		AudioManager.onLoad(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int allMusicDownTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The first number is narrowed to float and the second truncated to int; for example, 0.5
		// and 2.9 pass as 0.5f and 2.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		AudioManager.allMusicDownTo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int allMusicTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		AudioManager.allMusicTo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int allMusicUpTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		AudioManager.allMusicUpTo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int allOtherMusicTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		AudioManager.allOtherMusicTo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int stop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		AudioManager.stop(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int muteAllMusicByFadeOut(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioManager.muteAllMusicByFadeOut();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int muteAllMusicByFadeIn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioManager.muteAllMusicByFadeIn();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int muteAllMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioManager.muteAllMusic();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playAllMusic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioManager.playAllMusic();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAudioItem(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The overloads are chosen by argument count alone, with no type check. One argument is
		// read as a name, and two are read as a number plus a Camera.
		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			AudioItem o = AudioManager.GetAudioItem(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			// With two arguments, the first is truncated to an int before being paired with the
			// Camera at index 2.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Camera));
			AudioItem o = AudioManager.GetAudioItem(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AudioManager.GetAudioItem");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isPlaying(IntPtr L)
	{
		// Exactly one argument, the sound name, is required, and the bool answer is returned to
		// Lua as one value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool o = AudioManager.isPlaying(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int disposeAllSceneSound(IntPtr L)
	{
		// Takes no arguments and returns nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AudioManager.disposeAllSceneSound();
		return 0;
	}
}
