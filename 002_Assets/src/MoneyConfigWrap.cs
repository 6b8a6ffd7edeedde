/*
 * Exposes MoneyConfig's static members to Lua through LuaScriptMgr. It registers each helper and
 * value under its own name. Every callback is static, so slot 1 holds the first real argument
 * rather than an object. Numbers arrive from Lua as doubles and are cast to the C# parameter types
 * before the call. Any result is pushed back, and the callback returns how many values it pushed.
 * Seventeen fields are bound, and MONEY_TYPE_ARR is the only one with a setter. The other sixteen
 * have null setters and are read-only from Lua.
 */
using System;
using LuaInterface;

public class MoneyConfigWrap
{
	/// <summary>
	/// Cached once so that GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(MoneyConfig);

	public static void Register(IntPtr L)
	{
		// Ten of these entries are static helpers and "New" is the constructor wrapper; none of
		// the helpers reads an object from slot 1.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("isEnoughMoney", isEnoughMoney),
			new LuaMethod("isEnoughGold", isEnoughGold),
			new LuaMethod("isNewEnoughGold", isNewEnoughGold),
			new LuaMethod("needGold", needGold),
			new LuaMethod("makeNormalString", makeNormalString),
			new LuaMethod("makeMoneyString", makeMoneyString),
			new LuaMethod("makeMoneyString2", makeMoneyString2),
			new LuaMethod("makeMoneyThreeString", makeMoneyThreeString),
			new LuaMethod("GetStrNum", GetStrNum),
			new LuaMethod("New", _CreateMoneyConfig),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A null setter makes the field read-only on the Lua side; only MONEY_TYPE_ARR, the last
		// entry, can be assigned from a script.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ID_COPPER", get_ID_COPPER, null),
			new LuaField("ID_GOLD", get_ID_GOLD, null),
			new LuaField("ID_BIND_GOLD", get_ID_BIND_GOLD, null),
			new LuaField("ID_EXP", get_ID_EXP, null),
			new LuaField("ID_FAYIN_PIECE", get_ID_FAYIN_PIECE, null),
			new LuaField("ID_FAYIN_ENERGY", get_ID_FAYIN_ENERGY, null),
			new LuaField("ID_GOD_SOUL_EXP", get_ID_GOD_SOUL_EXP, null),
			new LuaField("ID_GOD_SOUL_STONE", get_ID_GOD_SOUL_STONE, null),
			new LuaField("ID_GOD_SOUL_PIECE", get_ID_GOD_SOUL_PIECE, null),
			new LuaField("ID_SOUL_EXP_1", get_ID_SOUL_EXP_1, null),
			new LuaField("ID_SOUL_EXP_2", get_ID_SOUL_EXP_2, null),
			new LuaField("ID_SOUL_EXP_3", get_ID_SOUL_EXP_3, null),
			new LuaField("GOLD", get_GOLD, null),
			new LuaField("BIND_GOLD", get_BIND_GOLD, null),
			new LuaField("COPPER", get_COPPER, null),
			new LuaField("SCORE", get_SCORE, null),
			new LuaField("MONEY_TYPE_ARR", get_MONEY_TYPE_ARR, set_MONEY_TYPE_ARR),
		};

		// Registration ties all of these names to the MoneyConfig type, with System.Object passed
		// as the base type.
		LuaScriptMgr.RegisterLib(L, "MoneyConfig", typeof(MoneyConfig), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMoneyConfig(IntPtr L)
	{
		// lua_gettop gives the number of arguments passed; only the parameterless constructor is
		// bound, so any argument takes the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			MoneyConfig obj = new MoneyConfig();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: MoneyConfig.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_COPPER(IntPtr L)
	{
		// Each value getter pushes the static value directly and reads nothing from the stack.
		LuaScriptMgr.Push(L, MoneyConfig.ID_COPPER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_GOLD(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_GOLD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_BIND_GOLD(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_BIND_GOLD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_EXP(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_EXP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_FAYIN_PIECE(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_FAYIN_PIECE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_FAYIN_ENERGY(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_FAYIN_ENERGY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_GOD_SOUL_EXP(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_GOD_SOUL_EXP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_GOD_SOUL_STONE(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_GOD_SOUL_STONE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_GOD_SOUL_PIECE(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_GOD_SOUL_PIECE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_SOUL_EXP_1(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_SOUL_EXP_1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_SOUL_EXP_2(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_SOUL_EXP_2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID_SOUL_EXP_3(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.ID_SOUL_EXP_3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GOLD(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.GOLD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BIND_GOLD(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.BIND_GOLD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_COPPER(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.COPPER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SCORE(IntPtr L)
	{
		LuaScriptMgr.Push(L, MoneyConfig.SCORE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MONEY_TYPE_ARR(IntPtr L)
	{
		// The field is pushed with PushArray, which is a separate call from the scalar Push used
		// by the other getters.
		LuaScriptMgr.PushArray(L, MoneyConfig.MONEY_TYPE_ARR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MONEY_TYPE_ARR(IntPtr L)
	{
		// The assigned value comes from slot 3 and is read as a string array; slots 1 and 2 are
		// not read.
		MoneyConfig.MONEY_TYPE_ARR = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isEnoughMoney(IntPtr L)
	{
		// The method is static, so the two slots are exactly its two parameters, with no object
		// before them.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 1);
		// A cast from double to Int32 truncates toward zero: a Lua value of 3.7 becomes 3, and
		// -1.5 becomes -1.
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = MoneyConfig.isEnoughMoney(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isEnoughGold(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = MoneyConfig.isEnoughGold(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isNewEnoughGold(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = MoneyConfig.isNewEnoughGold(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int needGold(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 1);
		// Unlike the bool checks above, this result is a double and is pushed back to Lua as a
		// number.
		System.Double o = MoneyConfig.needGold(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeNormalString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both arguments are truncated to Int32 before the call, so passing 10.9 and 2 calls
		// makeNormalString(10, 2).
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.String o = MoneyConfig.makeNormalString(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeMoneyString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The third argument is read as a boolean, while the first two arrive as numbers cast to
		// double and Int32.
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 3);
		System.String o = MoneyConfig.makeMoneyString(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeMoneyString2(IntPtr L)
	{
		// It takes the same three-argument shape as makeMoneyString: a double amount, an Int32
		// from a truncated number, and a boolean.
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 3);
		System.String o = MoneyConfig.makeMoneyString2(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeMoneyThreeString(IntPtr L)
	{
		// The argument layout matches the two makeMoneyString wrappers above; only the MoneyConfig
		// method that is called differs.
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 3);
		System.String o = MoneyConfig.makeMoneyThreeString(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStrNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single numeric argument stays a double, so no truncation happens before GetStrNum
		// formats it into the pushed string.
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 1);
		System.String o = MoneyConfig.GetStrNum(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
