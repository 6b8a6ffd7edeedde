/*
 * Keeps client-side state for several dungeon modes in one lazily created instance. Server
 * messages are stored through the make* methods and read back through getters. Static settings
 * come from the "GameCopy" mini JSON config, which is loaded on the first getConfig or getLsConfig
 * call and cached in data. Tower floors, pop-up tips, attribute alerts and fail-guide lists are
 * cached in their own fields after their first lookup. Getters that dereference stored server info
 * without a null check need the matching make* call first.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class GameCopyManager
{
	/// <summary>
	/// Backing field for godSoulBossCallFlag; nothing else in this class reads or writes it.
	/// </summary>
	bool _isBossAutoCall = false;

	private static GameCopyManager _instance;
	/// <summary>
	/// Creates the instance on the first call and returns that same instance on every later call.
	/// </summary>
	public static GameCopyManager getInstance()
	{
		if (_instance == null)
		{
			_instance = new GameCopyManager();
		}

		return _instance;
	}
	/// <summary>
	/// Set only by makeFactionCopyInfo. The faction getters below read it without a null check, so
	/// makeFactionCopyInfo must run before any of them.
	/// </summary>
	private FactionCopyInfo _factionCopyInfo;
	public bool isFactionCopyOpen = false;
	public bool isLeaveCopyFromFactionCopy = false;
	public void makeFactionCopyInfo(FactionCopyInfo info)
	{
		_factionCopyInfo = info;
	}
	public int getFactionCopyBossLv()
	{
		return _factionCopyInfo.bossLv;
	}
	public int getFactionCopyConsumeFeed()
	{
		return _factionCopyInfo.consumeShouliang;
	}
	public int getFactionCopyFeed()
	{
		return _factionCopyInfo.shouliang;
	}
	public int getFactionCopyTimes()
	{
		// Remaining attempts are total minus used: totalTimes 3 and times 1 give 2.
		return _factionCopyInfo.totalTimes - _factionCopyInfo.times;
	}
	public int getFactionCopyTotalTimes()
	{
		return _factionCopyInfo.totalTimes;
	}
	public bool isFactionCopyCanOpen()
	{
		// True only when the server's open field is 0; any other value gives false.
		return _factionCopyInfo.open == 0 ? true : false;
	}
	public bool isGameCopyFeedEnough()
	{
		// Equal amounts count as enough: feed 50 against a cost of 50 gives true.
		return _factionCopyInfo.shouliang >= _factionCopyInfo.consumeShouliang ? true : false;
	}
	public bool isFactionCopyTimesEnough()
	{
		// Strictly greater, so 3 used out of 3 gives false.
		return _factionCopyInfo.totalTimes > _factionCopyInfo.times ? true : false;
	}
	public int curStep = 0;
	public bool isCheckAlert = true;
	public List<int> singleBagStateIDs = new List<int>();
	public long feeCountUse { get; set; }
	public int curFayinTowerFloor { get; set; } //当前发引塔层数
	public int lastFayinTowerPass { get; set; }
	public int nextFayinTower;
	public bool isCopyChargeEnter = false;// 进入副本是否进入过充值入口
	public bool isGoToHookPosFirst = true;
	public UIEffect effCopyMallFinger;
	/// <summary>
	/// Floor is 1-based, so floor 3 reads list[2], and 0 means the current floor. Returns null when
	/// that floor's entry has no unLock key. Both the config section and the floor entry are cached
	/// in shared fields.
	/// </summary>
	public List<object> getFayinUnLockData(int floor = 0) //返回发引塔层数对应的解锁道具数组 不传就返回当前层数
	{
		if (floor == 0)
			floor = curFayinTowerFloor;

		if (dictFayinTower == null)
			dictFayinTower = getConfig("fayinTower");
		// Overwrites dictFayinTowerFloorInfo, which getFayinTowerMonsterLevel also writes, so it
		// only ever holds the floor looked up most recently.
		dictFayinTowerFloorInfo = (dictFayinTower["list"] as List<object>)[floor - 1] as Dictionary<string, object>;
		if (dictFayinTowerFloorInfo.ContainsKey("unLock"))
		{
			return dictFayinTowerFloorInfo["unLock"] as List<object>;
		}
		return null;
	}

	private int getMaxFayinTowerFloor()
	{
		if (dictFayinTower == null)
			dictFayinTower = getConfig("fayinTower");
		// The highest floor is the number of entries in the config list.
		return (dictFayinTower["list"] as List<object>).Count;
	}

	/// <summary>
	/// Uses the same 1-based lookup as getFayinUnLockData. bossLv is parsed from its string form,
	/// so a number or a numeric string in the JSON both work. Gives 0 when the key is absent.
	/// </summary>
	public int getFayinTowerMonsterLevel(int floor) //当前副本怪物等级
	{
		if (floor == 0)
			floor = curFayinTowerFloor;
		if (dictFayinTower == null)
			dictFayinTower = getConfig("fayinTower");
		dictFayinTowerFloorInfo = (dictFayinTower["list"] as List<object>)[floor - 1] as Dictionary<string, object>;
		if (dictFayinTowerFloorInfo.ContainsKey("bossLv"))
		{
			return int.Parse(dictFayinTowerFloorInfo["bossLv"].ToString());
		}
		return 0;
	}

	public bool isMaxFayinTowerFlor(int floor)
	{
		// True only on the last configured floor, and only once lastFayinTowerPass is non-zero.
		return floor == getMaxFayinTowerFloor() && lastFayinTowerPass != 0;
	}


	public bool isFayinTowerUnlock(int floor = 0)
	{
		if (floor == 0)
			floor = curFayinTowerFloor;
		// A floor counts as unlocked when its unLock list exists and has at least one entry.
		return getFayinUnLockData(floor) != null && getFayinUnLockData(floor).Count > 0;
	}
	Dictionary<string, object> dictFayinTower;
	Dictionary<string, object> dictFayinTowerFloorInfo;

	/// <summary>
	/// Scratch field that many config getters reassign; it holds only the result of the latest
	/// call.
	/// </summary>
	private Dictionary<string, object> dict;


	private SingleTreasureList _singleTreasureBossInfo;

	public void makeSingleTreasureBoss(SingleTreasureList info)
	{
		_singleTreasureBossInfo = info;
	}

	/// <summary>
	/// Falls back to localized text 310417 when there is no boss info, when index is at or past the
	/// end of bossList, or when the stored name is empty.
	/// </summary>
	public string getSingleFirstKiller(int index)
	{
		if (_singleTreasureBossInfo != null && index < _singleTreasureBossInfo.bossList.Count && string.IsNullOrEmpty(_singleTreasureBossInfo.bossList[index].name) == false)
		{
			return _singleTreasureBossInfo.bossList[index].name;
		}
		return LanUtil.getValue(310417);
	}

	public bool isSingleFirstKillMine(int index)
	{
		return getSingleFirstKillerID(index) == PlayerData.getInstance().data.roleId;
	}

	/// <summary>
	/// Applies the same conditions as getSingleFirstKiller, so a boss with no recorded killer gives
	/// 0.
	/// </summary>
	public long getSingleFirstKillerID(int index)
	{
		if (_singleTreasureBossInfo != null && index < _singleTreasureBossInfo.bossList.Count && string.IsNullOrEmpty(_singleTreasureBossInfo.bossList[index].name) == false)
		{
			return (long)_singleTreasureBossInfo.bossList[index].objId;
		}
		return 0;
	}

	public bool isSinglePass(int index)
	{
		if (_singleTreasureBossInfo != null && index < _singleTreasureBossInfo.bossList.Count)
		{
			return _singleTreasureBossInfo.bossList[index].pass == 1 ? true : false;
		}
		return false;
	}

	/// <summary>
	/// Returns the first boss whose pass is 0. Passes [1,1,0,0] give 2. If every boss is passed, it
	/// returns the last index: [1,1,1] gives 2. With no info it returns 0.
	/// </summary>
	public int getCurSingleIndex()
	{
		if (_singleTreasureBossInfo != null && _singleTreasureBossInfo.bossList != null)
		{
			for (int i = 0; i < _singleTreasureBossInfo.bossList.Count; i++)
			{
				if (_singleTreasureBossInfo.bossList[i].pass == 0)
				{
					return i;
				}
			}
		}

		return _singleTreasureBossInfo != null?_singleTreasureBossInfo.bossList.Count-1:0 ;
	}

	public bool isSingleAllPass()
	{
		if (_singleTreasureBossInfo != null)
		{
			// Only the last boss in bossList is checked.
			return _singleTreasureBossInfo.bossList[_singleTreasureBossInfo.bossList.Count - 1].pass == 1 ? true : false;
		}
		return false;
	}

	public bool isSingleDouble()
	{
		if (_singleTreasureBossInfo != null)
		{
			// tm is multiplied by 1000 before it is compared with the tick. Double reward stays
			// active while that product is at or after now.
			return _singleTreasureBossInfo.tm * 1000 - TimeUtil.getNowTick() >= 0 ? true : false;
		}
		return false;
	}

	public double getSingleDoubleTime()
	{
		if (_singleTreasureBossInfo != null)
		{
			// The end time on the same scale as TimeUtil.getNowTick, or 0 when no info is stored.
			return _singleTreasureBossInfo.tm * 1000;
		}
		return 0;
	}

	#region 诛仙台
	private GuardPanelInfo _godSoulFightInfo;
	private List<GuardBuildPos> _listGodSoulBuildPos;
	Dictionary<string, object> data;
	public int curInfoMapID;
	public int godSoulCallType;
	public bool godSoulHookByBuild;
	/// <summary>
	/// Must be allocated by the caller before updateTotalDrops runs, with one slot per quality
	/// index plus slot 0.
	/// </summary>
	public List<int> godSoulDropsTotal;
	public int totalSoulDrops = 0;
	public long soulDropIndex = 0;
	public Vector2 curBuildPoint = Vector2.zero;

	public void makeGodSoulFightInfo(GuardPanelInfo info)
	{
		_godSoulFightInfo = info;
	}

	public void makeGodSoulBuildList(List<GuardBuildPos> info)
	{
		_listGodSoulBuildPos = info;
	}

	/// <summary>
	/// Records a built position, creating the list on first use.
	/// </summary>
	public void addGodSoulBuildList(int x, int y)
	{
		if (_listGodSoulBuildPos == null)
		{
			_listGodSoulBuildPos = new List<GuardBuildPos>();
		}
		_listGodSoulBuildPos.Add(new GuardBuildPos { posX = x, posY = y });
	}

	/// <summary>
	/// Picks the nearest unbuilt configured guard position within a distance of 300 from the
	/// player. Returns the zero vector when no guard is left or no position qualifies. Config
	/// positions are converted to pixel points through MapUtil.
	/// </summary>
	public UnityEngine.Vector2 findNearBuildPos()
	{
		UnityEngine.Vector2 dis = UnityEngine.Vector2.zero;
		if (getGodSoulGuardLeft() > 0)
		{
			List<object> list = getGodSoulGuardPos();
			UnityEngine.Vector2 pos = new UnityEngine.Vector2();
			float min = float.MaxValue;
			float temp = 0;
			for (int i = 0; i < list.Count; i++)
			{
				if (isGodSoulPosBuilded(list[i] as List<object>) == false)
				{
					// Each guardPos entry is a list whose element 0 is x and element 1 is y.
					pos = new UnityEngine.Vector2(MapUtil.getPixelPointX(int.Parse((list[i] as List<object>)[0].ToString())), MapUtil.getPixelPointY(int.Parse((list[i] as List<object>)[1].ToString())));
					temp = UnityEngine.Vector2.Distance(RolePlayer.getInstance().currentPoint, pos);
					if (UnityEngine.Vector2.Distance(RolePlayer.getInstance().currentPoint, pos) < 300 && temp < min)
					{
						min = temp;
						dis = pos;
					}
				}
			}
		}
		return dis;
	}

	UnityEngine.Vector2 curToBuildPos = UnityEngine.Vector2.zero;
	/// <summary>
	/// Works like findNearBuildPos but without the 300 limit. It also skips the position stored in
	/// curToBuildPos, so calls in a row move to a different unbuilt target.
	/// </summary>
	public UnityEngine.Vector2 findGodSoulBuildPos()
	{
		UnityEngine.Vector2 dis = UnityEngine.Vector2.zero;
		if (getGodSoulGuardLeft() > 0)
		{
			List<object> list = getGodSoulGuardPos();
			float min = float.MaxValue;
			float temp = 0.0F;
			UnityEngine.Vector2 pos = new UnityEngine.Vector2();
			UnityEngine.Vector2 curToBuild = new UnityEngine.Vector2();
			for (int i = 0; i < list.Count; i++)
			{
				if (isGodSoulPosBuilded(list[i] as List<object>) == false && !(int.Parse((list[i] as List<object>)[0].ToString()) == (int)curToBuildPos.x && int.Parse((list[i] as List<object>)[1].ToString()) == (int)curToBuildPos.y))
				{
					pos = new UnityEngine.Vector2(MapUtil.getPixelPointX(int.Parse((list[i] as List<object>)[0].ToString())), MapUtil.getPixelPointY(int.Parse((list[i] as List<object>)[1].ToString())));
					temp = UnityEngine.Vector2.Distance(RolePlayer.getInstance().currentPoint, pos);
					if (temp < min)
					{
						curToBuild = new UnityEngine.Vector2(int.Parse((list[i] as List<object>)[0].ToString()), int.Parse((list[i] as List<object>)[1].ToString()));
						min = temp;
						dis = pos;
					}
				}
			}

		}
		// Stores the chosen point divided by 30, and the next call compares that with the config's
		// integer x and y. When nothing was found this becomes (0,0).
		curToBuildPos = new UnityEngine.Vector2(dis.x / 30, dis.y / 30);
		return dis;
	}




	/// <summary>
	/// Linear scan that compares the parsed config x and y against each recorded build position.
	/// </summary>
	bool isGodSoulPosBuilded(List<object> pos)
	{
		if (_listGodSoulBuildPos != null)
		{
			for (int i = 0; i < _listGodSoulBuildPos.Count; i++)
			{
				if (int.Parse(pos[0].ToString()) == _listGodSoulBuildPos[i].posX && int.Parse(pos[1].ToString()) == _listGodSoulBuildPos[i].posY)
				{
					return true;
				}
			}
			return false;
		}
		return false;
	}

	public int getGodSoulFightStep()
	{
		return _godSoulFightInfo != null ? _godSoulFightInfo.step : 0;
	}

	public int getGodSoulFightMonsterNum()
	{
		return _godSoulFightInfo != null ? _godSoulFightInfo.restMonster : 0;
	}

	public string getGodSoulFightExp()
	{
		return _godSoulFightInfo != null ? NumberUtil.FormatCount(_godSoulFightInfo.exp) : "0";
	}

	public int getGodSoulGuardLeft()
	{
		return _godSoulFightInfo != null ? _godSoulFightInfo.restGuard : 0;
	}

	public bool isGodSoulBossCalled()
	{
		return _godSoulFightInfo != null && _godSoulFightInfo.bossFlag == 1;
	}

	public bool godSoulBossCallFlag
	{
		get
		{
			return _isBossAutoCall;
		}
		set
		{
			_isBossAutoCall = value;
		}
	}

	public bool isGodSoulIsAuto()
	{
		return _godSoulFightInfo != null && _godSoulFightInfo.bossAuto == 1;
	}

	/// <summary>
	/// Reads sweepPerPrice from config section "3025000".
	/// </summary>
	public int getGodSoulSweepPrice()
	{
		dict = getConfig("3025000");
		return JsonUtil.getInt(dict, "sweepPerPrice");
	}

	public List<object> getGodSoulGuardPos()
	{
		dict = getConfig("3025000");
		return dict["guardPos"] as List<object>;
	}

	/// <summary>
	/// Each item's count is added to godSoulDropsTotal. Item 3990040000012 goes to slot 0. Every
	/// other item goes to the slot indexed by the quality of the god soul built from its id, so an
	/// item of quality 3 with count 2 adds 2 to slot 3.
	/// </summary>
	public void updateTotalDrops(List<Items> ls)
	{
		for (int i = 0; i < ls.Count; i++)
		{
			if (ls[i].itemId == 3990040000012)
				godSoulDropsTotal[0] += ls[i].count;
			else
				godSoulDropsTotal[(int)GodSoulUtil.CreateGodSoul((int)ls[i].itemId).quality] += ls[i].count;
		}
	}

	#endregion

	#region JSON数据

	/// <summary>
	/// The config is fetched only once. A key that is missing throws KeyNotFoundException from the
	/// Dictionary indexer, and a value that is not a dictionary comes back as null.
	/// </summary>
	public Dictionary<string, object> getConfig(string key)
	{
		if (data == null)
		{
			data = ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>;
		}

		return data[key] as Dictionary<string, object>;
	}

	/// <summary>
	/// Same loading as getConfig, but for top-level entries that are lists.
	/// </summary>
	public List<object> getLsConfig(string key)
	{
		if (data == null)
		{
			data = ConfigManager.getInstance().getMiniJson("GameCopy") as Dictionary<string, object>;
		}

		return data[key] as List<object>;
	}

	public int getFactionCopySceneEntry()
	{
		dict = getConfig("factionCopy");
		return JsonUtil.getInt(dict, "entryID");
	}

	public int getFactionCopySceneID()
	{
		dict = getConfig("factionCopy");
		return JsonUtil.getInt(dict, "mapID");
	}

	#endregion

	/// <summary>
	/// The key picks the config section whose reliveGold is read.
	/// </summary>
	public int getReliveGold(string key)
	{
		dict = getConfig(key);

		return JsonUtil.getInt(dict, "reliveGold");
	}

	public List<object> getChargeStrong()
	{
		return getConfig("chargeStrong")["items"] as List<object>;
	}

	public string getChargeStrongTip()
	{
		return getConfig("chargeStrong")["tip"].ToString();
	}

	public bool isGameCopyImproveOpen = false;

	#region 燕丘峡谷引导
	List<object> lsFailGuide;
	public int curKillMonsterNum = 0;//当前地图击杀怪物的数量
	/// <summary>
	/// Map id is the scene id divided by 1000, so 1001002 gives 1001. One notification is sent for
	/// every list entry that matches, so duplicate entries send it again.
	/// </summary>
	public void checkFailGuide()
	{
		if (lsFailGuide == null)
		{
			lsFailGuide = getLsConfig("failGuide");
		}
		int curMapID = MapConfig.currSceneId/1000;
		for (int i = 0; i < lsFailGuide.Count; i++)
		{
            if (curMapID == int.Parse(lsFailGuide[i].ToString()))
			{
                AppFacade.getInstance().SendNotification("StrongBubbleState", true);
			}
		}
	}
	#endregion

	#region PopUpTip
	private Dictionary<string, object> dictPopUpTip;
	/// <summary>
	/// The popUpTip section is keyed by map id as a string; gives null when that map has no entry.
	/// isContainPopUpKey and getShowParmByIndex dereference the result directly, so callers need
	/// isShowPopUpTip to be true first.
	/// </summary>
	private Dictionary<string, object> getPopUpTip(int map)
	{
		if (dictPopUpTip == null)
		{
			dictPopUpTip = getConfig("popUpTip");
		}
		return dictPopUpTip.ContainsKey(map.ToString()) ? dictPopUpTip[map.ToString()] as Dictionary<string, object> : null;
	}
	public bool isShowPopUpTip(int mapID)
	{
		return getPopUpTip(mapID) != null;
	}
	public bool isContainPopUpKey(int mapID, string key)
	{
		return getPopUpTip(mapID).ContainsKey(key);
	}

	public object getShowParmByIndex(int index, int mapID, string key)
	{
		return (getPopUpTip(mapID)[key] as List<object>)[index];
	}
	#endregion

	#region 推荐属性
	//attrImprove 配置里的键
	public const string ATTR_UP_RECOMMAND = "up_recommand", ATTR_BAG_ITEMID = "bag_item_id", ATTR_ADD_POWER = "add_power";
	public const string ATTR_WEAPON = "weapon", ATTR_WEAPON_POS = "weapon_pos", ATTR_WEAPON_SCALE = "weapon_scale", ATTR_WEAPON_ROT = "weapon_rot";
	private Dictionary<string, object> dictAttrAlert;
	public int curAlertMapID = 0;
	/// <summary>
	/// The attrImprove section is keyed by map id as a string; gives null when that map has no
	/// entry.
	/// </summary>
	public Dictionary<string, object> getAlertByMapid(int map)
	{
		if (dictAttrAlert == null)
		{
			dictAttrAlert = getConfig("attrImprove");
		}
		return dictAttrAlert.ContainsKey(map.ToString()) ? dictAttrAlert[map.ToString()] as Dictionary<string, object> : null;
	}

	public int getImproveGoldByID(int map)
	{
		Dictionary<string, object> data = getAlertByMapid(map);

		if (data != null)
		{
			return JsonUtil.getInt(data, "gold");
		}
		// 10 is used when the map has no attrImprove entry.
		return 10;
	}

	/// <summary>
	/// Reports true when isCheckAlert is set and any one of the four stats is below its threshold.
	/// For example, fighting 900 against power 1000 is enough even if the other three are met.
	/// </summary>
	public bool checkShowUpAlret(int mapID)
	{
		Dictionary<string, object> data = getAlertByMapid(mapID);
		if (isCheckAlert && data != null)
		{
			if (PlayerData.getInstance().data.fighting < int.Parse(data["power"].ToString()) || PlayerData.getInstance().data.level < int.Parse(data["level"].ToString())
				|| PlayerData.getInstance().data.averageAttack < int.Parse(data["attack"].ToString()) || PlayerData.getInstance().data.defence < int.Parse(data["defense"].ToString()))
			{
				return true;
			}
		}
		return false;
	}

	private List<object> getAttrUpRecommand(string key)
	{
		// The per-career list is 1-based: career 1 reads index 0. It depends on curAlertMapID
		// having an entry.
		return (getAlertByMapid(curAlertMapID)[key] as List<object>)[PlayerData.getInstance().data.career - 1] as List<object>;
	}

	//按当前是否穿戴排序
	public List<object> getSortAttrUpRecommand(string key)
	{
		List<object> temp = getAttrUpRecommand(key);
		// List.Sort works in place on the list taken from the cached config, so the new order
		// stays in the config data.
		temp.Sort(sortAttrUpRecommandList);
		return temp;
	}

	/// <summary>
	/// Puts equipped ids after unequipped ones: a equipped and b not gives 1, which places a after
	/// b. Pairs in the same state compare equal.
	/// </summary>
	private int sortAttrUpRecommandList(object a, object b)
	{
		if (PlayerInfoUtil.IsUseEquipById(a.ToString()) && !PlayerInfoUtil.IsUseEquipById(b.ToString()))
		{
			return 1;
		}
		else if (PlayerInfoUtil.IsUseEquipById(b.ToString()) && !PlayerInfoUtil.IsUseEquipById(a.ToString()))
		{
			return -1;
		}
		return 0;
	}

	public bool isAttrContainKey(string key)
	{
		return getAlertByMapid(curAlertMapID).ContainsKey(key);
	}

	public object getAttrByKey(string key)
	{
		return getAlertByMapid(curAlertMapID)[key];
	}

	/// <summary>
	/// Indexes 1 to 3 choose their own language id; 0 and any other value fall back to 201005.
	/// </summary>
	public string getAttrByIndex(int index)
	{
		int langID = 201005;
		if (index == 1)
		{
			langID = 201008;
		}
		else if (index == 2)
		{
			langID = 261025;
		}
		else if (index == 3)
		{
			langID = 261026;
		}

		return LanUtil.getValue(langID);
	}

	/// <summary>
	/// Index order matches checkShowUpAlret: 0 power, 1 level, 2 attack, 3 defence. A stat below
	/// val gets the first tag. Any other index gets the second tag.
	/// </summary>
	public string getAttrColorByIndexAndvalue(int index, int val)
	{
		bool color = false;

		if (index == 0)
		{
			color = PlayerData.getInstance().data.fighting < val;
		}
		else if (index == 1)
		{
			color = PlayerData.getInstance().data.level < val;
		}
		else if (index == 2)
		{
			color = PlayerData.getInstance().data.averageAttack < val;
		}
		else if (index == 3)
		{
			color = PlayerData.getInstance().data.defence < val;
		}

		return color ? "[b41e3c]" : "[3c646e]";
	}

	/// <summary>
	/// Same index mapping as getAttrColorByIndexAndvalue, and any other index gives 0. Needs
	/// curAlertMapID to have an entry.
	/// </summary>
	public int getAttrValue(int index)
	{
		Dictionary<string, object> dict = getAlertByMapid(curAlertMapID);
		int value = 0;

		if (index == 0)
		{
			value = int.Parse(dict["power"].ToString());
		}
		else if (index == 1)
		{
			value = int.Parse(dict["level"].ToString());
		}
		else if (index == 2)
		{
			value = int.Parse(dict["attack"].ToString());
		}
		else if (index == 3)
		{
			value = int.Parse(dict["defense"].ToString());
		}

		return value;
	}
	#endregion

	#region 单人PK
	public PkCopyInfo pkCopyInfo;
	public List<PkRecord> lsPKRecord;

	public List<PkChallenge> lsPKChanllenge;

	/// <summary>
	/// Returns a new list in reverse order and leaves lsPKChanllenge unchanged. Gives an empty list
	/// when it is null.
	/// </summary>
	public List<PkChallenge> getPkChallenge()
	{
		List<PkChallenge> temp = new List<PkChallenge>();
		if (lsPKChanllenge != null)
		{
			for (int i = lsPKChanllenge.Count - 1; i >= 0; i--)
			{
				temp.Add(lsPKChanllenge[i]);
			}
		}
		return temp;
	}

	public string getPKRecord()
	{
		string str = "";
		for (int i = 0; i < lsPKRecord.Count; i++)
		{
			// Elapsed seconds are the current tick over 1000 minus tm. The result is bucketed with
			// integer division, so 7300 seconds becomes 2 hours.
			int time = UnityEngine.Mathf.RoundToInt((float)(TimeUtil.getNowTick() / 1000 - lsPKRecord[i].tm));
			string strTime = "";
			if (time >= 24 * 3600)
			{
				strTime = (time / (24 * 3600)) + LanUtil.getValue(103003);
			}
			else if (time >= 3600)
			{
				strTime = (time / 3600) + LanUtil.getValue(103048);
			}
			else if (time >= 60)
			{
				strTime = (time / 60) + LanUtil.getValue(103001);
			}
			else
			{
				strTime = time + LanUtil.getValue(103002);
			}

			if (lsPKRecord[i].active == 0)//被挑战
			{
				if (lsPKRecord[i].result == 0)
				{
					// Counts as a rank gain when the rank number fell, or when the player went
					// from 0 to a positive rank.
					if (lsPKRecord[i].oldRank > lsPKRecord[i].rank || (lsPKRecord[i].oldRank==0 && lsPKRecord[i].rank>0))
					{
						str += string.Format(LanUtil.getValue(181153), lsPKRecord[i].name, strTime, lsPKRecord[i].rank);
					}
					else
					{
						str += string.Format(LanUtil.getValue(181154), lsPKRecord[i].name, strTime);
					}
				}
				else
				{
					// Rank going from positive to 0 has its own text, which is checked before the
					// rank-number comparison.
					if (lsPKRecord[i].oldRank > 0 && lsPKRecord[i].rank == 0)
					{
						str += string.Format(LanUtil.getValue(181159), strTime, lsPKRecord[i].name);
					}
					else if (lsPKRecord[i].oldRank < lsPKRecord[i].rank)
					{
						str += string.Format(LanUtil.getValue(181155), lsPKRecord[i].name, strTime, lsPKRecord[i].rank);
					}
					else
					{
						str += string.Format(LanUtil.getValue(181156), lsPKRecord[i].name, strTime);
					}
				}
			}
			else//主动挑战
			{
				if (lsPKRecord[i].result == 0)
				{
					if (lsPKRecord[i].oldRank > lsPKRecord[i].rank || (lsPKRecord[i].oldRank == 0 && lsPKRecord[i].rank > 0))
					{
						str += string.Format(LanUtil.getValue(181149), strTime, lsPKRecord[i].name, lsPKRecord[i].rank);
					}
					else
					{
						str += string.Format(LanUtil.getValue(181150), strTime, lsPKRecord[i].name);
					}
				}
				else
				{
					if (lsPKRecord[i].oldRank < lsPKRecord[i].rank)
					{
						str += string.Format(LanUtil.getValue(181151), strTime, lsPKRecord[i].name, lsPKRecord[i].rank);
					}
					else
					{
						str += string.Format(LanUtil.getValue(181152), strTime, lsPKRecord[i].name);
					}
				}
			}

			// Entries are joined with newlines, and the last one gets none.
			if (i < lsPKRecord.Count - 1)
			{
				str += "\n";
			}
		}
		return str;
	}

	public int getPKRefreshGold()
	{
		return JsonUtil.getInt(getConfig("3026000"), "refreshGold");
	}

	public List<object> getPKCantEnter()
	{
		return JsonUtil.getMiniObject(getConfig("3026000"), "cantEnter") as List<object>;
	}

	public List<object> getPKReward()
	{
		return JsonUtil.getMiniObject(getConfig("3026000"), "reward") as List<object>;
	}

	public int oldRank = 0;
	/// <summary>
	/// Returns the grade of the first reward entry, in list order, whose rank threshold is at or
	/// above rank. Thresholds [10,50] and rank 30 give the second grade. A rank of 0 or below, or
	/// one past every threshold, gives -1.
	/// </summary>
	public int getCurPKRewardStage(int rank)
	{
		List<object> temp = getPKReward();
		for (int i = 0; i < temp.Count; i++)
		{
			if (rank > 0 && rank <= JsonUtil.getInt(temp[i], "rank"))
			{
				return JsonUtil.getInt(temp[i], "grade");
			}
		}
		return -1;
	}

	public object getValueByIndexAndKey(int index, string key)
	{
		return JsonUtil.getMiniObject(getPKReward()[index], key);
	}

	List<object> lsStageID;
	/// <summary>
	/// Grades are built once and cached, so later config changes do not show here.
	/// </summary>
	public List<object> getStageIDList()
	{
		if (lsStageID == null)
		{
			lsStageID = new List<object>();
			List<object> temp = getPKReward();
			for (int i = 0; i < temp.Count; i++)
			{
				lsStageID.Add(JsonUtil.getInt(temp[i], "grade"));
			}
		}
		return lsStageID;
	}


	/// <summary>
	/// Claimable when rankAwardState is 1 or when any gradeAward entry is 2. Requires pkCopyInfo to
	/// be set.
	/// </summary>
	public bool isPKRewardCanGet()
	{
		if (pkCopyInfo.rankAwardState == 1)
		{
			return true;
		}
		else
		{
			for (int i = 0; i < pkCopyInfo.gradeAward.Count; i++)
			{
				if (pkCopyInfo.gradeAward[i] == 2)
				{
					return true;
				}
			}
		}
		return false;
	}

	#region 单人PK战斗结果
	/// <summary>
	/// A single instance is reused, and its result and target are filled by separate calls.
	/// </summary>
	private CommonPKOverVO _commonPKOverInfo = new CommonPKOverVO();

	public void makeCommonPKOverResult(CopyWinResult vo)
	{
		_commonPKOverInfo.result = vo;
	}

	public void makeBaseTargetInfo(BaseInfo vo)
	{
		_commonPKOverInfo.baseTargetInfo = vo;
	}

	public string getBasePKTargetName()
	{
		return _commonPKOverInfo.baseTargetInfo.name;
	}

	public int getBasePKTargetOCC()
	{
		return _commonPKOverInfo.baseTargetInfo.occ;
	}
	public bool isCommonPKWin()
	{
		// A result of 0 counts as a win.
		return _commonPKOverInfo.result.result == 0;
	}

	public List<SingleItem> getCommonPKOverResultItemList()
	{
		return _commonPKOverInfo.result.itemList;
	}

	public int getCommonPKOverResultScore()
	{
		return _commonPKOverInfo.result.score;
	}
	#endregion

	public void recordRank()
	{
		// Copies the current rank from pkCopyInfo into oldRank.
		oldRank = pkCopyInfo.rank;
	}

	public int pkXiaoYingLingType = 0;//小樱龙类型 0-PK场景 1-神域祭坛 
	public void showXiaoYinLong()
	{
		// Reads equipment part 12. The id check takes the character at index 10, so the id needs
		// at least 11 characters. The buyId is read from config the first time it is needed and
		// then cached in strXiaoYingLong.
		EquipVO weapon = PlayerData.getInstance().getEquipPart(12, true);
		if (weapon == null||(weapon!=null && weapon.id.Substring(10,1)!="2"))//未装备幽冥武器或者武器Id 10位不是 2
		{
			//type 2
			if (String.IsNullOrEmpty(strXiaoYingLong))
			{
				strXiaoYingLong = JsonUtil.getString(getConfig("xiaoYingLong"), "buyId");
			}
			if (PackProxy.GetFlagIsShow(FlagType.xiaoYingLong))
			{
				SpeciaEquipQiPao.getInstance().SetUIData(2, strXiaoYingLong);
			}
		}
	}

	#region 喜结连理
	public double couplesExp = 0;//当前经验
	public double couplesMaxExp = 0;//满级经验
	private string strXiaoYingLong;
	#endregion
	#endregion
}
