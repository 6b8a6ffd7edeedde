/*
 * Holds client state and static configuration lookups for treasure-hunt bosses, reached through a
 * lazily created singleton. Boss entries come from the "ObtainTreasure" mini-JSON config, which is
 * searched in its "field", "demonHome", "Forbidden", "lingshou" and "Spanlingshou" sections. The
 * Goto* methods store the chosen boss entry in selectInfo and then route the player. Confirmation
 * dialogs later call enterScene, navigateContinue or openVipUI, which read that stored entry.
 * Server pushes feed the remaining-times counters, the DaoBao map record and the boss damage
 * ranking, which getters expose to the UI with zero or empty defaults when no data has arrived.
 */
using UnityEngine;
using System.Collections;
using msg;
using Hashtable = System.Collections.Generic.Dictionary<string, object>;
using System;
using System.Linq;
using System.Collections.Generic;
using AssemblyCSharp;

public class ObtainTreasureManager
{
	private static ObtainTreasureManager _instance;
	/// <summary>
	/// Starts at 3 until setObtainCrystalTimes overwrites it.
	/// </summary>
	public int bigCrystalTimes = 3;
	int OTbossTimes;
	public int lingshouBossTimes;
	int forbiddenTimes;
	public int openSubSelectIndex = 0;
	int enterSceneID;
	int ForbiddenEvil;
	private Hashtable selectInfo;
	/// <summary>
	/// A two-slot format string, filled with two values by its callers.
	/// </summary>
	public string strForbideen = "{0}/{1}";
	public double curDaoBaoExp;
	private TreasureMap _daobaoMapInfo;
	public  System.Object config;
	/// <summary>
	/// Set when the target scene has a different entry id than the current scene. ChargeScene later
	/// clears it and sends the pending branch change for sceneid.
	/// </summary>
	private bool isClickYeWai = false;
	private BossRankInfo bossHurtInfo;
	public int curMainHurtBossID;
	public int curSelectBossID;
	public bool isMainHurtRequest;
	public long curPickID;
	private string sceneid;
	
	/// <summary>
	/// bossConfig and hurtRankInfo are loaded together by initConfig on first use and then reused.
	/// </summary>
	private Hashtable bossConfig;
	private List<System.Object> hurtRankInfo;
	
	public ObtainTreasureManager ()
	{
		// This raw config copy is kept as-is; the lookups below read their own references through
		// initConfig, getBossConfig or getNpcPickTime.
		config = ConfigManager.getInstance ().getMiniJson ("ObtainTreasure");
	}

	/// <summary>
	/// Creates the shared instance on the first call; every later call returns that same object.
	/// </summary>
	public static ObtainTreasureManager getinstance ()
	{
		if (_instance == null) {
			_instance = new ObtainTreasureManager ();
		}
		return _instance;
	}
	/// <summary>
	/// Builds the quick-tip data for a focused boss, including its config entry, display name and
	/// head icon path.
	/// </summary>
	public ObtainTreasureData getQuilkTipsData(msg.FocusBoss fb)
	{
		ObtainTreasureData data = new ObtainTreasureData();
		// The boss type is shifted down by one to match getBossConfig's cases: type 1 searches
		// "field", type 2 "demonHome", and so on. fb.occ is used as the boss id.
		data.data = getinstance().getBossConfig(fb.type-1, fb.occ);
		data.type = fb.type;
		data.name = JsonUtil.getString(data.data, "name");
		Hashtable robotConf = RobotConfig.getInstance().GetRobotConfig();
		// The same occ value also keys the robot config, whose "jid" field names the head icon
		// file.
		string bossHeadPath = JsonUtil.getString(robotConf, fb.occ+".jid");
		data.bossImg = UrlManager.GetImagesPath(@"icon/headIcon/"+bossHeadPath+".png");
		return data;
	}

	/// <summary>
	/// A floating notice appears only when the count drops from exactly 1 to 0. Any other change is
	/// stored silently.
	/// </summary>
	public void setObtainTreasureTimes (int times)
	{
		if (OTbossTimes == 1 && times == 0) {
				FloatTextControl.addCenterSingle (LanUtil.getValue (115096));
		}
		OTbossTimes=times;
	}

	public void setObtainCrystalTimes(int times){
		bigCrystalTimes = times;
	}

	public void setObtainLingShouTimes (int times)
	{
		// Uses the same 1-to-0 notice rule as setObtainTreasureTimes.
		if (lingshouBossTimes == 1 && times == 0) {
				FloatTextControl.addCenterSingle (LanUtil.getValue (115096));
		}
		lingshouBossTimes = times;
	}

	public int getObtainTreasureTimes ()
	{
		return OTbossTimes;
	}

	public void setOTForbiddenTimes (int times)
	{
		forbiddenTimes = times;
	}

	public int getOTForbiddenTimes ()
	{
		return forbiddenTimes;
	}

	public void setForbiddenEvil (int evil)
	{
		ForbiddenEvil = evil;
	}

	public int getForbiddenEvil ()
	{
		return ForbiddenEvil;
	}

	/// <summary>
	/// Loads the config lazily, so every hurt-rank and boss-lookup method calls this first. The
	/// config must contain a "hurtRank" list.
	/// </summary>
	private void initConfig ()
	{
		if (bossConfig == null) {
			bossConfig = ConfigManager.getInstance ().getMiniJson ("ObtainTreasure") as Hashtable;
			hurtRankInfo = bossConfig ["hurtRank"] as List<System.Object>;
		}
	}
	
	/// <summary>
	/// Takes the "rank" of the last hurtRank entry, so the entries are expected in ascending rank
	/// order.
	/// </summary>
	public int getMaxHurtRank ()
	{
		initConfig ();
		return int.Parse ((hurtRankInfo [hurtRankInfo.Count - 1] as Hashtable) ["rank"].ToString ());
	}

	/// <summary>
	/// Returns the flag of the first tier whose rank threshold is at or above the given rank. With
	/// thresholds 1, 3 and 10, rank 2 falls into the second tier.
	/// </summary>
	public int getBossHurtRankFlag (int rank)
	{
		initConfig ();
		for (int i = 0; i < hurtRankInfo.Count; i++) {
			Hashtable info = hurtRankInfo [i] as Hashtable;
			if (rank <= int.Parse (info ["rank"].ToString ())) {
				return int.Parse (info ["flag"].ToString ());
			}
		}
		// A rank beyond every threshold falls back to flag 1.
		return 1; 
	}
	
	/// <summary>
	/// Uses the same tier search as getBossHurtRankFlag, but returns the tier's reward list, or
	/// null past the last tier.
	/// </summary>
	public List<System.Object> getBossHurtRankRewards (int rank)
	{
		initConfig ();
		for (int i = 0; i < hurtRankInfo.Count; i++) {
			Hashtable info = hurtRankInfo [i] as Hashtable;
			if (rank <= int.Parse (info ["rank"].ToString ())) {
				return info ["rewards"] as List<System.Object>;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Searches the "0" list under "field" first, then demonHome, Forbidden, lingshou and
	/// Spanlingshou in that order. The first entry with a matching bossID wins, and null comes back
	/// only if Spanlingshou also misses.
	/// </summary>
	public Hashtable getBossByID (int bossID)
	{
		initConfig ();
		Hashtable fieldList = bossConfig ["field"] as Hashtable;
		List<System.Object> infos = fieldList ["0"] as List<System.Object>;
		for (int i = 0; i < infos.Count; i++) {
			if (bossID == int.Parse ((infos [i] as Hashtable) ["bossID"].ToString ())) {
				return infos [i] as Hashtable;
			}
		}

		// Each section may be grouped or flat; findBossInfoByID handles both layouts.
		Hashtable domainInfo = findBossInfoByID ("demonHome", bossID);
		if (domainInfo != null)
			return domainInfo;

		domainInfo = findBossInfoByID ("Forbidden", bossID);
		if (domainInfo != null)
			return domainInfo;
		
		domainInfo = findBossInfoByID ("lingshou", bossID);
		if (domainInfo != null)
			return domainInfo;	
		
		return findBossInfoByID ("Spanlingshou", bossID);
	}

	/// <summary>
	/// A narrower lookup that checks only the "field" list and then "lingshou", returning null
	/// otherwise.
	/// </summary>
	public Hashtable getBubbleBossByID (int bossID)
	{
		initConfig ();
		Hashtable fieldList = bossConfig ["field"] as Hashtable;
		List<System.Object> infos = fieldList ["0"] as List<System.Object>;
		for (int i = 0; i < infos.Count; i++) {
			if (bossID == int.Parse ((infos [i] as Hashtable) ["bossID"].ToString ())) {
				return infos [i] as Hashtable;
			}
		}
		
		Hashtable domainInfo = findBossInfoByID ("lingshou", bossID);
		if (domainInfo != null)
			return domainInfo;		
		return null;
	}

	/// <summary>
	/// If the section is a dictionary, each of its values is searched as a list of boss entries.
	/// Otherwise the section itself is treated as one flat list. Returns the first entry whose
	/// bossID parses equal to the given id.
	/// </summary>
	private Hashtable findBossInfoByID (string key, int bossID)
	{
		Hashtable domainInfo = bossConfig [key] as Hashtable;
		if (domainInfo != null) {
			foreach (System.Collections.Generic.KeyValuePair<string, object> info in domainInfo) {
				List<System.Object> infos = info.Value as List<System.Object>;
				for (int i = 0; i < infos.Count; i++) {
					if (bossID == int.Parse ((infos [i] as Hashtable) ["bossID"].ToString ())) {
						return infos [i] as Hashtable;
					}
				}
			}
		} else {
			// Reached when the section is not a dictionary, so it must be a list here, or infos is
			// null and Count throws.
			List<object> infos = bossConfig [key] as List<object>;
			for (int i = 0; i < infos.Count; i++) {
				if (bossID == int.Parse ((infos [i] as Hashtable) ["bossID"].ToString ())) {
					return infos [i] as Hashtable;
				}
			}
		}
		return null;
	}
	/// <summary>
	/// Compares bossID as a string against key.ToString(), unlike getBossByID's integer parse. Type
	/// 3 and any value above 5 match no case and return null.
	/// </summary>
	internal Hashtable getBossConfig(uint type,double key)
	{
		Hashtable treasureConfig = ConfigManager.getInstance().getMiniJson("ObtainTreasure") as Hashtable;
		Hashtable info = null;
				switch(type)
				{
				case 0:
					Hashtable fieldConfig = treasureConfig["field"] as Hashtable;
					List<System.Object> listConfig = fieldConfig["0"] as List<System.Object>;
					for(int i = 0; i < listConfig.Count; i++)
					{
						Hashtable fieldInfo =listConfig[i] as Hashtable;
						if(JsonUtil.getString(fieldInfo,"bossID")==key.ToString())
						{
						info = fieldInfo;
							break;
						}
					}
				break;
				case 1:
					Hashtable demonConfig = treasureConfig["demonHome"] as Hashtable;
					// In the grouped sections, break leaves only the inner loop, so the outer loop
					// keeps scanning groups, and a match in a later group replaces info.
					foreach (System.Collections.Generic.KeyValuePair<string, object> d in demonConfig)
					{
						System.Collections.Generic.KeyValuePair<string, object> data = d;
						List<System.Object> listDemonConfig = data.Value as List<System.Object>;
						for(int i = 0; i < listDemonConfig.Count; i++)
						{
							Hashtable demonInfo =listDemonConfig[i] as Hashtable;
							if(JsonUtil.getString(demonInfo,"bossID")==key.ToString())
							{
							info = demonInfo;
								break;
							}
						}
					}
				break;
				case 2:
					List<System.Object> forbidden = treasureConfig["Forbidden"] as List<System.Object>;
					for(int i = 0; i<forbidden.Count;i++)
					{
						Hashtable forbiddenInfo = forbidden[i] as Hashtable;
						if(JsonUtil.getString(forbiddenInfo,"bossID")==key.ToString())
						{
						info = forbiddenInfo;
							break;
						}
					}
				break;
				case 4:
					Hashtable lsConfig = treasureConfig["lingshou"] as Hashtable;
					foreach (System.Collections.Generic.KeyValuePair<string, object> d in lsConfig)
					{
						System.Collections.Generic.KeyValuePair<string, object> data = d;
						List<System.Object> listLSConfig = data.Value as List<System.Object>;
						for(int i = 0; i < listLSConfig.Count; i++)
						{
							Hashtable lsInfo =listLSConfig[i] as Hashtable;
							if(JsonUtil.getString(lsInfo,"bossID")==key.ToString())
							{
							info = lsInfo;
								break;
							}
						}
					}
				break;
				case 5:
					Hashtable spanConfig = treasureConfig["Spanlingshou"] as Hashtable;
					foreach (System.Collections.Generic.KeyValuePair<string, object> d in spanConfig)
					{
						System.Collections.Generic.KeyValuePair<string, object> data = d;
						List<System.Object> listSpanConfig = data.Value as List<System.Object>;
						for(int i = 0; i < listSpanConfig.Count; i++)
						{
							Hashtable spanInfo =listSpanConfig[i] as Hashtable;
							if(JsonUtil.getString(spanInfo,"bossID")==key.ToString())
							{
							info = spanInfo;
								break;
							}
						}
					}
				break;
				}
		return info;
	}
	/// <summary>
	/// The boss entry's "bossPos" is read as [sceneId, x, y]. If the target shares the current
	/// scene's entry id, a branch change is sent at once. Otherwise it is deferred to ChargeScene.
	/// Auto-hooking is stopped, and a route with the HOOK action is started.
	/// </summary>
	public void GotoField(Hashtable selectInfo)
	{
		this.selectInfo = selectInfo;
		List<System.Object> bossPos = selectInfo["bossPos"] as List<System.Object>;
		sceneid = bossPos[0].ToString();
		if(MapUtil.getEntryId(MapConfig.currSceneId) == MapUtil.getEntryId(int.Parse(sceneid)))
		{
			// Scene ids whose value modulo 100 equals 1 get no branch change; for example 10203 %
			// 100 = 3, so the branch change is sent.
			if(MapConfig.currSceneId %100 !=1)
			{
		AppFacade.getInstance().SendNotification ("sChangeBranch", sceneid);
			}
		}else
		{
			isClickYeWai = true;
		}
		if(GlobalVar.hooking)
		{
			HookControl.Instance.Stop();
		}
		WorldMapUtil.endPoint = new AutoRouteVO{sceneId = int.Parse(bossPos[0].ToString()), absolute = new Vector2(int.Parse(bossPos[1].ToString()), int.Parse(bossPos[2].ToString())),action = RolePlayer.HOOK};
		WorldMapUtil.moveTo(WorldMapUtil.endPoint);
		
	}

	/// <summary>
	/// Behaves like GotoField, but resolves the boss entry from its id string through getBossByID,
	/// which returns null for an unknown id.
	/// </summary>
	public void GotoField_Lua(string bossId)
	{
		selectInfo = getBossByID(int.Parse(bossId));
		List<System.Object> bossPos = selectInfo["bossPos"] as List<System.Object>;
		sceneid = bossPos[0].ToString();
		if(MapUtil.getEntryId(MapConfig.currSceneId) == MapUtil.getEntryId(int.Parse(sceneid)))
		{
			if(MapConfig.currSceneId %100 !=1)
			{
				AppFacade.getInstance().SendNotification ("sChangeBranch", sceneid);
			}
		}
		else
		{
			isClickYeWai = true;
		}

		if(GlobalVar.hooking)
		{
			HookControl.Instance.Stop();
		}

		WorldMapUtil.endPoint = new AutoRouteVO(){sceneId = int.Parse(bossPos[0].ToString()), absolute = new Vector2(int.Parse(bossPos[1].ToString()), int.Parse(bossPos[2].ToString())),action = RolePlayer.HOOK};
		WorldMapUtil.moveTo(WorldMapUtil.endPoint);
	}

	/// <summary>
	/// Follows the same branch logic as GotoField. In addition, it sends
	/// "sEnter_Obtain_Treasure_Scene" with [sceneId, x, y] when the player is not already in the
	/// target scene, and then closes the chat UI and all popup windows.
	/// </summary>
	public void GotoSpan(Hashtable selectInfo)
	{
		this.selectInfo = selectInfo;
		List<System.Object> bossPos = selectInfo["bossPos"] as List<System.Object>;
		sceneid = bossPos[0].ToString();
		int x = int.Parse(bossPos[1].ToString());
		int y = int.Parse(bossPos[2].ToString());
		if(MapUtil.getEntryId(MapConfig.currSceneId) == MapUtil.getEntryId(int.Parse(sceneid)))
		{
			if(MapConfig.currSceneId %100 !=1)
			{
		AppFacade.getInstance().SendNotification ("sChangeBranch", sceneid);
			}
		}else
		{
			isClickYeWai = true;
		}
		if(GlobalVar.hooking)
		{
			HookControl.Instance.Stop();
		}
		if(MapConfig.currSceneId != int.Parse(sceneid))
		{
		AppFacade.getInstance().SendNotification ("sEnter_Obtain_Treasure_Scene",new List<System.Object>{sceneid,x,y});
		}
		AutoRouteVO route = new AutoRouteVO();
		route.action = RolePlayer.HOOK;
		route.sceneId = int.Parse(sceneid);
		route.absolute = new Vector2(x,y);
		WorldMapUtil.endPoint = route;
		WorldMapUtil.moveTo(route);
		ChatManager.GetInstance().CloseChatUI();
		PopupUtil.closeAllWin ();
	}
	
	/// <summary>
	/// The player walks straight to the boss when already in its scene. Otherwise a dialog is
	/// chosen from the remaining forbidden-entry count, the VIP tier list in "ForbiddenRule", and
	/// how many of the two listed items the player holds.
	/// </summary>
	public void GotoForbidden(Hashtable selectInfo)
	{
		this.selectInfo = selectInfo;
		string[] idArray = new string[2]{"4150010010002","4150010000002"};
		Hashtable conf = ConfigManager.getInstance().getMiniJson("ObtainTreasure") as Hashtable;
		Hashtable FDConfig = conf["ForbiddenRule"] as Hashtable;
		Hashtable vipConfig = FDConfig["vip"] as Hashtable;
		List<System.Object> itemConfig = FDConfig["Consumables"] as List<System.Object>;
		List<System.Object> bossPos = selectInfo["bossPos"] as List<System.Object>;
		int vip = VipInfoVO.getInstance().vipLevel;
		List<System.Object> vipInfo = vipConfig[vip.ToString()] as List<System.Object>;
		long count = PackListUtil.getInstance().getDragInfoVO(idArray).counts;
		int foristimes = ObtainTreasureManager.getinstance().getOTForbiddenTimes();
		// This early return skips every dialog and cost check.
		if(MapConfig.currSceneId == int.Parse(bossPos[0].ToString())){
			navigateContinue();
			return;
		}
		if(foristimes > 0)
		{
			// vipInfo[0] is compared with the held item count, and the branch chosen decides which
			// cost message is shown.
			if (int.Parse (vipInfo [0].ToString ()) > count) {
								MyAlert.cancelEnable = true;
								// Indexes the consumables list by remaining times minus
								// vipInfo[0], clamped at 0. For example, 3 times and vipInfo[0] =
								// 2 give index 1, and the value found there is multiplied by 80
								// for the message.
								int index = (foristimes - int.Parse (vipInfo [0].ToString ()));
								index = index < 0 ? 0:index;
								MyAlert.getInstance ().showWindow (string.Format (LanUtil.getValue (115046), int.Parse (itemConfig [index].ToString ()) * 80), enterScene, "", null, 0, false, 24, 450, 250, 480, true);
						} else {
								// Here the index is vipInfo[0] minus remaining times; for example,
								// 2 - 1 = 1.
								MyAlert.getInstance ().showWindow (string.Format (LanUtil.getValue (115047), itemConfig [int.Parse (vipInfo [0].ToString ()) - foristimes]), enterScene, "", null, 0, false, 24, 450, 250, 480, true);
						}
		}else{
			// With no times left, players below the VIP key enumerated last in the vip table get
			// an upgrade prompt that opens the VIP window. Others get a notice with no callback.
			if(vip < int.Parse(vipConfig.Last().Key)){
				MyAlert.cancelEnable = true;
				MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(115044),vipInfo[1]),openVipUI,"", null, 0, false, 24, 450, 250, 480, true);
			}else
			{
				MyAlert.cancelEnable = true;
				MyAlert.okBtnLeft = true;
				MyAlert.getInstance().showWindow(LanUtil.getValue(115045),null,"", null, 0, false, 24, 450, 250, 480, true);	
			}
		}
	}

	/// <summary>
	/// Finds which "demonHome" group holds the selected boss, and uses that group's key as the
	/// entry tier that selects the "demonEnterDes" row of [requiredVip, ...].
	/// </summary>
	public void GotoDemonHome(Hashtable selectInfo)
	{
		this.selectInfo = selectInfo;
		Hashtable obtainConfig = ConfigManager.getInstance().getMiniJson("ObtainTreasure") as Hashtable;
		Hashtable enterDes = obtainConfig["demonEnterDes"] as Hashtable;
		Hashtable demonConfig = obtainConfig["demonHome"] as Hashtable;
		int times = 0;
		// If no group matches, times stays 0 and the "0" row of demonEnterDes is used.
		foreach (System.Collections.Generic.KeyValuePair<string, object> d in demonConfig)
		{
			System.Collections.Generic.KeyValuePair<string, object> data = d;
			List<System.Object> listDemonConfig = data.Value as List<System.Object>;
			for(int i = 0; i < listDemonConfig.Count; i++)
			{
				Hashtable demonInfo =listDemonConfig[i] as Hashtable;
				if(JsonUtil.getString(demonInfo,"bossID")==JsonUtil.getString(selectInfo,"bossID"))
				{
					times = int.Parse(data.Key);
					break;
				}
			}
		}
		List<System.Object> bossPos = selectInfo["bossPos"] as List<System.Object>;
		if(MapConfig.currSceneId == int.Parse(bossPos[0].ToString())){
			navigateContinue();
			return;
		}
		// This lookup comes after the same-scene early return, so a player already in the scene
		// skips all VIP checks.
		List<System.Object> demonInfo1 = enterDes[times.ToString()] as List<System.Object>;
		int vipNeed = int.Parse(demonInfo1[0].ToString());
		int vip = VipInfoVO.getInstance().vipLevel;
		// Below VIP 4, only the VIP prompt is shown. From 4 up to but not including vipNeed, a
		// confirmation dialog enters on OK. At vipNeed or above, the player enters directly.
		if(vip<4){
			MyAlert.cancelEnable = true;
			MyAlert.getInstance().showWindow(LanUtil.getValue(115035),openVipUI,"", null, 0, false, 24, 450, 250, 480, true);
		}else if(vip >= 4 && vip < vipNeed){
			MyAlert.cancelEnable = true;
			MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(115036),demonInfo1[0],times,demonInfo1[1]),enterScene,"",null, 0, false, 24, 450, 250, 480, true);
		}else{
			enterScene();
		}
		
		   
	}
	
	/// <summary>
	/// Completes a branch change that a Goto* method deferred because the target had a different
	/// entry id. It runs once per flag set, and the same modulo-100 check applies.
	/// </summary>
	public void ChargeScene()
	{
		if(isClickYeWai )
		    {
				isClickYeWai = false;
			if(MapConfig.currSceneId %100 !=1)
			{
			AppFacade.getInstance().SendNotification ("sChangeBranch", sceneid);
			}
		    }
	}

	/// <summary>
	/// Dialog callback: asks to enter the scene with the stored bossPos list, then starts the
	/// route. It needs selectInfo set by a Goto* method first.
	/// </summary>
	void enterScene()
	{
		List<System.Object> bossPos = selectInfo["bossPos"] as List<System.Object>;
		AppFacade.getInstance().SendNotification ("sEnter_Obtain_Treasure_Scene",bossPos);
		navigateContinue ();
	}

	/// <summary>
	/// Routes to the stored boss position without the HOOK action that GotoField and GotoSpan set.
	/// </summary>
	internal void navigateContinue()
	{
		List<System.Object> bossPos = selectInfo["bossPos"] as List<System.Object>;
		WorldMapUtil.endPoint = new AutoRouteVO(){sceneId = int.Parse(bossPos[0].ToString()), absolute = new Vector2(int.Parse(bossPos[1].ToString()), int.Parse(bossPos[2].ToString()))};
		WorldMapUtil.moveTo(WorldMapUtil.endPoint);
	}

		/// <summary>
		/// Opens one Lua window when the VIP remaining time is zero or below, and a different one
		/// otherwise.
		/// </summary>
		void openVipUI()
		{
				if(VipInfoVO.getInstance().remainTime <= 0){
						AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow", 0, 0));
				}else{
						AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_VipprivilegeWindow", 0, 0));
				}
		}

	/**
	 ====================================== 刀宝 ===================
	 **/ 

	public void makeDaoBaoMapInfo(TreasureMap vo)
	{
		// Replaces the whole DaoBao record, including its state, time, name and occ.
		_daobaoMapInfo = vo;
	}
	
	/// <summary>
	/// Location updates overwrite only x, y and entry on an existing record, keeping its state and
	/// other fields. A record is adopted whole only when none exists yet.
	/// </summary>
	public void makeDaoBaoLocationInfo(TreasureMap vo)
	{
		if(_daobaoMapInfo == null)
		{
			_daobaoMapInfo = vo;
		}
		else
		{
			_daobaoMapInfo.x = vo.x;
			_daobaoMapInfo.y = vo.y;
			_daobaoMapInfo.entry = vo.entry;
		}
	}

		

	/// <summary>
	/// Stored coordinates are scaled by 30, so x = 4 gives 120. Both position getters return 0
	/// before any record arrives.
	/// </summary>
	public int getDaoBaoPosX()
	{
		return _daobaoMapInfo != null ? _daobaoMapInfo.x *30 : 0;
	}

	public int getDaoBaoPosY()
	{
		return _daobaoMapInfo != null ? _daobaoMapInfo.y *30 : 0;
	}
	
	/// <summary>
	/// Returns entry + 1. Unlike the position getters, this and getDaoBaoKillerName read the record
	/// without a null check.
	/// </summary>
	public int getDaoBaoMapID()
	{
		return _daobaoMapInfo.entry + 1;
	}

	public string getDaoBaoKillerName()
	{
		return _daobaoMapInfo.name;
	}

	/// <summary>
	/// State 1 counts as alive, and getDaoBaoState reports 0 when no record exists.
	/// </summary>
	public bool isDaoBaoAlive()
	{
		return _daobaoMapInfo != null && _daobaoMapInfo.state == 1;
	}


	public int getDaoBaoState()
	{
		return _daobaoMapInfo != null ? _daobaoMapInfo.state : 0;
	}

	public int getCurDaoBaoStateByObjID(long id)
	{
		if(_daobaoMapInfo != null && (long)_daobaoMapInfo.occ == id)
		{
			return _daobaoMapInfo.state;
		}
		return 0;
	}
	
	/// <summary>
	/// Drops the last three digits of the current scene id before comparing it with entry; for
	/// example, 12345 becomes 12000.
	/// </summary>
	public bool isCurEntry()
	{
		return _daobaoMapInfo != null && ( (MapConfig.currSceneId - (MapConfig.currSceneId % 1000))  == _daobaoMapInfo.entry);
	}

	/// <summary>
	/// State 2 returns a fixed text. Otherwise the remaining time is tm minus the current tick
	/// divided by 1000, floored at 0. For example, tm 1000 and tick 990500 give 10.
	/// </summary>
	public string getDaoBaoTimeLeft()
	{
		if( _daobaoMapInfo.state == 2)
		{
			return LanUtil.getValue(310627);
		}
		int time =(int)(_daobaoMapInfo.tm - TimeUtil.getNowTick() / 1000);
		time = time < 0 ? 0 : time;
		return DateUtil.MsToStr(time,true);
	}
	
	/**
	 ====================================== 头目 ===================
	 **/ 
	
	public void makeBossHurtInfo(BossRankInfo vo)
	{
		// The latest ranking pushed for the boss currently tracked. Until it arrives, the getters
		// below return 0, an empty string or an empty list.
		bossHurtInfo = vo;
	}
	
	public long getMyBossHurtDamage()
	{
		return bossHurtInfo != null ? (long)bossHurtInfo.damage : 0;
	}
	
	public string getBossHurtPercent(long hp){
		if(bossHurtInfo != null && bossHurtInfo.maxHp > 0)
		{
			return (Math.Round(hp / bossHurtInfo.maxHp, 4) * 100) + "%";
		}
		return 0 + "%";
	}

	public long getMyDiffBossHurtDamage()
	{
		return bossHurtInfo != null ? (long)bossHurtInfo.difDamage : 0;
	}
	
	public int getMyBossHurtRank()
	{
		return bossHurtInfo != null ? bossHurtInfo.rank : 0;
	}

	/// <summary>
	/// Gives the first-place damage minus the second-place damage, for example 500 - 320 = 180.
	/// With one entry it gives that entry's full damage, and otherwise 0.
	/// </summary>
	public long getDiffDamageFromFirToSec()
	{
		if(bossHurtInfo != null && bossHurtInfo.rankList != null)
		{
			if(bossHurtInfo.rankList.Count > 1)
			{
				return (long)(bossHurtInfo.rankList[0].damage - bossHurtInfo.rankList[1].damage);
			}
			if(bossHurtInfo.rankList.Count > 0)
			{
				return (long)bossHurtInfo.rankList[0].damage;
			}
		}
		return 0;
	}
	
	/// <summary>
	/// Owner 1 maps to one sprite name and any other owner value to the other. A player missing
	/// from the ranking gets an empty string.
	/// </summary>
	public string getMyBossHurtFlag()
	{
		BossRankItem my = getMyHurtRankdata();
		return my != null ? (my.owner == 1 ? "db_txt_gs" : "db_txt_cy") : "";
	}
	
	public long getBossMaxHP()
	{
		return bossHurtInfo != null ? (long)bossHurtInfo.maxHp : 0;
	}
	
	/// <summary>
	/// Copies the ranking into a new object list, so callers can change the list without touching
	/// bossHurtInfo.
	/// </summary>
	public List<System.Object> getBossHurtRankList()
	{
		List<System.Object> list = new List<System.Object>();
		if(bossHurtInfo != null && bossHurtInfo.rankList != null){
			for(int i = 0; i < bossHurtInfo.rankList.Count; i++)
			{
				list.Add(bossHurtInfo.rankList[i]);
			}
		}
		return list;
	}
	
	/// <summary>
	/// Returns the first ranking row whose objId equals the local player's roleId, or null.
	/// </summary>
	public BossRankItem getMyHurtRankdata()
	{
		BossRankItem my = null;
		if(bossHurtInfo != null && bossHurtInfo.rankList != null){
			for(int i = 0; i < bossHurtInfo.rankList.Count; i++)
			{
				if(bossHurtInfo.rankList[i].objId == PlayerData.getInstance().data.roleId)
				{
					my = bossHurtInfo.rankList[i];
					break;
				}
			}
		}
		return my;
	}

	private List<System.Object> defaultHurtRankList;

	/// <summary>
	/// Returns the real ranking when it has at least one row. Otherwise it returns placeholder rows
	/// built from the hurtRank config.
	/// </summary>
	public List<System.Object> getBossHurtRankListOrDeault()
	{
		if(bossHurtInfo != null && bossHurtInfo.rankList != null && bossHurtInfo.rankList.Count > 0)
		{
			return getBossHurtRankList();
		}else
		{
		   initConfig ();
		  // Placeholders are built only once and then reused, even if the config could later
		  // change.
		  if(defaultHurtRankList == null)
		  {
				   defaultHurtRankList  = new List<System.Object>();
				   // One row is made per rank up to the highest configured rank. With a maximum of
				   // 10, ranks 1 through 10 each get their tier flag, damage -1 and owner 0.
				   for(int i =0; i < getMaxHurtRank();i++)
				   {
						defaultHurtRankList.Add(new BossRankItem(){rank = i+1,flag = getBossHurtRankFlag(i+1),damage=-1,name = LanUtil.getValue(115065),owner = 0});
				   }
		  }
			return defaultHurtRankList;
		}
	}
	
	/// <summary>
	/// Ranks 1, 2 and 3 each get their own color tag, and every other rank shares the last one.
	/// </summary>
	public String getColor(int rank)
	{
		if(rank == 1)
		{
			return "[ff1400]";
		}
		if(rank == 2)
		{
			return "[ffe600]";
		}
		if(rank == 3)
		{
			return "[ff00f5]";
		}
		return "[00a5ff]";
	}

	private Hashtable obtainConfig;
	private Hashtable npcPickTime;

	/// <summary>
	/// Caches its own reference to the config and its "pickTime" table on first call. A key missing
	/// from that table yields 5.
	/// </summary>
	public int getNpcPickTime(string key)
	{
		if(obtainConfig == null)
		{
			obtainConfig = ConfigManager.getInstance().getMiniJson("ObtainTreasure") as Hashtable;                                                                                                                                                                                  
			npcPickTime = obtainConfig["pickTime"] as Hashtable; 
		}

		if(npcPickTime.ContainsKey(key))
		{
			return JsonUtil.getInt(npcPickTime, key);
		}else
		{
			return 5;
		}
	}
}
public class ObtainTreasureData
{
	public Hashtable data;
	public string name;
	public string bossImg;
	public uint type;
}
