/*
 * Exposes the static scene-object API of AssemblyCSharp.ThingUtil to Lua scripts through
 * LuaInterface. Register builds two tables, one of callable methods and one of static fields with
 * getter and setter callbacks, and hands both to LuaScriptMgr under the name
 * AssemblyCSharp.ThingUtil. Each callback follows the Lua C-function convention. It validates the
 * argument count, converts stack slots starting at index 1 into C# values, forwards them to the
 * matching ThingUtil member, pushes any result, and returns the number of values it pushed. Apart
 * from the cached class type, no state is held here, and all shared state lives in ThingUtil's
 * static members.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using LuaInterface;
using UnityEngine;
using ProtoBuf;

public class AssemblyCSharp_ThingUtilWrap
{
	/// <summary>
	/// Returned by GetClassType and held in a static field, so every call pushes the same Type
	/// instance.
	/// </summary>
	static Type classType = typeof(AssemblyCSharp.ThingUtil);

	/// <summary>
	/// Must run against a live Lua state before any script touches AssemblyCSharp.ThingUtil. The
	/// quoted names in the two tables are what scripts call. Renaming one of those strings breaks
	/// the scripts that use it, while renaming a C# handler only needs its table entry updated.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name scripts use with its handler. New maps to the constructor
		// callback and GetClassType exposes the underlying Type, while the other entries mirror
		// static ThingUtil methods of the same name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("add", add),
			new LuaMethod("getAllOtherThingPlayer", getAllOtherThingPlayer),
			new LuaMethod("sortDepth", sortDepth),
			new LuaMethod("eachThing", eachThing),
			new LuaMethod("onUpdateInViewState", onUpdateInViewState),
			new LuaMethod("addUser", addUser),
			new LuaMethod("addAnimal", addAnimal),
			new LuaMethod("addFlowerCar", addFlowerCar),
			new LuaMethod("addNpc", addNpc),
			new LuaMethod("addMarryNpcPlayer", addMarryNpcPlayer),
			new LuaMethod("addThunder", addThunder),
			new LuaMethod("addEffect", addEffect),
			new LuaMethod("getSkillUseTarget", getSkillUseTarget),
			new LuaMethod("checkMosnterBlood", checkMosnterBlood),
			new LuaMethod("getSceneEffectBySrc", getSceneEffectBySrc),
			new LuaMethod("removeSceneEffectBySrc", removeSceneEffectBySrc),
			new LuaMethod("addJumpEffect", addJumpEffect),
			new LuaMethod("addActivityThing", addActivityThing),
			new LuaMethod("addPet", addPet),
			new LuaMethod("addShouHu", addShouHu),
			new LuaMethod("addGirlGod", addGirlGod),
			new LuaMethod("addExitEffect", addExitEffect),
			new LuaMethod("addSquenceEffect", addSquenceEffect),
			new LuaMethod("addDropThing", addDropThing),
			new LuaMethod("isSceneContainDropThing", isSceneContainDropThing),
			new LuaMethod("addThing", addThing),
			new LuaMethod("removeThing", removeThing),
			new LuaMethod("jumpThing", jumpThing),
			new LuaMethod("slideThing", slideThing),
			new LuaMethod("getThingsByCid", getThingsByCid),
			new LuaMethod("getThingsByCampRole", getThingsByCampRole),
			new LuaMethod("getThingById", getThingById),
			new LuaMethod("hasThingById", hasThingById),
			new LuaMethod("getUserPlayerById", getUserPlayerById),
			new LuaMethod("updateUserPet", updateUserPet),
			new LuaMethod("things", things),
			new LuaMethod("remove", remove),
			new LuaMethod("playerDic", playerDic),
			new LuaMethod("thingMove", thingMove),
			new LuaMethod("onMouseDown", onMouseDown),
			new LuaMethod("rideJumpMounts", rideJumpMounts),
			new LuaMethod("getBodilySize", getBodilySize),
			new LuaMethod("getBodilyCenter", getBodilyCenter),
			new LuaMethod("cancelSkill", cancelSkill),
			new LuaMethod("removeAll", removeAll),
			new LuaMethod("removeDynamicThing", removeDynamicThing),
			new LuaMethod("isNotPickMonster", isNotPickMonster),
			new LuaMethod("clear", clear),
			new LuaMethod("SetWatchingStatue", SetWatchingStatue),
			new LuaMethod("createAnData", createAnData),
			new LuaMethod("getDropId", getDropId),
			new LuaMethod("clearUnitBornEffData", clearUnitBornEffData),
			new LuaMethod("addUnitBornEffData", addUnitBornEffData),
			new LuaMethod("isNotPlayUnitBornEff", isNotPlayUnitBornEff),
			new LuaMethod("returnThunderPlayer", returnThunderPlayer),
			new LuaMethod("addNewObj", addNewObj),
			new LuaMethod("removeDelayObj", removeDelayObj),
			new LuaMethod("getInDelayList", getInDelayList),
			new LuaMethod("New", _CreateAssemblyCSharp_ThingUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field entry takes a getter and an optional setter. angle has a null setter, so it
		// is read-only from Lua, while the other five can be assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("angle", get_angle, null),
			new LuaField("isDepthSort", get_isDepthSort, set_isDepthSort),
			new LuaField("isMoveChage", get_isMoveChage, set_isMoveChage),
			new LuaField("selectEntity", get_selectEntity, set_selectEntity),
			new LuaField("isWatchStatue", get_isWatchStatue, set_isWatchStatue),
			new LuaField("filterList", get_filterList, set_filterList),
		};

		// The final argument registers System.Object as the base type of the library.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.ThingUtil", typeof(AssemblyCSharp.ThingUtil), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_ThingUtil(IntPtr L)
	{
		// The stack top equals the number of arguments passed to the call.
		int count = LuaDLL.lua_gettop(L);

		// Only the parameterless constructor is bound, so any argument, for example
		// ThingUtil.New(1), falls through to the error branch.
		if (count == 0)
		{
			AssemblyCSharp.ThingUtil obj = new AssemblyCSharp.ThingUtil();
			// The new instance is pushed as the single return value, which is why the method
			// returns 1.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.ThingUtil.New");
		}

		// Reached only after the error report, and nothing has been pushed, so the count is 0.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type so Lua code can pass it wherever a System.Type is expected.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_angle(IntPtr L)
	{
		// Pushes the constant -90 rather than reading a ThingUtil member, so Lua sees -90 on every
		// read.
		LuaScriptMgr.Push(L, -90);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDepthSort(IntPtr L)
	{
		// Getters ignore their stack arguments and push the current static value, so each read
		// reflects ThingUtil's state at that moment.
		LuaScriptMgr.Push(L, AssemblyCSharp.ThingUtil.isDepthSort);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isMoveChage(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.ThingUtil.isMoveChage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_selectEntity(IntPtr L)
	{
		// Reference-type values go through PushObject, while bools and numbers use Push.
		LuaScriptMgr.PushObject(L, AssemblyCSharp.ThingUtil.selectEntity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isWatchStatue(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.ThingUtil.isWatchStatue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_filterList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.ThingUtil.filterList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isDepthSort(IntPtr L)
	{
		// Setters read slot 3 because a Lua field assignment arrives as the table, then the key,
		// then the value. Slots 1 and 2 are not used.
		AssemblyCSharp.ThingUtil.isDepthSort = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isMoveChage(IntPtr L)
	{
		AssemblyCSharp.ThingUtil.isMoveChage = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_selectEntity(IntPtr L)
	{
		// The value in slot 3 is converted for ThingPlayer and assigned straight to the static
		// field, replacing the previous selection.
		AssemblyCSharp.ThingUtil.selectEntity = (AssemblyCSharp.ThingPlayer)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.ThingPlayer));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isWatchStatue(IntPtr L)
	{
		AssemblyCSharp.ThingUtil.isWatchStatue = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_filterList(IntPtr L)
	{
		// Replaces the whole list reference held in ThingUtil.filterList rather than changing the
		// contents of the existing list.
		AssemblyCSharp.ThingUtil.filterList = (ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int add(IntPtr L)
	{
		// Exactly one argument is required, and CheckArgsCount rejects any other count before slot
		// 1 is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ThingPlayer arg0 = (AssemblyCSharp.ThingPlayer)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.ThingPlayer));
		AssemblyCSharp.ThingUtil.add(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAllOtherThingPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments, and the ThingMap result is pushed as one value.
		AssemblyCSharp.ThingMap o = AssemblyCSharp.ThingUtil.getAllOtherThingPlayer();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sortDepth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.ThingUtil.sortDepth();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int eachThing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.ThingUtil.eachThing();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onUpdateInViewState(IntPtr L)
	{
		// Slot 1 must convert to ThingPlayer, the same type that add and remove take and that
		// addThing returns.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ThingPlayer arg0 = (AssemblyCSharp.ThingPlayer)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.ThingPlayer));
		AssemblyCSharp.ThingUtil.onUpdateInViewState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addUser(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// addUser through addThunder share one shape. A single data object in slot 1 is converted
		// to the expected type and passed to a ThingUtil factory, and the player it returns is
		// pushed back as the only result.
		AssemblyCSharp.UsData arg0 = (AssemblyCSharp.UsData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.UsData));
		AssemblyCSharp.UserPlayer o = AssemblyCSharp.ThingUtil.addUser(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addAnimal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.AnData arg0 = (AssemblyCSharp.AnData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.AnData));
		AssemblyCSharp.AnimalPlayer o = AssemblyCSharp.ThingUtil.addAnimal(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addFlowerCar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.AnData arg0 = (AssemblyCSharp.AnData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.AnData));
		AssemblyCSharp.FlowerCarPlayer o = AssemblyCSharp.ThingUtil.addFlowerCar(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addNpc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.AnData arg0 = (AssemblyCSharp.AnData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.AnData));
		AssemblyCSharp.NpcPlayer o = AssemblyCSharp.ThingUtil.addNpc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addMarryNpcPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.AnData arg0 = (AssemblyCSharp.AnData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.AnData));
		AssemblyCSharp.MarryNpcPlayer o = AssemblyCSharp.ThingUtil.addMarryNpcPlayer(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addThunder(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.AnData arg0 = (AssemblyCSharp.AnData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.AnData));
		AssemblyCSharp.ThunderPlayer o = AssemblyCSharp.ThingUtil.addThunder(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// addEffect, addJumpEffect and addExitEffect all take ScData but hand back different
		// effect types.
		ScData arg0 = (ScData)LuaScriptMgr.GetNetObject(L, 1, typeof(ScData));
		AssemblyCSharp.SceneEffect o = AssemblyCSharp.ThingUtil.addEffect(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSkillUseTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and returns an AnimalPlayer, the same type that addAnimal produces.
		AssemblyCSharp.AnimalPlayer o = AssemblyCSharp.ThingUtil.getSkillUseTarget();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int checkMosnterBlood(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Lua numbers arrive as doubles, so the cast to float may round them; for example, 0.1
		// becomes the nearest float. The number must come first and the text second.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = AssemblyCSharp.ThingUtil.checkMosnterBlood(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getSceneEffectBySrc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The matching effects come back as one List value rather than as several return values.
		List<AssemblyCSharp.SceneEffect> o = AssemblyCSharp.ThingUtil.getSceneEffectBySrc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeSceneEffectBySrc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Takes the same kind of string key as getSceneEffectBySrc and pushes nothing back.
		AssemblyCSharp.ThingUtil.removeSceneEffectBySrc(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addJumpEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ScData arg0 = (ScData)LuaScriptMgr.GetNetObject(L, 1, typeof(ScData));
		AssemblyCSharp.JumpEffect o = AssemblyCSharp.ThingUtil.addJumpEffect(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addActivityThing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike most factories here, the data type is read without the AssemblyCSharp prefix, so
		// a different ActivityData type in that namespace would not match.
		ActivityData arg0 = (ActivityData)LuaScriptMgr.GetNetObject(L, 1, typeof(ActivityData));
		AssemblyCSharp.ActivityEffect o = AssemblyCSharp.ThingUtil.addActivityThing(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addPet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.PetData arg0 = (AssemblyCSharp.PetData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.PetData));
		AssemblyCSharp.Pet o = AssemblyCSharp.ThingUtil.addPet(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addShouHu(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ShouHuData arg0 = (AssemblyCSharp.ShouHuData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.ShouHuData));
		AssemblyCSharp.ShouHuModle o = AssemblyCSharp.ThingUtil.addShouHu(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addGirlGod(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GirlGodData arg0 = (GirlGodData)LuaScriptMgr.GetNetObject(L, 1, typeof(GirlGodData));
		AssemblyCSharp.GirlGodPlayer o = AssemblyCSharp.ThingUtil.addGirlGod(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addExitEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ScData arg0 = (ScData)LuaScriptMgr.GetNetObject(L, 1, typeof(ScData));
		AssemblyCSharp.ExitEffect o = AssemblyCSharp.ThingUtil.addExitEffect(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addSquenceEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.SquenceData arg0 = (AssemblyCSharp.SquenceData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.SquenceData));
		AssemblyCSharp.SequenceThing o = AssemblyCSharp.ThingUtil.addSquenceEffect(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addDropThing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Returns the created DropItemThing, while isSceneContainDropThing below reports only a
		// bool about the scene.
		AssemblyCSharp.DropItemData arg0 = (AssemblyCSharp.DropItemData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.DropItemData));
		AssemblyCSharp.DropItemThing o = AssemblyCSharp.ThingUtil.addDropThing(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isSceneContainDropThing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = AssemblyCSharp.ThingUtil.isSceneContainDropThing();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addThing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Generic counterpart of the typed factories: takes ThingData and returns the base
		// ThingPlayer type.
		AssemblyCSharp.ThingData arg0 = (AssemblyCSharp.ThingData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.ThingData));
		AssemblyCSharp.ThingPlayer o = AssemblyCSharp.ThingUtil.addThing(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeThing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The id comes from a Lua double and the cast truncates it toward zero; for example, 12.7
		// becomes 12. A double holds integers exactly only up to 2^53, so larger ids reach
		// ThingUtil already rounded.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		AssemblyCSharp.ThingUtil.removeThing(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int jumpThing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Argument order is id, then two floats, and all three must be present because the count
		// check requires exactly three.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		AssemblyCSharp.ThingUtil.jumpThing(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int slideThing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		// Unlike in jumpThing, the second and third values are truncated to int; for example, 2.9
		// becomes 2 and -2.9 becomes -2.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		AssemblyCSharp.ThingUtil.slideThing(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getThingsByCid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		List<AssemblyCSharp.ThingPlayer> o = AssemblyCSharp.ThingUtil.getThingsByCid(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getThingsByCampRole(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The first value is truncated to int, and slot 2 is read as a boolean.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		List<AssemblyCSharp.UserPlayer> o = AssemblyCSharp.ThingUtil.getThingsByCampRole(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getThingById(IntPtr L)
	{
		// The call is dispatched on the Lua type of slot 1. A string is tried first and selects
		// the string overload, otherwise a number selects the long overload.
		int count = LuaDLL.lua_gettop(L);
	
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			AssemblyCSharp.ThingPlayer o = AssemblyCSharp.ThingUtil.getThingById(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(long)))
		{
			// Reads with lua_tonumber directly because CheckTypes has already accepted the slot,
			// and the double is truncated to long as in the other id readers.
			long arg0 = (long)LuaDLL.lua_tonumber(L, 1);
			AssemblyCSharp.ThingPlayer o = AssemblyCSharp.ThingUtil.getThingById(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			// Any other case, for example no arguments or a table in slot 1, reports an error that
			// names the method.
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.ThingUtil.getThingById");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int hasThingById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Uses the same double-to-long truncation as removeThing, so both calls resolve a given
		// Lua number to the same id.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		bool o = AssemblyCSharp.ThingUtil.hasThingById(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUserPlayerById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		AssemblyCSharp.UserPlayer o = AssemblyCSharp.ThingUtil.getUserPlayerById(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateUserPet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both ids are truncated from doubles to long in slot order: slot 1 goes to the first
		// parameter and slot 2 to the second.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		long arg1 = (long)LuaScriptMgr.GetNumber(L, 2);
		AssemblyCSharp.ThingUtil.updateUserPet(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int things(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The string-keyed dictionary is pushed as a single value. playerDic below does the same
		// for UserPlayer entries.
		Dictionary<string,AssemblyCSharp.ThingPlayer> o = AssemblyCSharp.ThingUtil.things();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int remove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ThingPlayer arg0 = (AssemblyCSharp.ThingPlayer)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.ThingPlayer));
		// Takes the player object itself, whereas removeThing takes a numeric id.
		AssemblyCSharp.ThingUtil.remove(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int playerDic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		Dictionary<string,AssemblyCSharp.UserPlayer> o = AssemblyCSharp.ThingUtil.playerDic();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int thingMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		// Slot 2 is read with GetNetObject for ArrayList, so it must hold a value that converts to
		// that type. Slot 3 is truncated to int.
		ArrayList arg1 = (ArrayList)LuaScriptMgr.GetNetObject(L, 2, typeof(ArrayList));
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		AssemblyCSharp.ThingUtil.thingMove(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onMouseDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is read as a Vector3, and the bool result is pushed back to the caller.
		Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		bool o = AssemblyCSharp.ThingUtil.onMouseDown(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int rideJumpMounts(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		AssemblyCSharp.ThingUtil.rideJumpMounts(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getBodilySize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The Vector3 result is a struct and goes through Push rather than PushObject, like the
		// bool and number results.
		Vector3 o = AssemblyCSharp.ThingUtil.getBodilySize(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getBodilyCenter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Takes the same kind of string key as getBodilySize and also returns a Vector3.
		Vector3 o = AssemblyCSharp.ThingUtil.getBodilyCenter(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int cancelSkill(IntPtr L)
	{
		// Reads three numbers: an id truncated to long, followed by two values truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 3);
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		AssemblyCSharp.ThingUtil.cancelSkill(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeAll(IntPtr L)
	{
		// removeAll, removeDynamicThing, clear and SetWatchingStatue take no arguments and push
		// nothing, so each returns 0.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.ThingUtil.removeAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeDynamicThing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.ThingUtil.removeDynamicThing();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isNotPickMonster(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The id is truncated to long, and the bool answer is pushed as the single result.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		bool o = AssemblyCSharp.ThingUtil.isNotPickMonster(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.ThingUtil.clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWatchingStatue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.ThingUtil.SetWatchingStatue();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createAnData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The string from slot 1 is passed unchanged, and the AnData that comes back is the type
		// accepted by addAnimal, addNpc, addNewObj and the other AnData factories.
		AssemblyCSharp.AnData o = AssemblyCSharp.ThingUtil.createAnData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDropId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The long result becomes a Lua number, and values beyond 2^53 cannot be represented
		// exactly in a double.
		long o = AssemblyCSharp.ThingUtil.getDropId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clearUnitBornEffData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// clearUnitBornEffData, addUnitBornEffData and isNotPlayUnitBornEff are separate calls
		// from Lua, and whatever links them is held inside ThingUtil.
		AssemblyCSharp.ThingUtil.clearUnitBornEffData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addUnitBornEffData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.ThingUtil.addUnitBornEffData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isNotPlayUnitBornEff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Takes one string and pushes back ThingUtil's bool answer for it.
		bool o = AssemblyCSharp.ThingUtil.isNotPlayUnitBornEff(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int returnThunderPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 must convert to ThunderPlayer, the same type that addThunder returns.
		AssemblyCSharp.ThunderPlayer arg0 = (AssemblyCSharp.ThunderPlayer)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.ThunderPlayer));
		AssemblyCSharp.ThingUtil.returnThunderPlayer(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addNewObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes the same AnData type that createAnData and getInDelayList return, and pushes
		// nothing back.
		AssemblyCSharp.AnData arg0 = (AssemblyCSharp.AnData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.AnData));
		AssemblyCSharp.ThingUtil.addNewObj(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeDelayObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The id is truncated from a double to long before it reaches removeDelayObj.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		AssemblyCSharp.ThingUtil.removeDelayObj(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInDelayList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
		// The id is truncated to long, and the AnData that ThingUtil returns for it is pushed as
		// the single result.
		AssemblyCSharp.AnData o = AssemblyCSharp.ThingUtil.getInDelayList(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
