using System.Collections.Generic;
using LuaInterface;
using Xunit;

namespace Game.Tests
{
	public class LuaTests
	{
		// As LuaManager.buildLua and init do; then what LuaBinder.Bind does for two wraps (LuaBinder is not in the build yet).
		static LuaScriptMgr startLua()
		{
			LuaScriptMgr lua = new LuaScriptMgr();
			lua.Start();
			AssemblyCSharp_NotiConstWrap.Register(lua.L);
			AssemblyCSharp_TimeUtilWrap.Register(lua.L);
			return lua;
		}

		[Fact]
		public void LuaReadsAWrappedConstantAndCallsWrappedMethods()
		{
			// GetTargetTime gives a DateTime (userdata) that DateTimeToUnixTimestamp takes back
			object[] r = startLua().DoString(@"local t = AssemblyCSharp.TimeUtil.GetTargetTime('86400')
				return AssemblyCSharp.NotiConst.START_UP, AssemblyCSharp.TimeUtil.DateTimeToUnixTimestamp(t)");
			Assert.Equal(new object[] { "startUp", 86400.0 }, r);
		}

		[Fact]
		public void AWrapsArgumentErrorIsALuaErrorThatScriptsCanCatch()
		{
			object[] r = startLua().DoString("return pcall(AssemblyCSharp.TimeUtil.GetTargetTime)");
			Assert.Equal(false, r[0]);
			Assert.Contains("arguments", (string)r[1]);
		}

		// import binds LuaBinder's one-line wraps: the overload that the arguments fit (defaults filled), a Lua function
		// handed on as a C# delegate, enum values as numbers
		[Fact]
		public void ImportedWrapsReachTheirTypesByReflection()
		{
			object[] r = new LuaScriptMgr().DoString(@"import 'AssemblyCSharp.MsgUtil'
				import 'AssemblyCSharp_ModuleParam'
				import 'UIWidget_Pivot'
				local got
				AssemblyCSharp.MsgUtil.addEventListener('luaImportTest', function(o) got = o end)
				AssemblyCSharp.MsgUtil.callFunc('luaImportTest', 'hi')
				local p = AssemblyCSharp.ModuleParam.New('pack', 2)
				return got, p.type, p.index, p.action, UIWidget.Pivot.Center");
			AssemblyCSharp.MsgUtil.removeEventListener("luaImportTest");
			Assert.Equal(new object[] { "hi", "pack", 2.0, 0.0, 4.0 }, r);
		}

		[Fact]
		public void LuaArrayCallsTheTablesFunctions()
		{
			LuaTable t = (LuaTable)startLua().DoString("return { getSize = function(t) return 2 end, getItem = function(t, i) return i * 10 end }")[0];
			Assert.Equal(new List<object> { 10.0, 20.0 }, new LuaArray(t).toListObject());
		}
	}
}
