/*
 * Exposes fixed string values to Lua. Each method is a static Lua C-function callback that takes
 * the Lua state L, pushes one string literal with LuaScriptMgr.Push, and returns 1 so Lua receives
 * exactly that value. The getters share no fields and never read from the stack, so they can run
 * in any order and as often as needed, and each call yields the same text. Many come in S_/R_
 * pairs whose strings differ in the first letter, alongside unprefixed names whose strings start
 * with other letters.
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// With MonoPInvokeCallback naming the LuaCSFunction delegate type, ahead-of-time compilers can
	/// build a native entry point for this static method, which Lua calls as a C function. Without
	/// the attribute, handing the method to native Lua can fail on AOT-only platforms. The method
	/// must stay static and keep the IntPtr-to-int signature the delegate requires.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GET_CREDITSSHOP(IntPtr L)
	{
        // Lua code reads the literal, not the C# method name. Renaming get_S_GET_CREDITSSHOP
        // leaves the Lua value unchanged, while editing this string changes what every Lua reader
        // of the field receives.
        LuaScriptMgr.Push(L, "sGetCreditsShop");
		// The return value tells Lua how many results to take from the top of the stack. Returning
		// 1 hands back the string just pushed; returning 0 would make the field read as nil.
		return 1;
	}

	/// <summary>
	/// Each getter follows the same three-part shape: the attribute, a static int method taking
	/// IntPtr L, and a single push followed by return 1. Copying that shape keeps a new entry
	/// callable from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GET_CREDITSSHOP(IntPtr L)
	{
        // Compared with its partner, "rGetCreditsShop" swaps the leading s for r. The two literals
        // are independent, so editing one never updates the other.
        LuaScriptMgr.Push(L, "rGetCreditsShop");
		return 1;
	}

	/// <summary>
	/// The pushed text is not derived from the method name. EQUIP_ONELOTTERY delivers exactly
	/// "EquipOneLottery", uppercase first letter included.
	/// </summary>
	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_EQUIP_ONELOTTERY(IntPtr L)
	{
        // Lua compares strings byte for byte, so "EquipOneLottery" and "equipOneLottery" would be
        // different values to any Lua test against this field.
        LuaScriptMgr.Push(L, "EquipOneLottery");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_EQUIP_TENLOTTERY(IntPtr L)
	{
        // Lotteries come in one-draw and ten-draw variants with their own literals, so Lua can
        // tell the two reads apart by value.
        LuaScriptMgr.Push(L, "EquipTenLottery");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GET_EQUIP_LOTTERYLIST(IntPtr L)
	{
        // L serves only as the target of the push. Any arguments Lua passed sit below the new
        // string and are dropped when Lua takes the single top result.
        LuaScriptMgr.Push(L, "rGetEquipLotteryList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_TAKEOUT_ONEEQUIP(IntPtr L)
	{
        // Nothing here can fail on the stack's contents because nothing is read or checked. The
        // only work is one push of a constant.
        LuaScriptMgr.Push(L, "takeoutOneEquip");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_TAKEOUT_ALLEQUIP(IntPtr L)
	{
        // "takeoutAllEquip" starts lowercase with no s or r, so the pushed value is read as
        // written rather than by any prefix rule.
        LuaScriptMgr.Push(L, "takeoutAllEquip");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_TAKEOUT_EQUIP(IntPtr L)
	{
        // The R_ getter for takeout is a single entry shared by the one-item and all-items names
        // above.
        LuaScriptMgr.Push(L, "rTakeoutEquip");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_SCORE_EXCHANGE(IntPtr L)
	{
        // For S_SCORE_EXCHANGE the literal is "scoreExchange", with no leading s, while its R_
        // partner's value begins with r. This is why each value should be read from its literal,
        // not inferred from the constant's prefix.
        LuaScriptMgr.Push(L, "scoreExchange");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_SCORE_EXCHANGE(IntPtr L)
	{
        // Example: reading R_SCORE_EXCHANGE runs this method, pushes "rScoreExchange", and returns
        // 1, so Lua sees that one string.
        LuaScriptMgr.Push(L, "rScoreExchange");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GETEQUIPCJ_AFFICHE(IntPtr L)
	{
        // The S_ and R_ names for this entry differ from their strings only in the leading
        // letter's case. The value is still exactly the literal, "sGetEquipCJAffiche".
        LuaScriptMgr.Push(L, "sGetEquipCJAffiche");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GETEQUIPCJ_AFFICHE(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rGetEquipCJAffiche");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_EQUIPCJ_PERSON(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sEquipCJPerson");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_EQUIPCJ_PERSON(IntPtr L)
	{
        // Like every R_ getter here, this one is a plain constant and carries no payload. Any data
        // Lua pairs with "rEquipCJPerson" has to come from elsewhere.
        LuaScriptMgr.Push(L, "rEquipCJPerson");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GETEQUIPMAX_INFO(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sGetEquipMaxInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GETEQUIPMAX_INFO(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rGetEquipMaxInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GETEQUIPMAX_INFOTOTIP(IntPtr L)
	{
        // R_GETEQUIPMAX_INFOTOTIP has no S_ partner. Its string extends "rGetEquipMaxInfo" with a
        // suffix, so the two R_ values stay distinct despite the shared start.
        LuaScriptMgr.Push(L, "rGetEquipMaxInfototip");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GET_PEIINFO(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sGetPetInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GET_PEIINFO(IntPtr L)
	{
        // The pushed literal has its own spelling, independent of the constant's name, and Lua
        // receives "rGetPetInfo" unchanged.
        LuaScriptMgr.Push(L, "rGetPetInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GET_PETLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sGetPetLIst");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GET_PETLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rGetPetLIst");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_CHANGE_PETNAME(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sChangePetName");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_CHANGE_PETNAME(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rChangePetName");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_FREE_PETLIFE(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sFreePetLife");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_FREE_PETLIFE(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rFreePetLife");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_FIGHTORSITE_PET(IntPtr L)
	{
        // S_FIGHTORSITE_PET is an S_ getter with no R_ partner in this file. Pairing is not a rule
        // the code enforces.
        LuaScriptMgr.Push(L, "sFightOrSitePet");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_PROMOTO_PETGROWUP(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sPromotoPetGrowUp");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_PROMOTO_PETGROWUP(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rPromotoPetGrowUp");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GET_PETGROWUP(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sGetPetGrowUp");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GET_PETGROWUP(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rGetPetGrowUp");
		// Each call pushes the literal again rather than returning a cached Lua value. Since Lua
		// strings compare by value, results from separate reads are still equal under ==.
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GET_PETSOUL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sGetPetSoul");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GET_PETSOUL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rGetPetSoul");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_UPDATE_PETSOUL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sUpdatePetSoul");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_UPDATE_PETSOUL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rUpdatePetSoul");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_REALIZE_PETSKILL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sRealizePetSkill");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_REALIZE_PETSKILL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rRealizePetSkill");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_REALIZE_PETSKILLERROR(IntPtr L)
	{
        // This R_ value sits beside "rRealizePetSkill" as a separate string, so Lua can tell the
        // two apart by exact comparison.
        LuaScriptMgr.Push(L, "rRealizePetSkillError");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GET_PETSKILLLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sGetPetSkillList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GET_PETSKILLLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rGetPetSkillList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GET_PETSLILLPACKLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sGetPetSkillPackList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GET_PETSLILLPACKLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rGetPetSkillPackList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_LOCK_PETSKILL(IntPtr L)
	{
        // The lock, add and eat getters that follow are all S_ entries. Their R_ counterparts,
        // where present, appear after this group rather than beside each one.
        LuaScriptMgr.Push(L, "sLockPetSkill");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_ADD_PETSKILLLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sAddPetSkillList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_EAT_PETSKILLLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sEatPetSkillList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_ADD_PETSKILLPACK(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sAddPetSkillPack");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_EAT_PETSKILLPACK(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sEatPetSkillPack");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_PETSKILL_EAT(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sPetSkillEat");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_FUSE_ALLSKILL(IntPtr L)
	{
        // Declaration order has no effect on behaviour. No getter depends on another, so entries
        // can be moved or added anywhere in the class.
        LuaScriptMgr.Push(L, "sFuseAllSkill");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_ADD_PETSKILLLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rAddPetSkillList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_EAT_PETSKILLLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rEatPetSkillList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_ADD_PETSKILLPACK(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rAddPetSkillPack");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_EAT_PETSKILLPACK(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rEatPetSkillPack");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_LIST_EAT_LIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sListEatList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_LIST_EAT_LIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rListEatList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_MOVE_PETSKILLPACK(IntPtr L)
	{
        // For the move entries, the S_ and R_ getters sit next to each other and their strings
        // differ only in the leading s or r.
        LuaScriptMgr.Push(L, "sMovePetSkillPack");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_MOVE_PETSKILLPACK(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rMovePetSkillPack");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_BUYDRAG(IntPtr L)
	{
        // "sBuyDrag" and "rBuyDrag" follow the same s/r convention as the surrounding pet-skill
        // entries.
        LuaScriptMgr.Push(L, "sBuyDrag");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_BUYDRAG(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rBuyDrag");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_MOVE_PETSKILLLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sMovePetSkillList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_MOVE_PETSKILLLIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rMovePetSkillList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_PETSKILL_EAT(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rsPetSkillEat");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_FUSE_ALLSKILL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rFuseAllSkill");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_SELECT_PET(IntPtr L)
	{
        LuaScriptMgr.Push(L, "selectePet");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_ADD_PET_SKILL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "addPetSkill");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_DEL_PET_SKILL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "delPetSkill");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_FUSE_PETS(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sFusePet");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_FUSE_PETS(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rFusePet");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_FUSE_PETSUSS(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rFusePetSuss");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_SET_PETLISTINDEX(IntPtr L)
	{
        // SET_PETLISTINDEX has no S_ or R_ prefix, and its value begins with lowercase "set". Any
        // Lua check has to match that exact text.
        LuaScriptMgr.Push(L, "setPetListIndex");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_REMOVE_FUSEPET(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rRemoveFusePet");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_PET_MOVE(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sPetMove");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_ENBALE_CHANGENAME_BTN(IntPtr L)
	{
        // Like the other unprefixed getters, this one pushes a camelCase literal. The constant's
        // uppercase form is only the C# side's name.
        LuaScriptMgr.Push(L, "enableChangeNameBtn");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_EAT_CHECK_ALL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "eatCheckAll");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_EAT_SELECTED_SKILL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "eatSelectedSkill");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_EAT_PET_SKILL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sEatPetSkill");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_RESET_EAT_ITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "resetEatItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_UPDATE_CUR_SKILL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "updateCurSkill");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_PANEL_MONEY(IntPtr L)
	{
        // Unlike most entries, S_PANEL_MONEY and its R_ partner push strings identical to their
        // own constant names, in uppercase. Here the Lua value equals the field name, while
        // elsewhere it does not.
        LuaScriptMgr.Push(L, "S_PANEL_MONEY");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_PANEL_MONEY(IntPtr L)
	{
        LuaScriptMgr.Push(L, "R_PANEL_MONEY");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_HIDE_GROW_MODEL(IntPtr L)
	{
        // HIDE_GROW_MODEL and SHOW_GROW_MODEL also push their own names verbatim, giving two
        // distinct uppercase values.
        LuaScriptMgr.Push(L, "HIDE_GROW_MODEL");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_SHOW_GROW_MODEL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "SHOW_GROW_MODEL");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_UPDATA_PETDATA(IntPtr L)
	{
        // R_UPDATA_PETDATA pushes its constant name unchanged, spelling included. Lua must compare
        // against this exact text.
        LuaScriptMgr.Push(L, "R_UPDATA_PETDATA");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_PET_PROMOTE(IntPtr L)
	{
        LuaScriptMgr.Push(L, "S_PET_PROMOTE");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_EAT_PET_ITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sEatPetitem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_PET_USESTONE(IntPtr L)
	{
        LuaScriptMgr.Push(L, "spetUseSpiritStone");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_CHANGEPETSHOW(IntPtr L)
	{
        LuaScriptMgr.Push(L, "schangePetShow");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GET_PACK_INFO(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sGetPackInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GET_PACK_INFO(IntPtr L)
	{
        // Pack-info, cell-open and sort entries return to the camelCase s/r form. "rGetPackInfo"
        // is the value Lua receives for R_GET_PACK_INFO.
        LuaScriptMgr.Push(L, "rGetPackInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GET_MONEY(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sGetMoney");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_UPDATE_MONEY(IntPtr L)
	{
        LuaScriptMgr.Push(L, "updateMoney");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_GET_PACK_CELL_OPEN_INFO(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sGetPackCellOpenInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_GET_PACK_CELL_OPEN_INFO(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rGetPackCellOpenInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_OPEN_PACK_CELL(IntPtr L)
	{
        // Opening a pack cell has S_ and R_ getters. The warehouse variant below has only an R_
        // getter, with its own distinct string.
        LuaScriptMgr.Push(L, "sOpenPackCell");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_OPEN_PACK_CELL(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rOpenPackCell");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_OPEN_WAREHOUSE_CELL(IntPtr L)
	{
        // "rOpenWarehouseCell" shares the Open...Cell stem with "rOpenPackCell" but differs in the
        // middle word, so the two never compare equal in Lua.
        LuaScriptMgr.Push(L, "rOpenWarehouseCell");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_PACK_SORT(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sPackSort");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_PACK_SORT(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rPackSort");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_QUENCHINGITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sQuenchingItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_QUENCHINGITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rQuenchingItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_USE_PACK_THING(IntPtr L)
	{
        // The constant says THING but the string says Item. Only the string, "sUsePackItem",
        // reaches Lua.
        LuaScriptMgr.Push(L, "sUsePackItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_USE_PACK_THING(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rUsePackItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_SPLITITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sSplitItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_DROP_PACK_ITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sDropPackItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_DROP_PACK_ITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rDropPackItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_USE_FAYINBOX(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rUseFaYinBox");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_USE_SHENHUN_BOX(IntPtr L)
	{
        // The three R_USE_*_BOX getters each push a different literal ending in "Box", so Lua can
        // distinguish them by exact match.
        LuaScriptMgr.Push(L, "rUseShenHunBox");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_USE_BEAST_BOX(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rUseBeastBox");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_RESOLVEWING(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sResolveWing");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_SELL_ITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "sSellItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_R_SELL_ITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "rSellItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_PACK_COUNT_CHANGE(IntPtr L)
	{
        // From here many values are PascalCase with no s or r prefix, for example
        // "PackCountChange". Any Lua code matching them must use that casing.
        LuaScriptMgr.Push(L, "PackCountChange");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_UPDATE_PACK_LIST(IntPtr L)
	{
        LuaScriptMgr.Push(L, "UpdatePackList");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_UPDATE_PACK_ITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "UpdatePackItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_UPDATE_FASHION_ITEM(IntPtr L)
	{
        // Fashion, warehouse and treasure item updates each have their own getter. Lua sees
        // whatever literal each one pushes.
        LuaScriptMgr.Push(L, "UpdateFashionItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_UPDATE_WAREHOUSE_ITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "UpdateWarehoueItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_UPDATE_TREASURE_ITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "UpdateWarehoueItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_REFRESH_PACK_ITEM(IntPtr L)
	{
        LuaScriptMgr.Push(L, "RefreshPackItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_BUY_ONELOTTERY(IntPtr L)
	{
        // BUY_ONELOTTERY and BUY_TENLOTTERY push PascalCase strings distinct from the EQUIP_
        // lottery values above. Reading either field can never produce an EQUIP_ lottery value.
        LuaScriptMgr.Push(L, "BuyOneLottery");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_BUY_TENLOTTERY(IntPtr L)
	{
        LuaScriptMgr.Push(L, "BuyTenLottery");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_FAYIN_BUY_ONELOTTERY(IntPtr L)
	{
        // The Fayin variants add a prefix to the Buy...Lottery strings, keeping all four
        // lottery-purchase values different from one another.
        LuaScriptMgr.Push(L, "FayinBuyOneLottery");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_FAYIN_BUY_TENLOTTERY(IntPtr L)
	{
        LuaScriptMgr.Push(L, "FayinBuyTenLottery");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_REFRESH_PACKITEM_OVER(IntPtr L)
	{
        LuaScriptMgr.Push(L, "RefrshPackItemOver");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_PACK_ITEM_DEL(IntPtr L)
	{
        // A single push and return 1 means the stack grows by exactly one slot during the call.
        // Lua then removes it when collecting the result.
        LuaScriptMgr.Push(L, "PackItemDel");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_ON_BAG_SELECTED(IntPtr L)
	{
        // "onBagSelected" starts with lowercase "on", another form that is neither s/r-prefixed
        // nor PascalCase. Callers must match it exactly.
        LuaScriptMgr.Push(L, "onBagSelected");
		return 1;
	}

	[MonoPInvokeCallback(typeof (LuaCSFunction))]
	static int get_S_SALE_ALL_ITEM(IntPtr L)
	{
        // S_SALE_ALL_ITEM has no R_ partner in this file. Like the rest, it returns 1 after one
        // push and never inspects L.
        LuaScriptMgr.Push(L, "sSaleAllItem");
		return 1;
	}
}
