/*
 * Binds MyUISettings to Lua under the name "MyUISettings", with System.Object as its base type.
 * Every field is static, so reads and writes from Lua share one global set of fonts, atlases and
 * an AssetBundle. assetFont is registered without a setter, which makes it read-only from Lua. New
 * builds an instance only when it is called with no arguments, and unloadAssetFont is forwarded
 * unchanged.
 */
using System;
using LuaInterface;

public class MyUISettingsWrap
{
	public static void Register(IntPtr L)
	{
		// The strings are the names Lua scripts use; each LuaField pairs a getter with an optional
		// setter.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("unloadAssetFont", unloadAssetFont),
			new LuaMethod("New", _CreateMyUISettings),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("atlasAutoUpdateAB", get_atlasAutoUpdateAB, set_atlasAutoUpdateAB),
			new LuaField("font", get_font, set_font),
			new LuaField("HeitiFont", get_HeitiFont, set_HeitiFont),
			new LuaField("assetFont", get_assetFont, null),
			new LuaField("number", get_number, set_number),
			new LuaField("title", get_title, set_title),
			new LuaField("atlas", get_atlas, set_atlas),
			new LuaField("atlasAutoUpdate", get_atlasAutoUpdate, set_atlasAutoUpdate),
			new LuaField("atlas2", get_atlas2, set_atlas2),
			new LuaField("atlas3", get_atlas3, set_atlas3),
			new LuaField("atlas4", get_atlas4, set_atlas4),
		};

		LuaScriptMgr.RegisterLib(L, "MyUISettings", typeof(MyUISettings), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMyUISettings(IntPtr L)
	{
		// lua_gettop gives the number of arguments passed to New.
		int count = LuaDLL.lua_gettop(L);

		// Only the zero-argument form builds an object; MyUISettings.New(x) with any argument
		// reaches luaL_error, which does not return, so the final return 0 is never reached.
		if (count == 0)
		{
			MyUISettings obj = new MyUISettings();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: MyUISettings.New");
		}

		return 0;
	}

	static Type classType = typeof(MyUISettings);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_atlasAutoUpdateAB(IntPtr L)
	{
		// The getters ignore the stack and push the current static value.
		LuaScriptMgr.Push(L, MyUISettings.atlasAutoUpdateAB);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_font(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyUISettings.font);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeitiFont(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyUISettings.HeitiFont);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetFont(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyUISettings.assetFont);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_number(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyUISettings.number);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_title(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyUISettings.title);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_atlas(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyUISettings.atlas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_atlasAutoUpdate(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyUISettings.atlasAutoUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_atlas2(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyUISettings.atlas2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_atlas3(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyUISettings.atlas3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_atlas4(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyUISettings.atlas4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_atlasAutoUpdateAB(IntPtr L)
	{
		// Setters read the new value from slot 3, after the table in slot 1 and the key in slot 2.
		// GetUnityObject is given the expected type, here AssetBundle, and the result is cast to
		// that type.
		MyUISettings.atlasAutoUpdateAB = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AssetBundle));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_font(IntPtr L)
	{
		MyUISettings.font = (UIFont)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIFont));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeitiFont(IntPtr L)
	{
		MyUISettings.HeitiFont = (UIFont)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIFont));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_number(IntPtr L)
	{
		// The number, title and atlas fields all take a UIAtlas, the same conversion that
		// atlasAutoUpdate and atlas2 to atlas4 use below.
		MyUISettings.number = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_title(IntPtr L)
	{
		MyUISettings.title = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_atlas(IntPtr L)
	{
		MyUISettings.atlas = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_atlasAutoUpdate(IntPtr L)
	{
		MyUISettings.atlasAutoUpdate = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_atlas2(IntPtr L)
	{
		MyUISettings.atlas2 = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_atlas3(IntPtr L)
	{
		MyUISettings.atlas3 = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_atlas4(IntPtr L)
	{
		MyUISettings.atlas4 = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int unloadAssetFont(IntPtr L)
	{
		// Requires an empty argument list before calling the static unloadAssetFont.
		LuaScriptMgr.CheckArgsCount(L, 0);
		MyUISettings.unloadAssetFont();
		return 0;
	}
}
