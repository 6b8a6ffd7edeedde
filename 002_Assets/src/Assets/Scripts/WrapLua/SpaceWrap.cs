#if !TDLUA
public class SpaceWrap {
	public static void Register(System.IntPtr L) {
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Space", typeof(UnityEngine.Space), enums);
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetWorld(System.IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.Space.World);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSelf(System.IntPtr L) {
		LuaScriptMgr.Push(L, UnityEngine.Space.Self);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L) {
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.Space o = (UnityEngine.Space)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static LuaMethod[] enums = new LuaMethod[] {
		new LuaMethod("World", new LuaInterface.LuaCSFunction(GetWorld)),
		new LuaMethod("Self", new LuaInterface.LuaCSFunction(GetSelf)),
		new LuaMethod("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum)),
	};
}
#endif
