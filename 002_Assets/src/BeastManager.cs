/*
 * Holds the client-side state for beasts and their equipment in a lazily created singleton. The
 * constructor reads the "beast" config once and builds the item templates, beast definitions,
 * strengthening tables and per-part experience curves from it. Server messages then arrive through
 * SetBeastInfoData for a full load, and through UpdataBeastOne, UpdataCountFight and
 * UpdataBeastBadBody for incremental changes. Item ids are read by character position throughout:
 * the first character is a type key, the second the part (1 to 5) and the third the colour, or
 * quality. After each change the bag lists are re-sorted and the fighting count recomputed, and
 * ChatBeastBagData re-evaluates red points 284 and 285 while collecting the beasts needing
 * attention into onUseBeastList.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using AssemblyCSharp;


public class BeastManager
{
	/// <summary>
	/// Single shared instance, created on the first GetInstance call.
	/// </summary>
	private static BeastManager instance;

	/// <summary>
	/// Parsed "beast" config object that every Set... method in the constructor reads from.
	/// </summary>
	private object config;

	public BeastData m_data;

	public BeastBagDataPanel m_beasteBagData;

	/// <summary>
	/// Item templates built from the config "list" section, one per configured id; GetBeastItemInfo
	/// copies from these rather than handing them out for mutation.
	/// </summary>
	public List<BeastItemData> m_itemList;

	/// <summary>
	/// Part display names from config "equipName", indexed by part number minus one in
	/// ReturnColorName.
	/// </summary>
	public List<string> m_partName;

	/// <summary>
	/// Card cost per step of allowed battles, indexed by m_allHelpBattleCount minus m_minFight in
	/// SetCountFight.
	/// </summary>
	public List<int> m_countList;

	public string m_strongDes;

	public Dictionary<int,BeastStrongLevel> m_strongLevelDic;

	public Dictionary<int,BeastStrongPart> m_strongPartDic;

	private Dictionary<string, string[]> legendAttrData;

	/// <summary>
	/// Per-part experience needed for each level, keyed 1..N by position in the config list;
	/// ReturnLevel and ReturnExe read it.
	/// </summary>
	private Dictionary<int,List<double>> m_partLevelStrong;

	/// <summary>
	/// Gold ratio read from the "strong" config section.
	/// </summary>
	public double m_moneyPay;

	/// <summary>
	/// Running experience total; reset and reused on every ReturnLevel call, so its value only
	/// means something during that call.
	/// </summary>
	private double commperExe;
	//标记发送协议
	public bool m_isSendProxy = false;

	//得到当前界面数组
	public List<BeastListInfo> onUseBeastList;

	/// <summary>
	/// Scratch fields written by the sort comparers below; they hold no state between comparisons.
	/// </summary>
	private int colorOne;
	private int colorTwo;
	private int partOne;
	private int partTwo;
	private int sortColorOne;
	private int sortColorTwo;
	private int onetype;
	private int twotype;
	
	//品质的颜色
	public string[] QuasInt = new string[]{
		"[ffffff]",
		"[ffffff]",
		"[00bef0]",
		"[ff00f5]",
		"[ff7800]",
		"[ff1400]",
		"[ff0078]"
	};

	/// <summary>
	/// Counts UpdataBeastBadBody calls since the last red-point refresh; see the check at the end
	/// of that method.
	/// </summary>
	private int updateIndex = 0;

	/// <summary>
	/// Order matters here: m_data must be assigned before the cost and fight values are written
	/// into it, and SetBeastInfo relies on QuasInt, which the field initializer has already filled
	/// before this body runs.
	/// </summary>
	private BeastManager(){
		config = ConfigManager.getInstance ().getMiniJson ("beast");
		m_data = BeastData.getInstance ();
		
		m_beasteBagData = BeastBagDataPanel.getInstance ();
		m_itemList = new List<BeastItemData> ();
		m_countList = new List<int> ();
		m_partName = new List<string> ();
		m_strongLevelDic = new Dictionary<int, BeastStrongLevel> ();
		m_strongPartDic = new Dictionary<int, BeastStrongPart> ();
		m_partLevelStrong = new Dictionary<int, List<double>> ();
		m_strongDes = JsonUtil.getString (config, "strongDes");
		List<object> partObject = JsonUtil.getMiniObject (config, "equipName") as List<object>;
		if (partObject != null) {
			for(int i=0; i<partObject.Count; i++){
				m_partName.Add(partObject[i].ToString());
			}
		}
		//购买数量消费
		object cost  = JsonUtil.getMiniObject (config, "beastCard");
		m_data.m_costId = JsonUtil.getString (cost, "itemId");
		List<object> costId = JsonUtil.getMiniObject (cost,"count") as List<object>;
		if (costId != null) {
			for(int i=0; i<costId.Count; i++){
				m_countList.Add(Convert.ToInt32(costId[i]));
			}
		}
		// Min and max fight counts are taken only when the config list has exactly two entries;
		// any other length leaves the BeastData defaults in place.
		List<object> initHelpListt = JsonUtil.getMiniObject (config, "beastCount") as List<object>;
		if (initHelpListt != null) {
			if(initHelpListt.Count==2){
				m_data.m_minFight = Convert.ToInt32(initHelpListt[0]);
				m_data.m_maxFight = Convert.ToInt32(initHelpListt[1]);
			}
		}
		// Each of these runs once per instance. SetStrongLevelInfo uses Dictionary.Add, which
		// throws on an existing key, so a second call on the same instance would fail.
		SetBeastInfo ();
		SetStrongLevelInfo ();
		SetLevelPartExeStrong ();
	}

	//清除数据
	public void ClearData(){
		//标记发送协议
		m_isSendProxy = false;
	}

	//神兽的属性列表
	private void SetBeastInfo(){
		// Builds one BeastListInfo per key of "beastList" (the key parsed as the beast index),
		// with base attributes, required colour per slot from "part", and skills resolved through
		// "skillList".
		m_data.m_beastInfoList.Clear ();
		m_itemList.Clear ();
		Dictionary<string, object> beastListDic = JsonUtil.getMiniObject (config, "beastList") as Dictionary<string, object>;
		Dictionary<string, object> skillListDic = JsonUtil.getMiniObject (config, "skillList") as Dictionary<string, object>;
		if (beastListDic != null) {
			IDictionaryEnumerator en = beastListDic.GetEnumerator();
			BeastListInfo info = null;
			while(en.MoveNext()){
				info = new BeastListInfo();
				info.m_index = Convert.ToInt32(en.Key.ToString());
				info.m_name = JsonUtil.getString (en.Value, "name");
				info.m_score = JsonUtil.getInt(en.Value, "score");
				info.m_attrBase = new List<int>();
				List<object> baseAttr = JsonUtil.getMiniObject (en.Value, "baseAttr") as List<object>;
				if(baseAttr!=null){
					for(int j=0; j<baseAttr.Count; j++){
						info.m_attrBase.Add(Convert.ToInt32(baseAttr[j].ToString()));
					}
				}
				info.m_color = new List<int>();
				List<object> partList = JsonUtil.getMiniObject (en.Value, "part") as List<object>;
				if(partList!=null){
					for(int j=0; j<partList.Count; j++){
						info.m_color.Add(Convert.ToInt32(partList[j].ToString()));
					}
				}
				List<object> skillList = JsonUtil.getMiniObject (en.Value, "skillList") as List<object>;
				if(skillList!=null){
					BeastSkillData skill = null;
					for(int j=0; j<skillList.Count; j++){
						skill = new BeastSkillData();
						if(skillListDic!=null){
							// A skill id not present in skillList is skipped, so a beast's skill
							// list can be shorter than its configured one.
							if(skillListDic.ContainsKey(skillList[j].ToString())){
								skill.m_skillId = skillList[j].ToString();
								skill.m_skillLevel = JsonUtil.getInt(skillListDic[skill.m_skillId], "level");
								skill.m_iconId = JsonUtil.getString(skillListDic[skill.m_skillId], "icon");
								skill.m_skillName = JsonUtil.getString(skillListDic[skill.m_skillId], "name");
								skill.m_skillDes = JsonUtil.getString(skillListDic[skill.m_skillId], "des");
								skill.m_skillOpen = JsonUtil.getString(skillListDic[skill.m_skillId], "trigger");
								info.m_skillList.Add(skill);
							}
						}
					}
				}
				m_data.m_beastInfoList.Add(info);
			}
		}
		//套装信息
		if (beastListDic != null) {
			beastListDic.Clear ();
			// Second pass: every key of the config "list" section becomes an item template.
			beastListDic = JsonUtil.getMiniObject (config, "list") as Dictionary<string, object>;
			IDictionaryEnumerator en = beastListDic.GetEnumerator();
			BeastItemData info = null;
			while(en.MoveNext()){
				info = new BeastItemData();
				info.m_itemId = en.Key.ToString();
				// Part and colour come from the id's second and third characters; for example an
				// id whose second character is 3 and third is 4 gives part 3, colour 4.
				info.m_part = Convert.ToInt32(info.m_itemId.Substring(1,1));
				info.m_color = Convert.ToInt32(info.m_itemId.Substring(2,1));

				info.price = JsonUtil.getInt64(en.Value, "price");
				info.m_name = JsonUtil.getString(en.Value, "name");
				// The colour digit indexes QuasInt, so the display name starts with that colour's
				// tag; a digit above 6 would fall outside the seven entries.
				info.m_colorName = QuasInt[info.m_color] + info.m_name;
				info.m_start = JsonUtil.getInt(en.Value, "star");
				info.m_iconName = JsonUtil.getString(en.Value, "iconId");
				info.m_des = JsonUtil.getString(en.Value, "des");
				info.m_gainDes = JsonUtil.getString(en.Value, "gain_des");
				info.m_remark = JsonUtil.getString(en.Value, "remark");
				
				object baseorig = JsonUtil.getMiniObject(en.Value, "baseAttrShow");
				if(baseorig!=null){
					info.m_attack = JsonUtil.getDouble(baseorig, "attack");
					info.m_defense = JsonUtil.getDouble(baseorig, "defense");
					info.m_hp = JsonUtil.getDouble(baseorig, "hp");
				}

				m_itemList.Add(info);
			}
		}
	}

	//强化的属性信息
	private void SetStrongLevelInfo(){
		// Strength bonuses per level are keyed 1..N in list order, as are the part ratios below,
		// so level 1 and part 1 are the first config entries.
		object strongInfo = JsonUtil.getMiniObject (config, "strong");
		m_moneyPay = JsonUtil.getDouble (strongInfo, "goldRatio");
		List<object> strongLevel = JsonUtil.getMiniObject (strongInfo, "strongValue") as List<object>;
		BeastStrongLevel levelInfo;
		if (strongLevel != null) {
			levelInfo = null;
			for(int i=0; i<strongLevel.Count; i++){
				levelInfo = new BeastStrongLevel();
				levelInfo.m_level = i + 1;
				levelInfo.m_attack = JsonUtil.getDouble(strongLevel[i], "attack");
				levelInfo.m_defense = JsonUtil.getDouble(strongLevel[i], "defense");
				levelInfo.m_hp = JsonUtil.getDouble(strongLevel[i], "hp");
				m_strongLevelDic.Add(i + 1, levelInfo);
			}
		}
		//强化部位属性信息
		List<object> strongPart = JsonUtil.getMiniObject(strongInfo, "partRatio") as List<object>;
		if (strongPart != null) {
			BeastStrongPart partInfo = null;
			for(int i=0; i<strongPart.Count; i++){
				partInfo = new BeastStrongPart();
				partInfo.m_part = i + 1;
				partInfo.m_attact = JsonUtil.getFloat(strongPart[i], "attack");
				partInfo.m_defense = JsonUtil.getFloat(strongPart[i], "defense");
				partInfo.m_hp = JsonUtil.getFloat(strongPart[i], "hp");
				m_strongPartDic.Add(i + 1, partInfo);
			}
		}
	}


	//部位消耗
	private void SetLevelPartExeStrong(){
		// Each entry of "euqipExp" is a list of per-level experience amounts. A non-list entry is
		// skipped but still uses up its position, so keys always match config positions.
		m_partLevelStrong.Clear ();
		List<object> partListExe = JsonUtil.getMiniObject (config, "euqipExp") as List<object>;
		if (partListExe != null) {
			for(int i=0; i<partListExe.Count; i++){
				List<object> partList = partListExe[i] as List<object>;
				List<double> partExeList = null;
				if(partList!=null){
					partExeList = new List<double>();
					for(int j=0; j<partList.Count; j++){
						partExeList.Add(Convert.ToDouble(partList[j]));
					}
					m_partLevelStrong.Add(i+1, partExeList);
				}
			}
		}
	}

	//通过经验得到等级
	public int ReturnLevel(double exeD, int color){
		// Walks the curve for that key, adding each level's amount to a running total and keeping
		// the last index whose total the experience reaches. With curve [10,20,30] and 25
		// experience, the total 10 is reached (index 0) and 30 is not, so level 1 is returned.
		// With 35 experience the result is level 2, and with 60 or more it is level 3. Below the
		// first amount, or with an unknown key, the result is still level 1.
		int i = 0;
		commperExe = 0;
		if (m_partLevelStrong.ContainsKey (color)) {
			for(int j=0; j<m_partLevelStrong[color].Count; j++){
				commperExe += m_partLevelStrong[color][j];
				if(exeD>=commperExe){
					i = j;
				}else{
					break;
				}
			}
		}
		return i + 1;
	}
	//通过等级返回响应的经验
	public double ReturnExe(int level, int part){
		// Returns one level's own amount, not a running total. A level above the curve length
		// gives the last amount; level 0 or less, or an unknown part, gives 0.
		if (m_partLevelStrong.ContainsKey (part)) {
			if(level > m_partLevelStrong[part].Count){
				return m_partLevelStrong[part][m_partLevelStrong[part].Count-1];
			}else if(level > 0){
				return m_partLevelStrong[part][level - 1];
			}
		}
		return 0;
	}

	//得到装备的数据
	public BeastItemData GetBeastItemInfo(string id){
		// Tries an exact id match first. Otherwise it falls back to a template whose first three
		// characters (type, part, colour) match, copies it and gives the copy the requested id.
		// With several such templates the last one in the list wins, because the loop does not
		// stop early.
		BeastItemData info = null;
		info =  m_itemList.Find(delegate(BeastItemData f) {return f.m_itemId == id;});
		if(info==null){
			for(int i=0; i<m_itemList.Count; i++){
				if(id.Substring(0,1) == m_itemList[i].m_itemId.Substring(0,1)){
					if(id.Substring(1,1)==m_itemList[i].m_itemId.Substring(1,1)){
						if(id.Substring(2,1)==m_itemList[i].m_itemId.Substring(2,1)){
							info = CopyItemInfo(m_itemList[i]);
							info.m_itemId = id;
						}
					}
				}
			}
		}
		return info;
	}

	//复制装备模板数据
	private BeastItemData CopyItemInfo(BeastItemData src){
		// Field-by-field copy, so changing the returned item's id does not alter the shared
		// template.
		BeastItemData copy = new BeastItemData();
		copy.m_itemId = src.m_itemId;
		copy.m_part = src.m_part;
		copy.m_color = src.m_color;
		copy.price = src.price;
		copy.m_name = src.m_name;
		copy.m_colorName = src.m_colorName;
		copy.m_start = src.m_start;
		copy.m_iconName = src.m_iconName;
		copy.m_des = src.m_des;
		copy.m_gainDes = src.m_gainDes;
		copy.m_remark = src.m_remark;
		copy.m_attack = src.m_attack;
		copy.m_defense = src.m_defense;
		copy.m_hp = src.m_hp;
		return copy;
	}

	//得到全部神兽的信息
	public void SetBeastInfoData(msg.BeastInfo info){
		// The flag is set before the error check, so it is true even when the reply carries a
		// non-zero code.
		m_isSendProxy = true;
		if (info.code != 0) {
			return;
		}
		//得到现在帮战次数列表--计算消耗
		m_data.m_allHelpBattleCount = info.count;

		//装备的神兽
		for (int i=0; i<info.beasts.Count; i++) {
			for(int j=0; j<m_data.m_beastInfoList.Count;j++){
				if(info.beasts[i].index==m_data.m_beastInfoList[j].m_index){
					m_data.m_beastInfoList[j].beastInfo = info.beasts[i];
					// Each matched beast's five slots are reset to null, then filled by the part
					// digit of each worn item, part n going to slot n-1.
					m_data.m_beastInfoList[j].m_listFive.Clear();
					for(int k=0; k<5; k++){
						m_data.m_beastInfoList[j].m_listFive.Add(null);
					}
					//部位的装备存储
					for(int k=0; k<info.beasts[i].itemList.Count; k++){
						int n = Convert.ToInt32(info.beasts[i].itemList[k].itemId.ToString().Substring(1,1));
						if(n<6){
							m_data.m_beastInfoList[j].m_listFive[n-1] = info.beasts[i].itemList[k];
						}
					}
				}
			}
		}

		//背包的装备
		m_beasteBagData.m_beastItem = new List<msg.BSingleItem> ();
		if (info.beastBag != null) {
			for (int i=0; i<info.beastBag.itemList.Count; i++) {
				m_beasteBagData.m_beastItem.Add(info.beastBag.itemList[i]);
				if(info.beastBag.itemList[i].itemId.ToString().Substring(1, 1) == "1"){
					m_beasteBagData.part_oneBeastItem.Add(info.beastBag.itemList[i]);
				}else if(info.beastBag.itemList[i].itemId.ToString().Substring(1, 1) == "2"){
					m_beasteBagData.part_twoBeastItem.Add(info.beastBag.itemList[i]);
				}else if(info.beastBag.itemList[i].itemId.ToString().Substring(1, 1) == "3"){
					m_beasteBagData.part_thereBeastItem.Add(info.beastBag.itemList[i]);
				}else if(info.beastBag.itemList[i].itemId.ToString().Substring(1, 1) == "4"){
					m_beasteBagData.part_fourBeastItem.Add(info.beastBag.itemList[i]);
				}else if(info.beastBag.itemList[i].itemId.ToString().Substring(1, 1) == "5"){
					m_beasteBagData.part_fiveBeastItem.Add(info.beastBag.itemList[i]);
				}

			}
		}
		//根据各种属性排序
		m_beasteBagData.part_oneBeastItem.Sort (SortByColor);
		m_beasteBagData.part_twoBeastItem.Sort (SortByColor);
		m_beasteBagData.part_thereBeastItem.Sort (SortByColor);
		m_beasteBagData.part_fourBeastItem.Sort (SortByColor);
		m_beasteBagData.part_fiveBeastItem.Sort (SortByColor);
		//总的装备排序
		m_beasteBagData.m_beastItem.Sort (CommperBag);
		//统计出战的装备数量
		SetCountFight ();
		ChatBeastBagData ();
	}
	//统计可以上阵的数量
	public void UpdataCountFight(int count){
		// Stores the new allowed battle count and recomputes the used count and card cost; red
		// points are not refreshed here.
		m_data.m_allHelpBattleCount = count;
		SetCountFight ();
	}
	//更新单个神兽
	public void UpdataBeastOne(msg.UpdateBeast oneInfo){
		// Copies score, state and combat attributes into the matching beast's server record, then
		// recomputes counts and red points, since a state change alters what counts as fighting.
		for (int i=0; i<m_data.m_beastInfoList.Count; i++) {
			if(oneInfo.index==m_data.m_beastInfoList[i].m_index){
				m_data.m_beastInfoList[i].beastInfo.score = oneInfo.score;
				m_data.m_beastInfoList[i].beastInfo.state = oneInfo.state;
				m_data.m_beastInfoList[i].beastInfo.combatAttr = oneInfo.combatAttr;
			}
		}
		SetCountFight ();
		ChatBeastBagData ();
	}
	//更新物品
	public void UpdataBeastBadBody(msg.UpdateBItemByUuids listInfo){
		updateIndex++;
		bool isUpdateBeast = false;
		// Index 0 means the bag; any other index names the beast that wears the item. optFlag 1
		// adds, 2 removes and 3 replaces by uuid, and each change is mirrored into the per-part
		// lists.
		for (int i = 0; i < listInfo.updateBItemByUuids.Count; i++) {
			if (listInfo.updateBItemByUuids [i].index == 0) {
				switch (listInfo.updateBItemByUuids[i].optFlag) {
				case 1:
					//1添加--背包
					if (m_beasteBagData.m_beastItem != null) {
						m_beasteBagData.m_beastItem.Add (listInfo.updateBItemByUuids[i].item);
					} else {
						m_beasteBagData.m_beastItem = new List<msg.BSingleItem> ();
						m_beasteBagData.m_beastItem.Add (listInfo.updateBItemByUuids[i].item);
					}
					AddPartBeast(listInfo.updateBItemByUuids[i].item);
					//添加道具飘窗
					if(MainWinUtil.currentFirstPanelListCount()>0){

					}else{
						for(int j=0; j<m_itemList.Count; j++){
							if(m_itemList[j].m_itemId==listInfo.updateBItemByUuids[i].item.itemId.ToString()){
								FlyItemBackPack.CreateFlyItem(m_itemList[j], 0, 0, -2, -2);
							}
						}
					}
					
					break;
				case 2:
					//2删除--背包
					if (m_beasteBagData.m_beastItem != null) {
						for (int j = 0; j < m_beasteBagData.m_beastItem.Count; j++) {
							if (m_beasteBagData.m_beastItem [j].uuid == listInfo.updateBItemByUuids[i].item.uuid) {
								// Only the first item with that uuid is removed from the combined
								// list.
								m_beasteBagData.m_beastItem.Remove (m_beasteBagData.m_beastItem [j]);
								break;
							}
						}
					}
					DelPartBeast(listInfo.updateBItemByUuids[i].item);
					break;
				case 3:
					//3更新--背包
					if (m_beasteBagData.m_beastItem != null) {
						for (int j = 0; j < m_beasteBagData.m_beastItem.Count; j++) {
							if (m_beasteBagData.m_beastItem [j].uuid == listInfo.updateBItemByUuids[i].item.uuid) {
								m_beasteBagData.m_beastItem [j] = listInfo.updateBItemByUuids[i].item;
							}
						}
					}
					UpdatePartBeast(listInfo.updateBItemByUuids[i].item);
					break;
				}
			} else {
				isUpdateBeast = true;
				for (int j = 0; j < m_data.m_beastInfoList.Count; j++) {
					if (m_data.m_beastInfoList [j].m_index == listInfo.updateBItemByUuids[i].index) {
						switch (listInfo.updateBItemByUuids[i].optFlag) {
						case 1:
							//添加显示--穿上
							int n = Convert.ToInt32 (listInfo.updateBItemByUuids[i].item.itemId.ToString().Substring (1, 1));
							if (n < m_data.m_beastInfoList [j].m_listFive.Count + 1) {
								m_data.m_beastInfoList [j].m_listFive [n - 1] = listInfo.updateBItemByUuids[i].item;
							}
							break;
						case 2:
							//2删除--脱下
							for (int k = 0; k < m_data.m_beastInfoList [j].m_listFive.Count; k++) {
								if(m_data.m_beastInfoList[j].m_listFive[k]!=null){
									if (m_data.m_beastInfoList [j].m_listFive [k].uuid == listInfo.updateBItemByUuids[i].item.uuid) {
										m_data.m_beastInfoList [j].m_listFive [k] = null;
									}
								}
							}
							break;
						case 3:
							//更新
							for (int k = 0; k < m_data.m_beastInfoList [j].m_listFive.Count; k++) {
								if(m_data.m_beastInfoList[j].m_listFive[k]!=null){
									if (m_data.m_beastInfoList [j].m_listFive [k].uuid == listInfo.updateBItemByUuids[i].item.uuid) {
										m_data.m_beastInfoList [j].m_listFive [k] = listInfo.updateBItemByUuids[i].item;
									}
								}
							}
							break;
						}
					}
				}
			}
		}
		if (m_beasteBagData.m_beastItem != null) {
			m_beasteBagData.m_beastItem.Sort (CommperBag);
		}
		m_beasteBagData.part_oneBeastItem.Sort (SortByColor);
		m_beasteBagData.part_twoBeastItem.Sort (SortByColor);
		m_beasteBagData.part_thereBeastItem.Sort (SortByColor);
		m_beasteBagData.part_fourBeastItem.Sort (SortByColor);
		m_beasteBagData.part_fiveBeastItem.Sort (SortByColor);
		// Red points are refreshed only on every fourth call, or on the second call when this
		// batch touched no beast. For example, two bag-only updates trigger a refresh on the
		// second, while a batch that touches a beast waits until the fourth. updateIndex then
		// starts again from 0.
		if (updateIndex == 4 || (!isUpdateBeast && updateIndex == 2)) {
			ChatBeastBagData ();
			updateIndex = 0;
		}
	}

	//增加5个部位的 装备背包
	private void AddPartBeast(msg.BSingleItem item){
		// Routes by the id's second character; any character other than 1 to 5 leaves every part
		// list unchanged.
		switch (item.itemId.ToString().Substring(1, 1)) {
		case "1":
			m_beasteBagData.part_oneBeastItem.Add(item);
			break;
		case "2":
			m_beasteBagData.part_twoBeastItem.Add(item);
			break;
		case "3":
			m_beasteBagData.part_thereBeastItem.Add(item);
			break;
		case "4":
			m_beasteBagData.part_fourBeastItem.Add(item);
			break;
		case "5":
			m_beasteBagData.part_fiveBeastItem.Add(item);
			break;
		}
	}
	//更新5个部位的 装备背包
	private void UpdatePartBeast(msg.BSingleItem item){
		// Replaces the first entry with the same uuid in that part's list; an item not already
		// present is not added.
		switch (item.itemId.ToString().Substring (1, 1)) {
		case "1":
			for(int i=0; i<m_beasteBagData.part_oneBeastItem.Count; i++){
				if(m_beasteBagData.part_oneBeastItem[i].uuid==item.uuid){
					m_beasteBagData.part_oneBeastItem[i] = item;
					return;
				}
			}
			break;
		case "2":
			for(int i=0; i<m_beasteBagData.part_twoBeastItem.Count; i++){
				if(m_beasteBagData.part_twoBeastItem[i].uuid==item.uuid){
					m_beasteBagData.part_twoBeastItem[i] = item;
					return;
				}
			}
			break;
		case "3":
			for(int i=0; i<m_beasteBagData.part_thereBeastItem.Count; i++){
				if(m_beasteBagData.part_thereBeastItem[i].uuid==item.uuid){
					m_beasteBagData.part_thereBeastItem[i] = item;
					return;
				}
			}
			break;
		case "4":
			for(int i=0; i<m_beasteBagData.part_fourBeastItem.Count; i++){
				if(m_beasteBagData.part_fourBeastItem[i].uuid==item.uuid){
					m_beasteBagData.part_fourBeastItem[i] = item;
					return;
				}
			}
			break;
		case "5":
			for(int i=0; i<m_beasteBagData.part_fiveBeastItem.Count; i++){
				if(m_beasteBagData.part_fiveBeastItem[i].uuid==item.uuid){
					m_beasteBagData.part_fiveBeastItem[i] = item;
					return;
				}
			}
			break;
		}
	}

	//检查未处理的神兽--红点处理，暂时没有细分成神兽和装备的红点状态
	public void ChatBeastBagData(){
		// onUseBeastList is rebuilt on each call and filled by the checks below through AddBeast.
		// Red point 284 is set several times in sequence, so its final value is true if
		// FindGoodEquip found something; otherwise it is the result for the last state-1 beast,
		// and failing that the activation result.
		onUseBeastList = new List<BeastListInfo> ();
		//原有的 神兽神兽可以升级的，、
		bool isKnowBeast = FindActiviteBeast ();
		RedPointManager.GetInstance ().SetState (284, isKnowBeast);
		for (int i = 0; i < m_data.m_beastInfoList.Count; i++) {
			if(m_data.m_beastInfoList[i].beastInfo.state==1){
				bool isremind = isGoodBeastFinght(m_data.m_beastInfoList[i]);
				RedPointManager.GetInstance().SetState(284, isremind);
			}
		}
		//查找能穿的装备
		bool isHave = FindGoodEquip ();
		if (isHave) {
			RedPointManager.GetInstance().SetState(284, isHave);
		} 
		//查找能强化的装备
		UpdateStrongRedPoint ();
	}

	//查找能穿的装备
	private bool FindGoodEquip(){
		// Looks at each state-2 beast's slots. An empty slot counts at once; a filled slot counts
		// when the bag list for that item's part has a better candidate according to
		// isGoodBeastEquip.
		bool isHave = false;
		//遍历有装备的神兽
		for (int i = 0; i < m_data.m_beastInfoList.Count; i++) {
			if(m_data.m_beastInfoList[i].beastInfo.state==2){
				//遍历神兽的5个部位
				for(int j=0; j<m_data.m_beastInfoList[i].m_listFive.Count; j++){
					if(m_data.m_beastInfoList[i].m_listFive[j]==null){
						isHave = true;
						AddBeast(m_data.m_beastInfoList[i]);
					}else{
						if(m_data.m_beastInfoList[i].m_listFive[j].itemId.ToString().Substring(1,1)=="1"){
							//部位的头
							bool isreform = isGoodBeastEquip(m_beasteBagData.part_oneBeastItem, m_data.m_beastInfoList[i], j);
							if(isreform){
								isHave = true;
								AddBeast(m_data.m_beastInfoList[i]);
							}
						}else if(m_data.m_beastInfoList[i].m_listFive[j].itemId.ToString().Substring(1,1)=="2"){
							//部位胸
							bool isreform = isGoodBeastEquip(m_beasteBagData.part_twoBeastItem, m_data.m_beastInfoList[i], j);
							if(isreform){
								isHave = true;
								AddBeast(m_data.m_beastInfoList[i]);
							}
						}else if(m_data.m_beastInfoList[i].m_listFive[j].itemId.ToString().Substring(1,1)=="3"){
							//部位背
							bool isreform = isGoodBeastEquip(m_beasteBagData.part_thereBeastItem, m_data.m_beastInfoList[i], j);
							if(isreform){
								isHave = true;
								AddBeast(m_data.m_beastInfoList[i]);
							}
						}else if(m_data.m_beastInfoList[i].m_listFive[j].itemId.ToString().Substring(1,1)=="4"){
							//部位腰
							bool isreform = isGoodBeastEquip(m_beasteBagData.part_fourBeastItem, m_data.m_beastInfoList[i], j);
							if(isreform){
								isHave = true;
								AddBeast(m_data.m_beastInfoList[i]);
							}
						}else if(m_data.m_beastInfoList[i].m_listFive[j].itemId.ToString().Substring(1,1)=="5"){
							//部位腿
							bool isreform = isGoodBeastEquip(m_beasteBagData.part_fiveBeastItem, m_data.m_beastInfoList[i], j);
							if(isreform){
								isHave = true;
								AddBeast(m_data.m_beastInfoList[i]);
							}
						}
					}
					// isHave is not reset per beast, so once one beast qualifies, each later beast
					// has only its first slot examined before the loop breaks.
					if(isHave){
						break;
					}
				}
			}
			
		}
		return isHave;
	}

	//查找神兽出战的红点
	private bool FindActiviteBeast(){
		bool isHave = false;
		// Scans from the last beast to the first. A state-0 beast counts when ChatPartEquipInfo
		// passes for all five slots, meaning each slot is filled or could be filled from the bag.
		for (int i = m_data.m_beastInfoList.Count-1; i >= 0; i--) {
			//条件激活--出战--穿戴5个部位
			if(m_data.m_beastInfoList[i].beastInfo.state==0){
				bool isFive = true;
				for(int j=0; j<5; j++){
					if(!ChatPartEquipInfo(i, j)){
						isFive = false;
					}
					if(!isFive){
						break;
					}
				}
				if(isFive){
					//出战状态
					isHave = true;
					AddBeast(m_data.m_beastInfoList[i]);
				}
			}
		}
		return isHave;
	}

	//增加进入神兽数组
	private void AddBeast(BeastListInfo info){
		// Keeps onUseBeastList free of duplicates by comparing m_index.
		for(int i=0; i<onUseBeastList.Count; i++){
			if(onUseBeastList[i].m_index==info.m_index){
				return;
			}
		}
		onUseBeastList.Add (info);
		
	}
	//删除神兽出战数组
	private void RemoveBeast(BeastListInfo info){
		for (int i = 0; i < onUseBeastList.Count; i++) {
			if(onUseBeastList[i].m_index!=info.m_index){
				onUseBeastList.RemoveAt(i);
			}
		}
	}

	//查找配装有没有提供激活的装备
	private bool ChatPartEquipInfo(int i, int j){
		// The loop body does not depend on k, so a filled slot returns true only when the beast's
		// server item list is non-empty.
		for (int k = 0; k < m_data.m_beastInfoList[i].beastInfo.itemList.Count; k++) {
			//如果已经存在药--那么就要满足强化的条件了---暂时不执行验证
			if(m_data.m_beastInfoList[i].m_listFive[j]!=null){
				return true;
			}
		}
		// For an empty slot it judges the bag list for part j+1 by its first entry, which is the
		// highest colour after SortByColor: true if that colour reaches the slot's required colour
		// m_color[j]. An empty list gives false.
		switch (j + 1) {
		case 1:
			for (int k = 0; k < m_beasteBagData.part_oneBeastItem.Count; k++) {
				//低品质的也算
				if(int.Parse(m_beasteBagData.part_oneBeastItem[k].itemId.ToString().Substring(2,1))<m_data.m_beastInfoList[i].m_color[j]){
					return false;
				}
				return true;
			}
			break;
		case 2:
			for (int k = 0; k < m_beasteBagData.part_twoBeastItem.Count; k++) {
				//低品质的也算
				if(int.Parse(m_beasteBagData.part_twoBeastItem[k].itemId.ToString().Substring(2,1))<m_data.m_beastInfoList[i].m_color[j]){
					return false;
				}
				return true;
			}
			break;
		case 3:
			for (int k = 0; k < m_beasteBagData.part_thereBeastItem.Count; k++) {
				//低品质的也算
				if(int.Parse(m_beasteBagData.part_thereBeastItem[k].itemId.ToString().Substring(2,1))<m_data.m_beastInfoList[i].m_color[j]){
					return false;
				}
				return true;
			}
			break;
		case 4:
			for (int k = 0; k < m_beasteBagData.part_fourBeastItem.Count; k++) {
				//低品质的也算
				if(int.Parse(m_beasteBagData.part_fourBeastItem[k].itemId.ToString().Substring(2,1))<m_data.m_beastInfoList[i].m_color[j]){
					return false;
				}
				return true;
			}
			break;
		case 5:
			for (int k = 0; k < m_beasteBagData.part_fiveBeastItem.Count; k++) {
				//低品质的也算
				if(int.Parse(m_beasteBagData.part_fiveBeastItem[k].itemId.ToString().Substring(2,1))<m_data.m_beastInfoList[i].m_color[j]){
					return false;
				}
				return true;
			}
			break;
		}
		return false;
	}

	//判断是装备更好的装备--检查帮战
	public bool isGoodBeastFinght(BeastListInfo beastInfo){
		// A beast is worth flagging either when allowed battles exceed those in use, or when its
		// configured score beats the score of any beast in state 2.
		if (m_data.m_allHelpBattleCount > m_data.m_hasHelpBattleCount) {
			AddBeast(beastInfo);
			return true;
		} else {
			bool isHave = false;
			for(int j=0; j<m_data.m_beastInfoList.Count; j++){
				if(m_data.m_beastInfoList[j].beastInfo.state==2){			
					//检测当前有装备的神兽
					if(beastInfo.m_score>m_data.m_beastInfoList[j].m_score){
						isHave = true;
						AddBeast(beastInfo);
						break;
					}
				}
			}
			return isHave;
		}
	}

	//判断是否是好的装备
	public bool isGoodBeastEquip(List<msg.BSingleItem> listItem,BeastListInfo beast, int j){
		// Decides from the first list entry only, the best one after SortByColor sorting. It
		// returns false if that entry's colour is below the slot's required colour, or if the slot
		// is filled and the entry's score is not strictly higher. An empty list returns false.
		for (int i = 0; i < listItem.Count; i++) {
			//低品质的装备直接pass
			if(int.Parse (listItem[i].itemId.ToString().Substring(2,1)) < beast.m_color[j]){
				return false;
			}
			if(beast.m_listFive[j]!=null){
				//阶级判断
				if(!(listItem[i].iMsg.score>beast.m_listFive[j].iMsg.score)){
					return false;
				}
			}
			return true;
		}
		return false;
	}

	//检查强化是否开启了红点
	public  void UpdateStrongRedPoint(){
		// Expects m_beastItem to exist already, which SetBeastInfoData or the add path in
		// UpdataBeastBadBody ensures. Red point 285 is on only if the bag is non-empty, at least
		// one beast is fighting, and some item on a state-2 beast has a non-null nextStrongAttr.
		if (m_beasteBagData.m_beastItem.Count > 0 && m_data.m_hasHelpBattleCount > 0) {
			bool isRedPoint = false;
			for(int i=0; i<m_data.m_beastInfoList.Count; i++){
				if(m_data.m_beastInfoList[i].beastInfo.state==2){
					for(int j=0; j<m_data.m_beastInfoList[i].beastInfo.itemList.Count; j++){
						if(m_data.m_beastInfoList[i].beastInfo.itemList[j].iMsg.nextStrongAttr!=null){
							isRedPoint = true;
							break;
						}
					}
					if(isRedPoint){
						break;
					}
				}
			}
			RedPointManager.GetInstance().SetState(285, isRedPoint);
		}else{
			RedPointManager.GetInstance().SetState(285, false);
		}
	}

	//删除部位的物品
	private void DelPartBeast(msg.BSingleItem item){
		// Searches every part list regardless of the item's id and removes only the first uuid
		// match.
		for (int i = 0; i < m_beasteBagData.part_oneBeastItem.Count; i++) {
			if(m_beasteBagData.part_oneBeastItem[i].uuid==item.uuid){
				m_beasteBagData.part_oneBeastItem.RemoveAt(i);
				return;
			}
		}
		for (int i = 0; i < m_beasteBagData.part_twoBeastItem.Count; i++) {
			if(m_beasteBagData.part_twoBeastItem[i].uuid==item.uuid){
				m_beasteBagData.part_twoBeastItem.RemoveAt(i);
				return;
			}
		}
		for (int i = 0; i < m_beasteBagData.part_thereBeastItem.Count; i++) {
			if(m_beasteBagData.part_thereBeastItem[i].uuid==item.uuid){
				m_beasteBagData.part_thereBeastItem.RemoveAt(i);
				return;
			}
		}
		for (int i = 0; i < m_beasteBagData.part_fourBeastItem.Count; i++) {
			if(m_beasteBagData.part_fourBeastItem[i].uuid==item.uuid){
				m_beasteBagData.part_fourBeastItem.RemoveAt(i);
				return;
			}
		}
		for (int i = 0; i < m_beasteBagData.part_fiveBeastItem.Count; i++) {
			if(m_beasteBagData.part_fiveBeastItem[i].uuid==item.uuid){
				m_beasteBagData.part_fiveBeastItem.RemoveAt(i);
				return;
			}
		}
	}
	//计算那个帮战的次数
	private void SetCountFight(){
		// Counts state-2 beasts as the used battles, then picks the card cost by offset from
		// m_minFight. For example, with m_allHelpBattleCount 5, m_minFight 3 and m_countList
		// [100,200,300], the offset is 2 and the cost becomes 300. An offset at or past the list
		// end leaves the previous cost.
		m_data.m_hasHelpBattleCount = 0;
		for (int i=0; i<m_data.m_beastInfoList.Count; i++) {
			//2--为出战状态
			if(m_data.m_beastInfoList[i].beastInfo.state == 2){
				m_data.m_hasHelpBattleCount++;
			}
		}
		//消耗数量改变
		int countId = m_data.m_allHelpBattleCount - m_data.m_minFight;
		if (countId < m_countList.Count) {
			m_data.m_costCount = m_countList[countId];
		}
	}

	//得到相应id的神兽信息
	public BeastListInfo GetBeastListInfo(int index){
		// Linear search by m_index; returns null when no beast has that index.
		for (int i = 0; i < m_data.m_beastInfoList.Count; i++) {
			if (index == m_data.m_beastInfoList [i].m_index) {
				return m_data.m_beastInfoList [i];
			}
		}
		return null;
	}

	//得到列表对应的某个装备
	public BeastEquipLeft GetBeastEquipLeft(string uuid)
	{
		// Rebuilds and sorts the full strengthening list on every call before searching it by
		// uuid; returns null when nothing matches.
		List<BeastEquipLeft> infolist = GetStrongList ();
		if (infolist != null) {
			for (int i = 0; i < infolist.Count; i++) {
				if (infolist [i].m_item.uuid == uuid) {
					return infolist [i];
				}
			}
		}
		return null;
	}

	//得到订单是那个神兽那个部位的装备
	public string ReturnColorName(int index, int partNum){
		// partNum is 1-based. The text is a language lookup with the slot's required colour digit
		// appended to a fixed key prefix, followed by the part name. An unknown beast, or a
		// partNum beyond its colour list, gives "".
		BeastListInfo info = GetBeastListInfo (index);
		if (info != null) {
			if (partNum <= info.m_color.Count) {
				return LanUtil.getValue ("28004" + info.m_color [partNum - 1]) + m_partName[partNum -1];
			}
		}
		return "";
	}

	//得到全部强化排好序的神兽
	public List<BeastEquipLeft> GetStrongList()
	{
		// One entry per filled slot of each state-2 beast, with part and colour read from the worn
		// item's id.
		List<BeastEquipLeft> infolist = new List<BeastEquipLeft> ();
		BeastEquipLeft info = null;
		for (int i = 0; i < m_data.m_beastInfoList.Count; i++) {
			//出战状态的神兽
			if(m_data.m_beastInfoList[i].beastInfo.state == 2){
				for(int j=0; j<m_data.m_beastInfoList[i].m_listFive.Count; j++){
					//同一个部位的有阶段的区分--同一个部位的数据
					if(m_data.m_beastInfoList[i].m_listFive[j]!=null){
						info = new BeastEquipLeft();
						info.m_index = m_data.m_beastInfoList[i].m_index;
						info.m_part = Convert.ToInt32(m_data.m_beastInfoList[i].m_listFive[j].itemId.ToString().Substring(1,1));
						info.m_color = Convert.ToInt32(m_data.m_beastInfoList[i].m_listFive[j].itemId.ToString().Substring(2,1));
						info.m_item = m_data.m_beastInfoList[i].m_listFive[j];
						infolist.Add(info);
					}
				}
			}
		}
		// Ordered by colour, then part, then item level, then uuid, each descending, so
		// higher-colour items come first and equal items still get a fixed order.
		if (infolist.Count > 1) {
			infolist.Sort (StrongListCommper);
		}
		return infolist;
	}

	//排序强化的神兽
	private int StrongListCommper(BeastEquipLeft infoOne, BeastEquipLeft infoTwo){
		//阶数
		if (infoOne.m_color > infoTwo.m_color) {
			return -1;
		}else if(infoOne.m_color < infoTwo.m_color){
			return 1;
		}else{
			//部位
			if(infoOne.m_part > infoTwo.m_part){
				return -1;
			}else if(infoOne.m_part < infoTwo.m_part){
				return 1;
			}else{
				//大小--等级只能用这个卡
				if(infoOne.m_item.iMsg.level > infoTwo.m_item.iMsg.level){
					return -1;
				}else if(infoOne.m_item.iMsg.level < infoTwo.m_item.iMsg.level){
					return 1;
				}else{
					//uuid
					if(infoOne.m_item.uuid.CompareTo(infoTwo.m_item.uuid)==1){
						return -1;
					}else if(infoOne.m_item.uuid.CompareTo(infoTwo.m_item.uuid)==-1){
						return 1;
					}else{
						return 0;
					}
				}
			}
		}
	}

	//阶级品质排序--越好的，在前面
	public int SortByColor(msg.BSingleItem oneItem, msg.BSingleItem twoItem){
		// Colour digit descending, then item score descending; equal colour and score compare as
		// 0.
		sortColorOne = Convert.ToInt32 (oneItem.itemId.ToString ().Substring (2, 1));
		sortColorTwo = Convert.ToInt32 (twoItem.itemId.ToString ().Substring (2, 1));
		if (sortColorOne > sortColorTwo) {
			return -1;
		} else if (sortColorOne < sortColorTwo) {
			return 1;
		} else {
			if(oneItem.iMsg.score > twoItem.iMsg.score){
				return -1;
			}else if(oneItem.iMsg.score < twoItem.iMsg.score){
				return 1;
			}else{
				return 0;
			}
		}
	}
	
	//类型品质排序--越好的，在前面
	public int CommperBag(msg.BSingleItem oneItem, msg.BSingleItem twoItem){
		// Orders the bag by type character, then colour, then part, then level, then uuid, all
		// descending. For example, two items of the same type and colour with parts 2 and 5 place
		// the part-5 item first.
		onetype = Convert.ToInt32 (oneItem.itemId.ToString ().Substring (0, 1));
		twotype = Convert.ToInt32 (twoItem.itemId.ToString ().Substring (0, 1));
		if (onetype > twotype) {
			return -1;
		} else if (onetype < twotype) {
			return 1;
		} else{
			colorOne = Convert.ToInt32 (oneItem.itemId.ToString ().Substring (2, 1));
			colorTwo = Convert.ToInt32 (twoItem.itemId.ToString ().Substring (2, 1));
			if (colorOne > colorTwo) {
				return -1;
			} else if (colorOne < colorTwo) {
				return 1;
			} else{
				partOne = Convert.ToInt32(oneItem.itemId.ToString().Substring(1, 1));
				partTwo = Convert.ToInt32(twoItem.itemId.ToString().Substring(1, 1));
				if(partOne > partTwo){
					return -1;
				}else if(partOne < partTwo){
					return 1;
				}else{
					//等级 -- 必须得从高到低
					if(oneItem.iMsg.level > twoItem.iMsg.level){
						return -1;
					}else if(oneItem.iMsg.level < twoItem.iMsg.level){
						return 1;
					}else{
						//用uuid做配置
						if(oneItem.uuid.CompareTo(twoItem.uuid)==1){
							return -1;
						}else if(oneItem.uuid.CompareTo(twoItem.uuid)==-1){
							return 1;
						}else{
							return 0;
						}
					}
				}
			}
		}
	}

	//通过uuid 得到装备信息
	public msg.BSingleItem ReturnBeastEquip(string uuid)
	{
		// Searches the bag first, then every beast's equipped slots; returns null if the uuid is
		// in neither. The bag list must already exist.
		for (int i = 0; i < m_beasteBagData.m_beastItem.Count; i++) {
			if(m_beasteBagData.m_beastItem[i].uuid==uuid){
				return m_beasteBagData.m_beastItem[i];
			}
		}
		//如果在神兽
		for (int i = 0; i < m_data.m_beastInfoList.Count; i++) {
			for(int j=0; j<m_data.m_beastInfoList[i].m_listFive.Count; j++){
				if(m_data.m_beastInfoList[i].m_listFive[j]!=null){
					if(m_data.m_beastInfoList[i].m_listFive[j].uuid==uuid){
						return m_data.m_beastInfoList[i].m_listFive[j];
					}
				}
			}
		}
		return null;
	}

	//显示文字
	public  string ShowAttr(List<msg.LegendAttr> attr, bool isBule = true)
	{
		// The attribute name table is loaded on first use and kept. Each entry maps a key to a
		// label ([0]) and a unit marker ([1]).
		if (legendAttrData == null) {
			legendAttrData = TipsData.getInstance().GetlegendAttrList();
		}
		string des = "";
		if (isBule) {
			// Only positive values are shown, one colour-tagged line each, closed with "[-]". A
			// "%" unit shows value times 100 rounded to one decimal, so 0.1234 becomes 12.3%;
			// other units show the raw value.
			for (int i = 0; i < attr.Count; i++) {
				if(attr[i].value > 0){
					string[] attrstringList = legendAttrData[attr[i].key];
					if(attrstringList[1] == "%"){
						des = des + "[" + "06B0DD"+ "]" + attrstringList[0] + ":" + System.Math.Round((double)(attr[i].value * 100), 1) + "%" + "[-]" + "\n";
					}else{
						des = des + "[" + "06B0DD"+ "]" + attrstringList[0] + ":" + attr[i].value + "[-]" + "\n";
					}
				}
			}
		} else {
			// Same formatting as above, with the second colour tag used when isBule is false.
			for (int i = 0; i < attr.Count; i++) {
				if(attr[i].value > 0){
					string[] attrstringList = legendAttrData[attr[i].key];
					if(attrstringList[1] == "%"){
						des = des + "[" + "FF00F5"+ "]" + attrstringList[0] + ":" + System.Math.Round((double)(attr[i].value * 100), 1) + "%" + "[-]" + "\n";
					}else{
						des = des + "[" + "FF00F5"+ "]" + attrstringList[0] + ":" + attr[i].value + "[-]" + "\n";
					}
				}
			}
		}
		return des;
	}


	/// <summary>
	/// Creates the manager on first use, which runs the constructor and its full config parse;
	/// later calls return the same instance.
	/// </summary>
	public static BeastManager GetInstance(){
		if(instance==null)
			instance = new BeastManager();
		return instance;
	}

}
