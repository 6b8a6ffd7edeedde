using LuaInterface;
using Xunit;

namespace Game.Tests
{
	public class LuaTests
	{
		// As LuaManager.buildLua and init do; then what LuaBinder.Bind does for two wraps.
		static LuaScriptMgr startLua()
		{
			LuaScriptMgr lua = new LuaScriptMgr();
			lua.Start();
			// Only these two wraps are registered, so the script can reach only NotiConst and
			// TimeUtil.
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
			// Lua numbers come back as double, hence 86400.0 rather than an int.
			Assert.Equal(new object[] { "startUp", 86400.0 }, r);
		}
	}
}
