/*
 * Holds the server's red point snapshot and turns it into three states: equipment strengthening,
 * suits and washing. Each check returns without touching its state when there is no snapshot or
 * its function is not opened. Otherwise it sets the state true at the first qualifying equip
 * entry, and false if none qualifies. The Set methods patch the snapshot in place and rerun the
 * affected checks, and they require the snapshot to be set.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class RedPointDataManager {
	private static RedPointDataManager instance;
	public msg.RedPointInfo RedPointInfo;

	public static RedPointDataManager GetInstance(){
		if(instance == null){
			instance = new RedPointDataManager();
		}
		return instance;
	}
	/// <summary>
	/// 用数据刷红点
	/// </summary>
	public void CheckRedPoinByData(){
		CheckEquipStrengRedPoin();
		ChecksuitRedPoin();
		CheckWashRedPoin();
	}

	/// <summary>
	/// 装备强化红点检测
	/// </summary>
	public void CheckEquipStrengRedPoin(){
		if(GetInstance().RedPointInfo == null){
			return;
		}
		if(!FunctionManager.GetInstance().IsOpenedFunction("TongqianQianghua")){
			return;
		}
		List<msg.RedPointEquip> list = GetInstance().RedPointInfo.equip.equipList;
		for(int i=0;i<list.Count;i++){
			msg.RedPointEquip vo = list[i];
			// Wing, cuff and foot parts never light the strengthening point.
			if(vo.index!=ToolUtil.PART_WING && vo.index!=ToolUtil.PART_CUFF && vo.index!=ToolUtil.PART_FOOT){
				if(vo.curLevel<vo.maxLevel && MoneyConfig.isEnoughMoney(vo.money, 1)){
					RedPointManager.GetInstance().SetState(RedPointType.EquipStrengthen, true);
					return;
				}
			}
		}
		RedPointManager.GetInstance().SetState(RedPointType.EquipStrengthen, false);
	}
	public msg.RedPointEquip GetEquipdatabyindex(int index){
		// When no entry has the index, a new empty entry is returned rather than null.
		msg.RedPointEquip data = new msg.RedPointEquip();
		List<msg.RedPointEquip> list = GetInstance().RedPointInfo.equip.equipList;
		for(int i=0;i<list.Count;i++){
			msg.RedPointEquip vo = list[i];
			if(vo.index == index){
				data = vo;
				break;
			}
		}
		return data;
	}
	public void SetEquipdataby(msg.RedPointEquip RedPointEquip){
		List<msg.RedPointEquip> list = GetInstance().RedPointInfo.equip.equipList;
		for(int i=0;i<list.Count;i++){
			// Only an existing entry with the same index is replaced; an unmatched one is not
			// added. Washing is not rechecked here.
			if(list[i].index == RedPointEquip.index){
				list[i] = RedPointEquip;
				break;
			}
		}
		CheckEquipStrengRedPoin();
		ChecksuitRedPoin();
	}
	public EquipVO GetVobyinx(int index){
		Dictionary<int,EquipVO> equipdate = PlayerData.getInstance().data.equipList;
		EquipVO equipdata =null;
		// The loop does not stop at a match, so if several items share the index, the last one
		// enumerated is returned. It returns null when none match.
		foreach(KeyValuePair<int,EquipVO> kv in equipdate){
			if(kv.Value.index == index){
				equipdata = kv.Value;
			}
		}
		return equipdata;
	}
	public void ChecksuitRedPoin(){
		if(GetInstance().RedPointInfo == null){
			return;
		}
		if(!FunctionManager.GetInstance().IsOpenedFunction("SuitWindow")){
			return;
		}
		List<msg.RedPointEquip> list = GetInstance().RedPointInfo.equip.equipList;
		for(int i=0;i<list.Count;i++){
			msg.RedPointEquip dataforServer = list[i];
			// Only indices in the ornament or defense lists count. tzType 0 needs star of at least
			// 1 and reads epicneed; tzType 1 needs star of at least 2 and reads legendneed. Both
			// need color of at least 4. Ornaments below item grade 4 are skipped. Armors are
			// looked up by part and grade, for example
			// taozhuan.need.armors.<part>.<grade>.epicneed.
			if(SuitManager.GetInstance().Ornamentsidlist.Contains((int)dataforServer.index) || SuitManager.GetInstance().defenselist.Contains((int)dataforServer.index)){
				EquipVO dataforClient = GetVobyinx((int)dataforServer.index);
				if(dataforClient != null){
					List<object> suitissatisfy;
					if(dataforServer.tzType == 0){
						if(dataforClient.star>=1 && dataforClient.color >=4){
							if((SuitManager.GetInstance().Ornamentsidlist.Contains(dataforClient.index))){
								if(ToolUtil.getItemGrade(dataforClient.id)<4)
									continue;
								suitissatisfy = JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), "taozhuan.need.Ornaments."+dataforClient.index+".epicneed") as List<object>;
							}
							else
								suitissatisfy = JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), "taozhuan.need.armors."+dataforClient.part+"."+ToolUtil.getItemGrade(dataforClient.id)+".epicneed") as List<object>;
							if(Checksuitissatisfy(suitissatisfy)==""){
								RedPointManager.GetInstance().SetState(RedPointType.EquipSuit, true);
								return;
							}
						}
					}
					else if(dataforServer.tzType == 1){
						if(dataforClient.star>=2 && dataforClient.color >=4){
							if((SuitManager.GetInstance().Ornamentsidlist.Contains(dataforClient.index))){
								if(ToolUtil.getItemGrade(dataforClient.id)<4)
									continue;
								suitissatisfy = JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), "taozhuan.need.Ornaments."+dataforClient.index+".legendneed") as List<object>;
							}
							else
								suitissatisfy = JsonUtil.getMiniObject(SuitManager.GetInstance().Getsuitcconfig(), "taozhuan.need.armors."+dataforClient.part+"."+ToolUtil.getItemGrade(dataforClient.id)+".legendneed") as List<object>;
							if(Checksuitissatisfy(suitissatisfy)==""){
								RedPointManager.GetInstance().SetState(RedPointType.EquipSuit, true);
								return;
							}
						}
					}
				}
			}
		}
		RedPointManager.GetInstance().SetState(RedPointType.EquipSuit, false);
	}
	string Checksuitissatisfy(List<object> NeedData){
		if(NeedData == null)return "null";
		// The need list is indexed by career, so career 1 reads entry 0. Each entry is an [itemId,
		// count] pair checked against the bag. It returns "" when every pair is covered and the id
		// of the last short item otherwise. It returns "null" when the list is missing, so a
		// missing list never lights the point.
		List<object> NeedDataforCareer = NeedData[PlayerData.getInstance().data.career - 1] as List<object>;
		string items = "";
		foreach(var d in NeedDataforCareer){
			List<object> itemx = d as List<object>;
			if(PackListUtil.getInstance().getDragInfoVO(itemx[0].ToString(),true).counts<int.Parse(itemx[1].ToString())){
				items = itemx[0].ToString();
			}
		}
		return items;
	}
	/// <summary>
	/// 装备洗炼红点检测
	/// </summary>
	public void CheckWashRedPoin(){
		if(GetInstance().RedPointInfo == null){
			return;
		}
		if(!FunctionManager.GetInstance().IsOpenedFunction("equipwash")){
			return;
		}
		List<msg.RedPointEquip> list = GetInstance().RedPointInfo.equip.equipList;
		for(int i=0;i<list.Count;i++){
			msg.RedPointEquip vo = list[i];
			if(vo.index!=ToolUtil.PART_WING && vo.index!=ToolUtil.PART_CUFF && vo.index!=ToolUtil.PART_FOOT){
				// Lights when the player level reaches the wash opening level and ZhuangbeiXilian
				// is opened. One of two more conditions must also hold: a free wash remains, or
				// the bag holds at least 4 of the configured wash material.
				if(PlayerData.getInstance().data.level>=vo.xilianopenlv &&
				   (vo.freexilianCount>0 || PackListUtil.getInstance().getDragInfoVO(JsonUtil.getString(AssemblyCSharp.ConfigManager.getInstance().getMiniJson("EquipWash"),"Washmaterial"),true).counts>=4) &&
				   FunctionManager.GetInstance().IsOpenedFunction("ZhuangbeiXilian")){
					RedPointManager.GetInstance().SetState(RedPointType.EquipReset, true);
					return;
				}
			}
		}
		RedPointManager.GetInstance().SetState(RedPointType.EquipReset, false);
	}
	public void SetEquipdataFreecount(uint count){
		List<msg.RedPointEquip> list = GetInstance().RedPointInfo.equip.equipList;
		for(int i=0;i<list.Count;i++){
			// Every entry gets the same free count before washing is rechecked.
			list[i].freexilianCount = count;
		}
		CheckWashRedPoin();
	}
}
