using System;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;

// The wrap's registration, which LuaBinder calls (its 16 other parts hold New, GetClassType and a get_X for each NotiConst.X).
public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// Each non-public static get_X becomes a read-only Lua field X; CreateDelegate throws if its
	/// signature differs from LuaCSFunction.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAssemblyCSharp_NotiConst),
			new LuaMethod("GetClassType", GetClassType),
		};
		List<LuaField> fields = new List<LuaField>();
		foreach (MethodInfo m in typeof(AssemblyCSharp_NotiConstWrap).GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
			if (m.Name.StartsWith("get_"))
				fields.Add(new LuaField(m.Name.Substring(4), (LuaCSFunction)m.CreateDelegate(typeof(LuaCSFunction)), null));
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.NotiConst", classType, regs, fields.ToArray(), typeof(object));
	}
}
