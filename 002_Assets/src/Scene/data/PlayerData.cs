/*
 * A singleton, created on first use, that holds the local player's RoleData and fills it from
 * server messages. parsePlayerData must run first. It builds a new RoleData from the login
 * message, fills fashion, equipment, mount and pet, stores it, and then applies role attributes
 * and skills. The other parse methods write into that stored object, so they fail while it is
 * still null. parseCombatAttr applies base, extended and combat values in that order. Each of
 * those three works out the change against the stored values and shows it as float text, except on
 * its own first call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class PlayerData
{
    private static PlayerData _instance;
    public int curPKMode = 0;
    public static bool vertigo = false;
	private AssemblyCSharp.RoleData _data;
	public PlayerData()
	{
	}

	/// <summary>
	/// The first call creates the shared instance; every later call returns that same object.
	/// </summary>
	public static PlayerData getInstance()
	{
		if(_instance == null)
		{
			_instance = new PlayerData();
		}		
		return _instance;
	}

	public AssemblyCSharp.RoleData data
	{
		get
		{
			return this._data;
		}
		set
		{
			this._data=value;
		}
    }

    public PlayerDeadVO deadVO = new PlayerDeadVO();

    /// <summary>
    /// Expects a msg.HumanLoginInfo. With any other object, loginInfo is null and the first field
    /// read throws.
    /// </summary>
    public void parsePlayerData(object ba)
    {
        msg.HumanLoginInfo loginInfo = ba as msg.HumanLoginInfo;
        AssemblyCSharp.RoleData player = new AssemblyCSharp.RoleData();
        player.category = AnCategory.USER;
		player.kind = AnKind.PLAYER;
        player.roleId = (long)loginInfo.baseInfo.objId;
        player.nickname = loginInfo.baseInfo.name;
        player.lvl = loginInfo.baseInfo.level;
        player.occCareer = loginInfo.baseInfo.occ;  
        player.srcCid = AssemblyCSharp.AnUtil.getUserCId(player.career, player.gender);
        player.sceneId = loginInfo.sceneInfo.sceneId.mapId;
		// The map entry id is stored on MapConfig for everyone, not on the role.
		AssemblyCSharp.MapConfig.entryId = loginInfo.sceneInfo.sceneId.entryId;
		// The server sends tile coordinates; they are turned into pixel positions here.
		player.px = AssemblyCSharp.MapUtil.getPixelPointX(loginInfo.sceneInfo.x);
		player.py = AssemblyCSharp.MapUtil.getPixelPointY(loginInfo.sceneInfo.y);
        player.hp = loginInfo.baseInfo.hp;
        player.mp = loginInfo.baseInfo.mp;
        player.moneyData.copper = loginInfo.baseInfo.copper;
		player.moneyData.gold = loginInfo.baseInfo.gold;
		player.exp = (long)loginInfo.baseInfo.exp;
        player.titleid = loginInfo.humanShow.title;
        player.designation = loginInfo.humanShow.designation;
        player.changeShape = loginInfo.humanShow.changeShape;
        player.colorId = loginInfo.humanShow.redName;
        player.vipType = loginInfo.baseInfo.vip;
        player.GangGas = loginInfo.humanShow.gangGas;
        player.girlGodRide = loginInfo.humanShow.petRide;
        player.girlGodId = loginInfo.humanShow.girlGod;
        player.companionName = loginInfo.humanShow.companionName;
        player.companionOcc = loginInfo.humanShow.companionOcc;
        player.intimacy = loginInfo.humanShow.intimacy;

        // Sets the local player's repelled flag to false; the AnData default is true.
        player.repelled = false;

        // Fashion is shown only when the hide flag is 0; any other value hides it.
        player.isShowFahion = loginInfo.humanShow.hide == 0;

        EquipVO equip;
        FashionVO fashionVO = null;
        // Each nonzero fashion id is looked up for the player's career. A null result leaves that
        // fashion slot empty.
        if (loginInfo.humanShow.coatId != 0)      //时装 衣服
        {
            fashionVO = new FashionVO();
            fashionVO = FashionManager.GetInstance().RetrunFashionVo(loginInfo.humanShow.coatId, player.career);
            if (fashionVO != null)
                player.fashionList.Add(ToolUtil.PART_CLOTH, fashionVO);
        }
        if (loginInfo.humanShow.weaponId != 0)        //时装 左武器
        {
            fashionVO = new FashionVO();
            fashionVO = FashionManager.GetInstance().RetrunFashionVo(loginInfo.humanShow.weaponId, player.career);
            if (fashionVO != null)
                player.fashionList.Add(ToolUtil.PART_WEAPON_1, fashionVO);
        }
        if (loginInfo.humanShow.armId != 0)         //时装 右武器
        {
            fashionVO = new FashionVO();
            fashionVO = FashionManager.GetInstance().RetrunFashionVo(loginInfo.humanShow.armId, player.career);
            if (fashionVO != null)
                player.fashionList.Add(ToolUtil.PART_WEAPON_2, fashionVO);
        }

        // Equipment ids are turned into strings and resolved through getInstanceEquipVo. Each
        // result is tagged with its slot index and stored under the same slot key in equipList.
        if (loginInfo.humanShow.cloth != 0)             //衣服
        {
            equip = new EquipVO();
            equip = equip.getInstanceEquipVo(equip, loginInfo.humanShow.cloth.ToString());
            if (equip != null)
            {
                equip.index = ToolUtil.PART_CLOTH;
                player.equipList.Add(ToolUtil.PART_CLOTH, equip);
            }
        }
        if (loginInfo.humanShow.weaponMain != 0)             //左武器
        {
            equip = new EquipVO();
            equip = equip.getInstanceEquipVo(equip, loginInfo.humanShow.weaponMain.ToString());
            // Only the main weapon gets intensifyLevel set, to 1.
            equip.intensifyLevel = 1;
            equip.index = ToolUtil.PART_WEAPON_1;
            player.equipList.Add(ToolUtil.PART_WEAPON_1, equip);
        }
        if (loginInfo.humanShow.weaponExtend != 0)             //右武器
        {
            equip = new EquipVO();
            equip = equip.getInstanceEquipVo(equip, loginInfo.humanShow.weaponExtend.ToString());
            equip.index = ToolUtil.PART_WEAPON_2;
            player.equipList.Add(ToolUtil.PART_WEAPON_2, equip);
        }
        // The shouhu id fills the cuff slot, which is the slot that hasTongZi checks.
        if (loginInfo.humanShow.shouhu != 0)
        {
            equip = new EquipVO();
            equip = equip.getInstanceEquipVo(equip, loginInfo.humanShow.shouhu.ToString());
            equip.index = ToolUtil.PART_CUFF; 
            player.equipList.Add(ToolUtil.PART_CUFF, equip);
        }
        // Wings are kept as a plain id, not as an EquipVO.
        if (loginInfo.humanShow.wing != 0)
        {
            player.wingId = loginInfo.humanShow.wing;
        }
        if (loginInfo.humanShow.footprint != 0)      
        {
            equip = new EquipVO();
            equip = equip.getInstanceEquipVo(equip, loginInfo.humanShow.footprint.ToString());
            equip.index = ToolUtil.PART_FOOT;
            player.equipList.Add(ToolUtil.PART_FOOT, equip);
        }
        // A positive mount id becomes a MountsData whose cid and srcCid are both the id's text.
        if (loginInfo.humanShow.mount > 0)
        {
            MountsData mountsData = new MountsData();
            mountsData.cid = mountsData.srcCid = loginInfo.humanShow.mount.ToString();
            mountsData.kind = AnKind.MOUNTS;
            player.mountsData = mountsData;
        }

		player.petCid = loginInfo.humanShow.pet;
		// _data must be set before parseRoleAttr, because that method writes through the data
		// property.
		_data = player;
		parseRoleAttr (loginInfo.roleAttr);
		// Level 1 with zero experience marks a new character. The task flow is flagged as newbie
		// and the TaskStart atlas is preloaded, with LoadFinishTaskStart as the callback.
		if (data.lvl == 1 && data.exp == 0) {
			TaskManager.GetInstance().isNewBie = true;
			// Any "?" is removed from the built atlas path before it is queued.
			PreLoadManager.GetInstance().Add(UrlManager.ModuleAtlasPath("TaskStart", "").Replace("?",""), LoadFinishTaskStart);
		}
        _data.ctime = ServerConfig.creatTime;
        // Skills are parsed after the role is stored. Only then are the SDK and statistics told
        // about the finished player.
        SkillDataCenter.parseSkillInfo(loginInfo.skillInfo);
       
        SDKInterface.UpdatePlayerInfo();
        PhpStatistics.SetLogPlayer();
	}

    /// <summary>
    /// Keeps the atlas only when it is named TaskStart; any other atlas is ignored.
    /// </summary>
    void LoadFinishTaskStart(UIAtlas uiatlas)
	{
		if (uiatlas.name == "TaskStart")
			TaskStartWindow.uiatlas = uiatlas;
	}

    /// <summary>
    /// Base and extended stats both come from the same msg.Attr, and combat info comes after them.
    /// The optional OnUseEquip hook and the refreshRoleData notification run last, so listeners see
    /// all new values.
    /// </summary>
    public void parseCombatAttr(msg.CombatAttr attr) {
		parseBaseAttr (attr.attr);
		parseExtendAttr (attr.attr);
		parseCombatInfo (attr.info);  

		if (PackUtil.OnUseEquip != null)
		{
			PackUtil.OnUseEquip();
		}
		
		AppFacade.getInstance().SendNotification ("refreshRoleData");
	}	

    /// <summary>
    /// Stays false until the first parseBaseAttr call ends, so the first fill shows no change text.
    /// </summary>
    private bool isBaseAttr = false;
	public void parseBaseAttr(msg.Attr baseAttr){
		
		// Changes are worked out before the fields are overwritten. For example, stored hit 50 and
		// incoming 65 gives +15. The defence change is stored under the key "defense".
		Hashtable baseData = new Hashtable();
		baseData["defense"] = baseAttr.defense - data.defence;
		baseData["hit"] = baseAttr.hit - data.hit;
		baseData["dodge"] = baseAttr.dodge - data.dodge;
		// attack is cast to uint before the subtraction and the store, so attack_lower only ever
		// holds whole values.
		baseData["attack_lower"] = (uint)baseAttr.attack - data.attack_lower;

		data.attack_lower = (uint)baseAttr.attack;
		data.defence = baseAttr.defense;
		data.hit = baseAttr.hit;
		data.dodge = baseAttr.dodge;
		
		if (isBaseAttr)PlayerInfoUtil.ShowPropertyChangeFloatText(baseData);
		isBaseAttr = true;
	}

    public void parseRoleAttr(msg.CombatRoleAttr roleAttr)
    {
        data.attrFree = roleAttr.attrFree;
        data.power = roleAttr.power;
        data.strength = roleAttr.strength;
        data.agile = roleAttr.agile;
        data.wisdom = roleAttr.wisdom;
		// Red point 2 is on exactly while unspent points remain (attrFree > 0) and off at 0.
		bool enable = data.attrFree > 0;
		RedPointManager.GetInstance().SetState(2, enable);	//角色加点红点提示
    }
    
	/// <summary>
	/// Stays false until the first parseExtendAttr call ends, so the first fill shows no change
	/// text.
	/// </summary>
	private bool isInitExtendAttr = false;
	public void parseExtendAttr(msg.Attr extendAttr){

		// Each entry is the new value minus the old one, taken before the assignments below.
		// forceHurt is not read from the message here.
		Hashtable attrData = new Hashtable();
		attrData["crit"] = extendAttr.crit - data.crit;
		attrData["critHurt"] = extendAttr.critHurt - data.critHurt;
		attrData["attackSpeed"] = extendAttr.attackSpeed - data.attackSpeed;
		attrData["moveSpeed"] = extendAttr.moveSpeed - data.moveSpeed;
		attrData["hurtAvoid"] = extendAttr.hurtAvoid - data.hurtAvoid;
		attrData["hurtAttach"] = extendAttr.hurtAttach - data.hurtAttach;
		attrData["hurtRebound"] = extendAttr.hurtRebound - data.hurtRebound;
		attrData["hpRecover"] = extendAttr.hpRecover - data.hpRecover;
		attrData["hurtPet"] = extendAttr.hurtPet - data.hurtPet;
		attrData["elementAttack"] = extendAttr.elementAttack - data.elementAttack;
		attrData["elementDefense"] = extendAttr.elementDefense - data.elementDefense;
		attrData["immuneDefense"] = extendAttr.immuneDefense - data.immuneDefense;
		attrData["block"] = extendAttr.block - data.block;
		attrData["bleeding"] = extendAttr.bleeding - data.bleeding;
        attrData["vampire"] = extendAttr.vampire - data.vampire;
        attrData["lounder"] = extendAttr.lounder - data.lounder;
        attrData["force"] = extendAttr.force - data.force;

		data.crit = extendAttr.crit;
		data.critHurt = extendAttr.critHurt;
		data.attackSpeed = extendAttr.attackSpeed;
		data.moveSpeed = extendAttr.moveSpeed;
		data.hurtAvoid = extendAttr.hurtAvoid;
		data.hurtAttach = extendAttr.hurtAttach;
		data.hurtRebound = extendAttr.hurtRebound;
		data.hpRecover = extendAttr.hpRecover;
		data.hurtPet = extendAttr.hurtPet;
		data.elementAttack = extendAttr.elementAttack;
		data.elementDefense = extendAttr.elementDefense;
		data.immuneDefense = extendAttr.immuneDefense;
		data.block = extendAttr.block;
		data.bleeding = extendAttr.bleeding;
        data.vampire = extendAttr.vampire;
        data.lounder = extendAttr.lounder;
        data.force = extendAttr.force;
        if (isInitExtendAttr)PlayerInfoUtil.ShowPropertyChangeFloatText(attrData);
		isInitExtendAttr = true;
	}

    /// <summary>
    /// Overwrites the three companion fields and sends updatePlayerCompanion. It shows no change
    /// text.
    /// </summary>
    public void parseCompanionInfo(msg.CompanionInfo companionInfo)
    {
        data.companionName= companionInfo.name;
        data.companionOcc = companionInfo.occ;
        data.intimacy = companionInfo.intimacy;
        AppFacade.getInstance().SendNotification("updatePlayerCompanion");
    }

    /// <summary>
    /// Stays false until the first parseCombatInfo call ends, so the first fill shows no change
    /// text.
    /// </summary>
    private bool isInitCombatInfo = false;
	public void parseCombatInfo(msg.CombatInfo info){
		
		Hashtable combatData = new Hashtable();
		// Incoming values are cast to int before the stored value is subtracted. For example,
		// curHp 900 against a stored hp of 1000 records -100.
		combatData["hp"] = (int)info.curHp - data.hp;
		combatData["mp"] = (int)info.curMp - data.mp;
		combatData["maxHp"] = (int)info.maxHp - data.maxHp;
		combatData["maxMp"] = (int)info.maxMp - data.maxMp;
		combatData["fighting"] = (int)info.fight - data.fighting;

		// curHp and maxHp pass through uint before they are stored in the double fields.
		data.hp = (uint)info.curHp;
		data.mp = info.curMp;
		data.maxHp = (uint)info.maxHp;
		data.maxMp = info.maxMp;
		data.fighting = (int)info.fight;
		
		if (isInitCombatInfo)PlayerInfoUtil.ShowPropertyChangeFloatText(combatData);
		isInitCombatInfo = true;
	}
	
	/// <summary>
	/// -1 means not worked out yet. The first read of baseSkillPixelDis fills it, and the value is
	/// then reused for the life of this instance.
	/// </summary>
	private int _baseSkillPixelDis = -1;

	public int baseSkill
	{
		get
		{			
			// Takes the second and third digits of occCareer's decimal text and subtracts 1. For
			// example, 1021 gives "02", then 1, which is above 0, so ONEOCCBASIC_SKILL is used.
			// "01" gives 0 and BASIC_SKILL. occCareer needs at least three digits, or Substring
			// throws.
			int num = int.Parse(data.occCareer.ToString().Substring(1,2)) -1;			
            if (num > 0)
            {
                return AssemblyCSharp.SkillConst.ONEOCCBASIC_SKILL[this._data.career];
            }
            else
            {
                return AssemblyCSharp.SkillConst.BASIC_SKILL[this._data.career];
            }
		}
	}

    public int baseChangeSkill
	{
		get
		{
            // Looked up by career alone, without the occCareer digit check that baseSkill does.
            return AssemblyCSharp.SkillConst.BASIC_CHANGE_SKILL[this._data.career];
		}
	}
	
	public int baseSkillPixelDis
	{
		get
		{
			if(_baseSkillPixelDis<0){
                // Reads "<baseSkill>.distance" from the player skill config and multiplies it by
                // the cell width. For example, 3 cells of width 40 give 120 pixels.
                _baseSkillPixelDis = JsonUtil.getInt(SkillConfig.getPlayerConfig(), baseSkill + ".distance") * AssemblyCSharp.MapConfig.cellWidth;
			}
			return _baseSkillPixelDis;
		}
	}
    //获取部位的装备
    public EquipVO getEquipPart(int part, bool checkRing = true)
    {
        // With checkRing set, a request for either ring slot gets the weaker ring. If both rings
        // are worn, the lower-scored one is returned, and ring1 on a tie. If either ring is
        // missing it returns null, so one empty ring slot counts as no ring.
        if (checkRing && (part == ToolUtil.PART_RING1 || part == ToolUtil.PART_RING2))
        {
            EquipVO ring1, ring2;
            data.equipList.TryGetValue(ToolUtil.PART_RING1, out ring1);
            data.equipList.TryGetValue(ToolUtil.PART_RING2, out ring2);
            if (ring1 == null || ring2 == null)
                return null;
            if (ring1.score > ring2.score)
                return ring2;
            return ring1;
        }
        else
        {
            // For any other slot, or with checkRing off, it returns the stored item or null.
            if (data.equipList.ContainsKey(part))
                return data.equipList[part];
            return null;
        }
    }

    public EquipVO getEquipPart_Copy(int part, bool checkRing = true)
    {
        // Chooses the same way as getEquipPart, but reads PlayerInfoUtil.equipList instead of the
        // player's own equipList.
        if (checkRing && (part == ToolUtil.PART_RING1 || part == ToolUtil.PART_RING2))
        {
            EquipVO ring1, ring2;
			PlayerInfoUtil.equipList.TryGetValue(ToolUtil.PART_RING1, out ring1);
			PlayerInfoUtil.equipList.TryGetValue(ToolUtil.PART_RING2, out ring2);
            if (ring1 == null || ring2 == null)
                return null;
            if (ring1.score > ring2.score)
                return ring2;
            return ring1;
        }
        else
        {
			if (PlayerInfoUtil.equipList.ContainsKey(part))
				return PlayerInfoUtil.equipList[part];
            return null;
        }
    }

    //是否是可装备的装备
    public bool isGoodEquip(EquipVO vo)
    {
        // A candidate passes only if it matches the player's career and scores strictly higher
        // than what getEquipPart returns for its slot. For rings it is compared with the weaker
        // ring. An equal score does not pass.
        if (vo.career != data.career)
            return false;
        EquipVO equip = getEquipPart(vo.part);
        if (equip == null)//没有装备直接是指导装备
            return true;
        if (equip.score >= vo.score) 
            return false;
        return true;
    }

    //有无某部位的装备
    public bool hasEquipPart(int part)
    {
        // For either ring slot, this is true only when both rings are worn, which matches
        // getEquipPart giving null when one is missing.
        if (part == ToolUtil.PART_RING1 || part == ToolUtil.PART_RING2)
        {
            return data.equipList.ContainsKey(ToolUtil.PART_RING1) && data.equipList.ContainsKey(ToolUtil.PART_RING2);
        }
        else
        {
            return data.equipList.ContainsKey(part);
        }
    }

    public bool isHitBack(double objId)
    {
        // A null hitBackList counts as empty.
        if (data.hitBackList == null)
            return false;
        return data.hitBackList.Contains(objId);
    }

    public bool hasTongZi()
    {
        EquipVO vo = getEquipPart(ToolUtil.PART_CUFF);
        if (vo == null)
            return false;
        // Checks the two characters at index 9 of the cuff item's id for "01". An id shorter than
        // 11 characters makes Substring throw.
        return vo.id.Substring(9, 2) == "01";
    }

    //技能距离
    public Dictionary<int, int> skill_attack_dis = new Dictionary<int, int>();
}
