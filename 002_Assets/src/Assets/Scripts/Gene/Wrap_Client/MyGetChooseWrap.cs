/*
 * Exposes MyGetChoose to Lua through LuaInterface: Register hands tables of method and field
 * bindings to LuaScriptMgr.RegisterLib under the name "MyGetChoose". Each binding is a static
 * callback that reads its inputs from the Lua stack and returns how many values it pushed back.
 * Thirteen of the fourteen fields read or write static members of MyGetChoose, so a change from
 * Lua affects every caller. closeTime is the only field read from an instance, the object at stack
 * slot 1. Delegate-typed inputs accept either a Lua function, which is wrapped in a C# closure, or
 * an existing .NET delegate object.
 */
using System;
using LuaInterface;

public class MyGetChooseWrap
{
	/// <summary>
	/// Must run on the Lua state before scripts touch MyGetChoose; the string in each LuaMethod or
	/// LuaField is the name Lua code uses, and each field pairs its getter with its setter.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("showBuyWindow", showBuyWindow),
			new LuaMethod("destroy", destroy),
			new LuaMethod("setDesc", setDesc),
			new LuaMethod("getInstance", getInstance),
			new LuaMethod("New", _CreateMyGetChoose),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("OK_STR", get_OK_STR, set_OK_STR),
			new LuaField("CANCEL_STR", get_CANCEL_STR, set_CANCEL_STR),
			new LuaField("spaceY", get_spaceY, set_spaceY),
			new LuaField("buttonWidth", get_buttonWidth, set_buttonWidth),
			new LuaField("showClose", get_showClose, set_showClose),
			new LuaField("txtHeight", get_txtHeight, set_txtHeight),
			new LuaField("txtYOffset", get_txtYOffset, set_txtYOffset),
			new LuaField("align", get_align, set_align),
			new LuaField("callback", get_callback, set_callback),
			new LuaField("closeBack", get_closeBack, set_closeBack),
			new LuaField("isWinShow", get_isWinShow, set_isWinShow),
			new LuaField("cancelEnable", get_cancelEnable, set_cancelEnable),
			new LuaField("okBtnLeft", get_okBtnLeft, set_okBtnLeft),
			new LuaField("closeTime", get_closeTime, set_closeTime),
		};

		// NewSubWindow is passed as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "MyGetChoose", typeof(MyGetChoose), regs, fields, typeof(NewSubWindow));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMyGetChoose(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so a script calling
		// MyGetChoose.New fails here and the return below is never reached.
		LuaDLL.luaL_error(L, "MyGetChoose class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(MyGetChoose);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type so Lua code can obtain the CLR type of MyGetChoose.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OK_STR(IntPtr L)
	{
		// Static getters like this one ignore slot 1, so reading the field through the class table
		// or through an instance yields the same shared value.
		LuaScriptMgr.Push(L, MyGetChoose.OK_STR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CANCEL_STR(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.CANCEL_STR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spaceY(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.spaceY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_buttonWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.buttonWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showClose(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.showClose);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_txtHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.txtHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_txtYOffset(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.txtYOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_align(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.align);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_callback(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.callback);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_closeBack(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.closeBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isWinShow(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.isWinShow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cancelEnable(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.cancelEnable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_okBtnLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, MyGetChoose.okBtnLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_closeTime(IntPtr L)
	{
		// closeTime belongs to an instance, so slot 1 must hold a MyGetChoose.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MyGetChoose obj = (MyGetChoose)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means the field was read through the class table rather than an
			// instance; anything else, such as nil, gets the nil-index message. luaL_error does
			// not return, so the line below never runs with a null obj.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name closeTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index closeTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.closeTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OK_STR(IntPtr L)
	{
		// Setters follow the __newindex layout: slot 1 is the table or object, slot 2 the key and
		// slot 3 the new value. They push nothing, so they return 0.
		MyGetChoose.OK_STR = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CANCEL_STR(IntPtr L)
	{
		MyGetChoose.CANCEL_STR = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spaceY(IntPtr L)
	{
		// The cast truncates toward zero, so assigning 2.9 from Lua stores 2 and assigning -2.9
		// stores -2.
		MyGetChoose.spaceY = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_buttonWidth(IntPtr L)
	{
		MyGetChoose.buttonWidth = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showClose(IntPtr L)
	{
		MyGetChoose.showClose = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_txtHeight(IntPtr L)
	{
		MyGetChoose.txtHeight = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_txtYOffset(IntPtr L)
	{
		MyGetChoose.txtYOffset = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_align(IntPtr L)
	{
		// align is taken from slot 3 as a boxed NGUIText.Alignment .NET object.
		MyGetChoose.align = (NGUIText.Alignment)LuaScriptMgr.GetNetObject(L, 3, typeof(NGUIText.Alignment));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_callback(IntPtr L)
	{
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);


		// A value that is not a Lua function is expected to already be a ConfirmSure delegate
		// object.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			MyGetChoose.callback = (MyGetChoose.ConfirmSure)LuaScriptMgr.GetNetObject(L, 3, typeof(MyGetChoose.ConfirmSure));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The closure captures func and the state L. On each call it records the stack top,
			// pushes the single argument, calls with one argument and restores the stack through
			// EndPCall.
			MyGetChoose.callback = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_closeBack(IntPtr L)
	{
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			MyGetChoose.closeBack = (MyGetChoose.ConfirmCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(MyGetChoose.ConfirmCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// ConfirmCallback takes no parameters, so the wrapper just calls the Lua function with
			// no arguments.
			MyGetChoose.closeBack = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isWinShow(IntPtr L)
	{
		MyGetChoose.isWinShow = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cancelEnable(IntPtr L)
	{
		MyGetChoose.cancelEnable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_okBtnLeft(IntPtr L)
	{
		MyGetChoose.okBtnLeft = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_closeTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MyGetChoose obj = (MyGetChoose)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name closeTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index closeTime on a nil value");
			}
		}

		obj.closeTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showBuyWindow(IntPtr L)
	{
		// Fifteen stack slots are required: slot 1 is the instance and slots 2 to 15 fill the
		// fourteen arguments in order, so argN comes from slot N+2. For example, arg7 is read from
		// slot 9.
		LuaScriptMgr.CheckArgsCount(L, 15);
		MyGetChoose obj = (MyGetChoose)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyGetChoose");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// Only this argument keeps its fraction as a float; the other numeric arguments are
		// truncated to int.
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		MyGetChoose.ConfirmSure arg4 = null;
		LuaTypes funcType6 = LuaDLL.lua_type(L, 6);

		// Slot 6 may be a Lua function or a ConfirmSure delegate object, and slot 8 is handled the
		// same way with ConfirmCallback. These delegates go straight to showBuyWindow and are not
		// written to the static callback or closeBack fields here.
		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			arg4 = (MyGetChoose.ConfirmSure)LuaScriptMgr.GetNetObject(L, 6, typeof(MyGetChoose.ConfirmSure));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			arg4 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		string arg5 = LuaScriptMgr.GetLuaString(L, 7);
		MyGetChoose.ConfirmCallback arg6 = null;
		LuaTypes funcType8 = LuaDLL.lua_type(L, 8);

		if (funcType8 != LuaTypes.LUA_TFUNCTION)
		{
			arg6 = (MyGetChoose.ConfirmCallback)LuaScriptMgr.GetNetObject(L, 8, typeof(MyGetChoose.ConfirmCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 8);
			arg6 = () =>
			{
				func.Call();
			};
		}

		int arg7 = (int)LuaScriptMgr.GetNumber(L, 9);
		bool arg8 = LuaScriptMgr.GetBoolean(L, 10);
		int arg9 = (int)LuaScriptMgr.GetNumber(L, 11);
		int arg10 = (int)LuaScriptMgr.GetNumber(L, 12);
		int arg11 = (int)LuaScriptMgr.GetNumber(L, 13);
		int arg12 = (int)LuaScriptMgr.GetNumber(L, 14);
		bool arg13 = LuaScriptMgr.GetBoolean(L, 15);
		obj.showBuyWindow(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf takes the instance from slot 1, checking it against the name
		// "MyGetChoose".
		MyGetChoose obj = (MyGetChoose)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyGetChoose");
		obj.destroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MyGetChoose obj = (MyGetChoose)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MyGetChoose");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.setDesc(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and pushes whatever getInstance returns as the only result.
		MyGetChoose o = MyGetChoose.getInstance();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Serves as the __eq metamethod. The `as` casts turn values that are not
		// UnityEngine.Object into null, and UnityEngine.Object's overloaded == also treats a
		// destroyed object as equal to null. For example, two plain tables both become null and
		// compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
