/*
 * Exposes ToolUtil's static item helpers, constants and arrays to Lua as a library table named
 * ToolUtil. Register passes LuaScriptMgr.RegisterLib one table of named method callbacks and one
 * of named fields, each field with a getter and possibly a setter. Method callbacks read their
 * arguments by position from the stack of the Lua state L, call the matching ToolUtil member, push
 * the result and return the number of values pushed. Setters write ToolUtil's static fields
 * directly, so a value assigned from a script is what later C# and Lua reads see. Register must
 * run on a state before its scripts can use these names.
 */
using System;
using LuaInterface;

public class ToolUtilWrap {
	/// <summary>
	/// Builds the method and field tables and registers them on the Lua state L. Scripts call the
	/// string keys, not the C# callback names, so "New" reaches _CreateToolUtil, and a callback can
	/// be renamed without touching scripts as long as its key stays the same.
	/// </summary>
	public static void Register(IntPtr L) {
		// Each entry pairs a Lua name with a callback. Exposing another ToolUtil method needs both
		// a callback below and an entry here, because a callback that is not listed is never
		// reachable from scripts.
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("getItemColor", getItemColor),
			new LuaMethod("getItemGrade", getItemGrade),
			new LuaMethod("getItemCareer", getItemCareer),
			new LuaMethod("GetItemPickUpType", GetItemPickUpType),
			new LuaMethod("getFirstType", getFirstType),
			new LuaMethod("getSecondType", getSecondType),
			new LuaMethod("getEquipsPart", getEquipsPart),
			new LuaMethod("getEquipsquality", getEquipsquality),
			new LuaMethod("getWhiteId", getWhiteId),
			new LuaMethod("getUnBindId", getUnBindId),
			new LuaMethod("isProps", isProps),
			new LuaMethod("getSrcId", getSrcId),
			new LuaMethod("isSamePart", isSamePart),
			new LuaMethod("canPutInFactionWarehouse", canPutInFactionWarehouse),
			new LuaMethod("getEquipCareer", getEquipCareer),
			new LuaMethod("getPropsColor", getPropsColor),
			new LuaMethod("getColorString", getColorString),
			new LuaMethod("getEquipItemName", getEquipItemName),
			new LuaMethod("getItemNameWithColor", getItemNameWithColor),
			new LuaMethod("GetPartNameById", GetPartNameById),
			new LuaMethod("getItemNameWithColorById", getItemNameWithColorById),
			new LuaMethod("isEnoughMaterial", isEnoughMaterial),
			new LuaMethod("IsHasUnBindMaterial", IsHasUnBindMaterial),
			new LuaMethod("makeMaterialString", makeMaterialString),
			new LuaMethod("makeMaterialString2", makeMaterialString2),
			new LuaMethod("makeMaterialForHuaLong", makeMaterialForHuaLong),
			new LuaMethod("isMaterialEnough", isMaterialEnough),
			new LuaMethod("needMaterialCounts", needMaterialCounts),
			new LuaMethod("makeMaterialString3", makeMaterialString3),
			new LuaMethod("makeMaterialString4", makeMaterialString4),
			new LuaMethod("getCloseORweaponByID", getCloseORweaponByID),
			new LuaMethod("isFashionOrNot", isFashionOrNot),
			new LuaMethod("makeMaterialString5", makeMaterialString5),
			new LuaMethod("equalsId", equalsId),
			new LuaMethod("getItemPrice", getItemPrice),
			new LuaMethod("getItemNameDes", getItemNameDes),
			new LuaMethod("GetUseLvl", GetUseLvl),
			new LuaMethod("New", _CreateToolUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Field entries carry a getter and a setter. The ten entries from UN_BIND through DRUG
		// pass null as the setter, so scripts get no callback to change them. The others can be
		// reassigned from Lua, and the new value lands in ToolUtil's static field.
		LuaField[] fields = new LuaField[] {
			new LuaField("UN_BIND", get_UN_BIND, null),
			new LuaField("BINDED", get_BINDED, null),
			new LuaField("ALL", get_ALL, null),
			new LuaField("EQUIP", get_EQUIP, null),
			new LuaField("JEWEL", get_JEWEL, null),
			new LuaField("CONSU", get_CONSU, null),
			new LuaField("MATERIAL", get_MATERIAL, null),
			new LuaField("TASK", get_TASK, null),
			new LuaField("GIFT", get_GIFT, null),
			new LuaField("DRUG", get_DRUG, null),
			new LuaField("BIND_TYPE_ARR", get_BIND_TYPE_ARR, set_BIND_TYPE_ARR),
			new LuaField("Money", get_Money, set_Money),
			new LuaField("Quas", get_Quas, set_Quas),
			new LuaField("QuasInt", get_QuasInt, set_QuasInt),
			new LuaField("partLabel", get_partLabel, set_partLabel),
			new LuaField("colorStr", get_colorStr, set_colorStr),
			new LuaField("career", get_career, set_career),
			new LuaField("PART_FOOT", get_PART_FOOT, set_PART_FOOT),
			new LuaField("PART_CUFF", get_PART_CUFF, set_PART_CUFF),
			new LuaField("PART_WING", get_PART_WING, set_PART_WING),
			new LuaField("PART_SHOE", get_PART_SHOE, set_PART_SHOE),
			new LuaField("PART_PANT", get_PART_PANT, set_PART_PANT),
			new LuaField("PART_BELT", get_PART_BELT, set_PART_BELT),
			new LuaField("PART_CLOTH", get_PART_CLOTH, set_PART_CLOTH),
			new LuaField("PART_HELM", get_PART_HELM, set_PART_HELM),
			new LuaField("PART_RING2", get_PART_RING2, set_PART_RING2),
			new LuaField("PART_RING1", get_PART_RING1, set_PART_RING1),
			new LuaField("PART_NECKLACE", get_PART_NECKLACE, set_PART_NECKLACE),
			new LuaField("PART_WEAPON_2", get_PART_WEAPON_2, set_PART_WEAPON_2),
			new LuaField("PART_WEAPON_1", get_PART_WEAPON_1, set_PART_WEAPON_1),
			new LuaField("PART_TITLE", get_PART_TITLE, set_PART_TITLE),
			new LuaField("AttackEquip", get_AttackEquip, set_AttackEquip),
			new LuaField("proType", get_proType, set_proType),
			new LuaField("nameColor", get_nameColor, set_nameColor),
		};

		// Publishes both tables under the global name ToolUtil, ties them to typeof(ToolUtil) and
		// passes typeof(object) as the base type. Must run before any script on this state touches
		// ToolUtil.
		LuaScriptMgr.RegisterLib(L, "ToolUtil", typeof(ToolUtil), regs, fields, typeof(object));
	}

	/// <summary>
	/// Backs ToolUtil.New in Lua. It creates an instance only when there are no arguments.
	/// ToolUtil.New() pushes one object and returns 1, while ToolUtil.New(5) sees a stack top of 1
	/// and raises a Lua error instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateToolUtil(IntPtr L) {
		// lua_gettop gives the number of arguments on the stack, and that count is the only check
		// made here.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0) {
			ToolUtil obj = new ToolUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		} else {
			// Raises a Lua error naming ToolUtil.New so the script sees which call was wrong.
			// Nothing is pushed, hence the 0.
			LuaDLL.luaL_error(L, "invalid arguments to method: ToolUtil.New");
			return 0;
		}
	}

	/// <summary>
	/// Pushes the Type object held in classType, so scripts can reach the ToolUtil type itself
	/// rather than an instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The getters from here through get_DRUG push the current value of the matching ToolUtil
	/// static and return 1. They read no arguments, and Register gives them no setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UN_BIND(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.UN_BIND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BINDED(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.BINDED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ALL(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.ALL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EQUIP(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.EQUIP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JEWEL(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.JEWEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CONSU(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.CONSU);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MATERIAL(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.MATERIAL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TASK(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.TASK);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GIFT(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.GIFT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DRUG(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.DRUG);
		return 1;
	}

	/// <summary>
	/// Array-valued fields go through PushArray instead of Push. The value pushed is whatever array
	/// ToolUtil.BIND_TYPE_ARR holds at call time, including one a script assigned through
	/// set_BIND_TYPE_ARR.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BIND_TYPE_ARR(IntPtr L) {
		LuaScriptMgr.PushArray(L, ToolUtil.BIND_TYPE_ARR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Money(IntPtr L) {
		LuaScriptMgr.PushArray(L, ToolUtil.Money);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Quas(IntPtr L) {
		LuaScriptMgr.PushArray(L, ToolUtil.Quas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QuasInt(IntPtr L) {
		LuaScriptMgr.PushArray(L, ToolUtil.QuasInt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_partLabel(IntPtr L) {
		LuaScriptMgr.PushArray(L, ToolUtil.partLabel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_colorStr(IntPtr L) {
		LuaScriptMgr.PushArray(L, ToolUtil.colorStr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_career(IntPtr L) {
		LuaScriptMgr.PushArray(L, ToolUtil.career);
		return 1;
	}

	/// <summary>
	/// The PART_* getters push the slot numbers as Lua numbers. Each read returns the value current
	/// at that moment, which differs from the initial one once a script has assigned through the
	/// matching setter below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_FOOT(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_FOOT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_CUFF(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_CUFF);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_WING(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_WING);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_SHOE(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_SHOE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_PANT(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_PANT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_BELT(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_BELT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_CLOTH(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_CLOTH);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_HELM(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_HELM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_RING2(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_RING2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_RING1(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_RING1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_NECKLACE(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_NECKLACE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_WEAPON_2(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_WEAPON_2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_WEAPON_1(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_WEAPON_1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PART_TITLE(IntPtr L) {
		LuaScriptMgr.Push(L, ToolUtil.PART_TITLE);
		return 1;
	}

	/// <summary>
	/// AttackEquip is an int array, unlike the string arrays around it, so its setter further down
	/// reads numbers rather than strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AttackEquip(IntPtr L) {
		LuaScriptMgr.PushArray(L, ToolUtil.AttackEquip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_proType(IntPtr L) {
		LuaScriptMgr.PushArray(L, ToolUtil.proType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nameColor(IntPtr L) {
		LuaScriptMgr.PushArray(L, ToolUtil.nameColor);
		return 1;
	}

	/// <summary>
	/// Setters take the assigned value from the third stack slot, following the table, key, value
	/// order of a Lua field assignment. They push nothing and return 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BIND_TYPE_ARR(IntPtr L) {
		// GetArrayString converts the Lua value into a string array, and the assignment replaces
		// the whole static array. Any code still holding the old array reference keeps seeing the
		// old contents.
		ToolUtil.BIND_TYPE_ARR = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Money(IntPtr L) {
		ToolUtil.Money = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Quas(IntPtr L) {
		// Quas holds Color32 values, so it is read with the generic GetArrayObject instead of
		// GetArrayString.
		ToolUtil.Quas = LuaScriptMgr.GetArrayObject<UnityEngine.Color32>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_QuasInt(IntPtr L) {
		// The reader used in each setter must match the element type that ToolUtil declares for
		// the field, or the assignment would not compile.
		ToolUtil.QuasInt = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_partLabel(IntPtr L) {
		ToolUtil.partLabel = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_colorStr(IntPtr L) {
		ToolUtil.colorStr = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_career(IntPtr L) {
		ToolUtil.career = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_FOOT(IntPtr L) {
		// The number read from Lua is cast to Int32, which drops any fraction toward zero.
		// Assigning 3.9 stores 3, and -1.5 stores -1.
		ToolUtil.PART_FOOT = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_CUFF(IntPtr L) {
		ToolUtil.PART_CUFF = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_WING(IntPtr L) {
		ToolUtil.PART_WING = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_SHOE(IntPtr L) {
		ToolUtil.PART_SHOE = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_PANT(IntPtr L) {
		ToolUtil.PART_PANT = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_BELT(IntPtr L) {
		ToolUtil.PART_BELT = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_CLOTH(IntPtr L) {
		ToolUtil.PART_CLOTH = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_HELM(IntPtr L) {
		ToolUtil.PART_HELM = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_RING2(IntPtr L) {
		ToolUtil.PART_RING2 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_RING1(IntPtr L) {
		ToolUtil.PART_RING1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_NECKLACE(IntPtr L) {
		ToolUtil.PART_NECKLACE = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_WEAPON_2(IntPtr L) {
		ToolUtil.PART_WEAPON_2 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_WEAPON_1(IntPtr L) {
		ToolUtil.PART_WEAPON_1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PART_TITLE(IntPtr L) {
		ToolUtil.PART_TITLE = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AttackEquip(IntPtr L) {
		// GetArrayNumber<int> reads a numeric array for AttackEquip and replaces the whole array,
		// as the string setters do.
		ToolUtil.AttackEquip = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_proType(IntPtr L) {
		ToolUtil.proType = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nameColor(IntPtr L) {
		ToolUtil.nameColor = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	/// <summary>
	/// The method wrappers from here on share one shape: check the argument count, read each
	/// argument by position, call the ToolUtil static, push the result and return 1. getItemColor
	/// is the plainest case.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getItemColor(IntPtr L) {
		// Checks that exactly the expected single argument was passed before anything is read or
		// ToolUtil is reached.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Lua stack slots for arguments are 1-based, so slot 1 is the first argument, here read as
		// a string.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = ToolUtil.getItemColor(arg0);
		// The Int32 result goes back as a Lua number, and the 1 returned tells Lua that one result
		// was pushed.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getItemGrade(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = ToolUtil.getItemGrade(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getItemCareer(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = ToolUtil.getItemCareer(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemPickUpType(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = ToolUtil.GetItemPickUpType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getFirstType(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = ToolUtil.getFirstType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSecondType(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = ToolUtil.getSecondType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEquipsPart(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = ToolUtil.getEquipsPart(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEquipsquality(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = ToolUtil.getEquipsquality(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getWhiteId(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = ToolUtil.getWhiteId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUnBindId(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = ToolUtil.getUnBindId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The Boolean result is pushed as a Lua boolean, so scripts can test it directly in an if.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isProps(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = ToolUtil.isProps(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSrcId(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = ToolUtil.getSrcId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// isSamePart takes two numbers, and both are cast to int before the call. Fractional values
	/// are truncated first, so 2.5 and 2 both arrive as 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isSamePart(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = ToolUtil.isSamePart(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int canPutInFactionWarehouse(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = ToolUtil.canPutInFactionWarehouse(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEquipCareer(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = ToolUtil.getEquipCareer(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPropsColor(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Color32 o = ToolUtil.getPropsColor(arg0);
		// Color32 is a struct, so it goes back through PushValue rather than the Push used for
		// strings and numbers elsewhere.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getColorString(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.String o = ToolUtil.getColorString(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEquipItemName(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObject fetches slot 1 and checks it against typeof(EquipVO). Slot 2 is then read
		// as a string.
		EquipVO arg0 = (EquipVO)LuaScriptMgr.GetNetObject(L, 1, typeof(EquipVO));
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String o = ToolUtil.getEquipItemName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// ToolUtil.getItemNameWithColor has a string overload and a ToolVO overload. This wrapper
	/// picks one by testing the single argument's type instead of calling CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getItemNameWithColor(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		// The string test runs first, so a one-argument call that passes it never reaches the
		// ToolVO branch.
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string))) {
			System.String arg0 = LuaScriptMgr.GetString(L, 1);
			System.String o = ToolUtil.getItemNameWithColor(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		} else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(ToolVO))) {
			// When the argument passes the ToolVO check, GetLuaObject returns it, and the cast
			// selects the ToolVO overload.
			ToolVO arg0 = (ToolVO)LuaScriptMgr.GetLuaObject(L, 1);
			System.String o = ToolUtil.getItemNameWithColor(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		} else {
			// Reached for zero arguments, for two or more, or for a single argument that fails
			// both type checks.
			LuaDLL.luaL_error(L, "invalid arguments to method: ToolUtil.getItemNameWithColor");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPartNameById(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = ToolUtil.GetPartNameById(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getItemNameWithColorById(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = ToolUtil.getItemNameWithColorById(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isEnoughMaterial(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The second argument is read as a long, unlike the int amounts in the other material
		// helpers. A value such as 3000000000 fits here but exceeds Int32's maximum of 2147483647.
		System.Int64 arg1 = (long)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = ToolUtil.isEnoughMaterial(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHasUnBindMaterial(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = ToolUtil.IsHasUnBindMaterial(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeMaterialString(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 5);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int64 arg1 = (long)LuaScriptMgr.GetNumber(L, 2);
		// makeMaterialString takes five arguments in fixed order: string, long, UILabel, int and
		// bool. The UILabel in slot 3 is fetched with GetUnityObject, not with the GetNetObject
		// used for plain objects.
		UILabel arg2 = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		System.Int32 arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		System.Boolean arg4 = LuaScriptMgr.GetBoolean(L, 5);
		System.String o = ToolUtil.makeMaterialString(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeMaterialString2(IntPtr L) {
		// The two-argument helpers from makeMaterialString2 through makeMaterialString4 all read a
		// string and then an int. They differ only in the ToolUtil method they call and in the
		// type of value they push back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.String o = ToolUtil.makeMaterialString2(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeMaterialForHuaLong(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.String o = ToolUtil.makeMaterialForHuaLong(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isMaterialEnough(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = ToolUtil.isMaterialEnough(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int needMaterialCounts(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The Int32 count is pushed as a Lua number.
		System.Int32 o = ToolUtil.needMaterialCounts(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeMaterialString3(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.String o = ToolUtil.makeMaterialString3(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeMaterialString4(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.String o = ToolUtil.makeMaterialString4(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCloseORweaponByID(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = ToolUtil.getCloseORweaponByID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFashionOrNot(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = ToolUtil.isFashionOrNot(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeMaterialString5(IntPtr L) {
		// makeMaterialString5 mirrors makeMaterialString's five-argument layout, except that slot
		// 2 is read as an int instead of a long.
		LuaScriptMgr.CheckArgsCount(L, 5);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		UILabel arg2 = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		System.Int32 arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		System.Boolean arg4 = LuaScriptMgr.GetBoolean(L, 5);
		System.String o = ToolUtil.makeMaterialString5(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int equalsId(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// GetBoolean reads slot 3 as the flag, and the three values are passed to
		// ToolUtil.equalsId in stack order.
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 3);
		System.Boolean o = ToolUtil.equalsId(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getItemPrice(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The Double price is pushed as a Lua number without rounding.
		System.Double o = ToolUtil.getItemPrice(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getItemNameDes(IntPtr L) {
		// getItemNameDes exposes a C# method with two out parameters. The count check requires
		// three arguments, but only slot 1 is read, so the values in slots 2 and 3 are ignored.
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Both out targets start as null and are filled in by ToolUtil.getItemNameDes.
		System.String arg1 = null;
		System.String arg2 = null;
		ToolUtil.getItemNameDes(arg0,out arg1,out arg2);
		// Both out values are pushed in order, so a script writes local a, b =
		// ToolUtil.getItemNameDes(id, nil, nil) and gets them as two results.
		LuaScriptMgr.Push(L, arg1);
		LuaScriptMgr.Push(L, arg2);
		// Returning 2 matches the two pushes. Any other count would drop results or hand the
		// script the wrong stack values.
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUseLvl(IntPtr L) {
		// GetUseLvl follows the pattern of one string in and one number out.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = ToolUtil.GetUseLvl(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// classType is set by a static initialiser to typeof(ToolUtil), and GetClassType pushes it.
	/// </summary>
	static Type classType = typeof(ToolUtil);
}
