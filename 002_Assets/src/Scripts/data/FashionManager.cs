/*
 * A lazily created singleton that parses the "fashion" config into three slot lists (clothes,
 * weapon, off-hand) and a level table. It merges FashionInfo messages into equipped ids, fight
 * values and red-point states. The constructor must create the lists before SetFashionInfo and
 * SetLevelInfo fill them. UpdataListInfo then fills each entry's item properties and effects for
 * the player's career, and the lookups by id, icon id or level read those lists. UseFashion turns
 * a bag item into an "sChargeFashion" notification carrying a ChangeData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class FashionManager {
	public static FashionManager instance;
	private object config;

	public FashionManager() {
		m_clothesList = new List<FashionVO>();
		m_weaponLidt = new List<FashionVO>();
		m_handList = new List<FashionVO>();
		m_levelList = new List<FashionLevel>();
		m_effectDic = new Dictionary<string, System.Object>();
		m_inBody = new List<int>();
		fight = new List<double>();
		m_resolve = new List<string>();
		// The config is read once here; ClearData re-parses the fashion list from this same
		// object.
		config = ConfigManager.getInstance().getMiniJson("fashion");
		_desAll = JsonUtil.getString(config, "AllDes");
		_LevelDes = JsonUtil.getString(config, "DesLevel");
		// Replaces the dictionary created above. If "effects" is missing or is not a dictionary,
		// the cast leaves m_effectDic null, and UpdataItem skips effects in that case.
		m_effectDic = JsonUtil.getMiniObject(config, "effects") as Dictionary<System.String, System.Object>;
		SetFashionInfo();
		SetLevelInfo();
	}
	/// <summary>
	/// Resets isSendProxy and rebuilds the three slot lists from the cached config, which drops the
	/// item properties UpdataListInfo had filled. m_levelList, m_inBody and the red points are left
	/// as they are.
	/// </summary>
	public void ClearData()
	{
		isSendProxy = false;
		SetFashionInfo();
	}
	public int m_fashionLevel = 0;//时装等级
	public List<FashionVO> m_clothesList;
	public List<FashionVO> m_weaponLidt;
	public List<FashionVO> m_handList;
	public List<FashionLevel> m_levelList;
	public int m_maxLevel;
	public bool isSendProxy = false;
	/// <summary>
	/// Equipped fashion ids in the order the server lists them, with 0 stored as -1 for an empty
	/// slot.
	/// </summary>
	public List<int> m_inBody;
	public bool isHideFashion;
	public double m_fashionExl;
	string _desAll;
	string _LevelDes;
	/// <summary>
	/// Filled from sarkList; FightStr reads indexes 0 to 2, so it needs at least three entries.
	/// </summary>
	List<double> fight;
	public List<string> m_resolve;
	public FashionVO m_bagUseFV;
	public Dictionary<string, System.Object> m_effectDic;
	private ToolVO voNow;
	private FashionVO fNow;
	//切换时装信息的临时变量
	private ChangeData charedata;
	//解析时装信息
	private void SetFashionInfo() {
		m_clothesList.Clear ();
		m_weaponLidt.Clear ();
		m_handList.Clear ();
		List<System.Object> _fashionList = JsonUtil.getMiniObject(config, "fashionList") as List<System.Object>;
		if (_fashionList != null) {
			FashionVO fro = null;
			FashionLevel flo = null;
			for (int i = 0; i < _fashionList.Count; i++) {
				fro = new FashionVO ();
				List<System.Object> _ocuList = JsonUtil.getMiniObject (_fashionList [i], "occ") as List<System.Object>;//兼容性
				fro.m_occuDic = new Dictionary<string, string>();
				if (_ocuList != null) {
					for (int j = 0; j < _ocuList.Count; j++) {
						fro.m_occuDic.Add((j + 1).ToString(),JsonUtil.getString(_ocuList[j],"itemId"));
						List<System.Object> _fashionLevel = JsonUtil.getMiniObject (_ocuList[j], "list") as List<System.Object>;//时装等级的属性
						if (_fashionLevel != null) {
							fro.m_fashionLevel = new List<FashionLevel>();
							for(int k = 0;k < _fashionLevel.Count;k++)
							{
								flo = new FashionLevel();
								// Levels are numbered by position from 1, so the third list
								// element becomes level 3.
								flo.m_Level = Convert.ToInt32(k + 1);
								flo.m_attrList = new List<int>();
								flo.m_showAttrliat = new List<int>();
								Dictionary<String,System.Object> sons = JsonUtil.getMiniObject (_fashionLevel[k], "attr") as Dictionary<String,System.Object>;
								if (sons != null) {
									System.Collections.IDictionaryEnumerator ide =  ((IDictionary)sons).GetEnumerator ();
									int sonValue = 0;
									while (ide.MoveNext ()) {
										// Every value goes into m_attrList, but zeros are left out
										// of m_showAttrliat. For example, values 120, 0, 35 give
										// attr [120,0,35] and show [120,35], in the dictionary's
										// enumeration order.
										sonValue = Convert.ToInt32 (ide.Value);
										flo.m_attrList.Add (sonValue);
										if(sonValue != 0)
										{
											flo.m_showAttrliat.Add(sonValue);
										}
									}
								}
								fro.m_fashionLevel.Add(flo);
							}
						}
					}
				}
				string desvalue = LanUtil.getValue(310362);
				fro.m_des = desvalue;
				fro.m_idInt = Convert.ToInt32 (JsonUtil.getInt (_fashionList [i], "id"));
				// The config type is 1-based. After subtracting 1, the values 0, 1 and 2 pick the
				// clothes, weapon or off-hand list, and m_type is replaced by the matching
				// ToolUtil part constant. Entries of any other type are built but added to no
				// list.
				fro.m_type = JsonUtil.getInt(_fashionList[i],"type") - 1;
				fro.m_exl = JsonUtil.getDouble (_fashionList [i], "exp");
				switch (fro.m_type) {
				case 0:
					fro.m_type = ToolUtil.PART_CLOTH;
					m_clothesList.Add (fro);
					break;
				case 1:
					fro.m_type = ToolUtil.PART_WEAPON_1;
					m_weaponLidt.Add (fro);
					break;
				case 2:
					fro.m_type = ToolUtil.PART_WEAPON_2;
					m_handList.Add (fro);
					break;
				}
			}
		}

	}
	/// <summary>
	/// Reads "fashionLevel", keyed by level-number strings. m_maxLevel is the key count, "allExl"
	/// becomes m_toExl and "Attr" fills m_attrList. It appends without clearing and is called only
	/// from the constructor.
	/// </summary>
	private void SetLevelInfo() {
		//解析时装属性等级信息
		Dictionary<string,System.Object> _fashionLevel = JsonUtil.getMiniObject (config, "fashionLevel") as Dictionary<string,System.Object>;
		if (_fashionLevel != null) {
			FashionLevel flo = null;
			m_maxLevel = _fashionLevel.Count;
			System.Collections.IDictionaryEnumerator ide = ((IDictionary)_fashionLevel).GetEnumerator ();
			while (ide.MoveNext ()) {
				flo = new FashionLevel ();
				flo.m_Level = Convert.ToInt32 (ide.Key);
				flo.m_toExl = JsonUtil.getDouble (ide.Value, "allExl");
				flo.m_attrList = new List<int> ();
				List<System.Object> _levelAttr=JsonUtil.getMiniObject(ide.Value,"Attr") as List<System.Object>;
				if (_levelAttr != null) {
					for (int i = 0; i < _levelAttr.Count; i++) {
						flo.m_attrList.Add (Convert.ToInt32 (_levelAttr [i]));
					}
				}
				m_levelList.Add (flo);
			}
		}
	}
	//更新时装信息
	public void UpdataFashion(FashionInfo data){
		// Clears and rebuilds from the message. m_resolve is cleared but not refilled here, so the
		// resolve red point turns off after each update.
		m_inBody.Clear ();
		fight.Clear ();
		m_resolve.Clear ();
		// Each show entry is appended through SetCloth's default index -1, so m_inBody follows
		// showList order.
		foreach (FactionShow show in data.show.showList)
			SetCloth (show.id);
		foreach (FashionSark sark in data.sarkList)
			fight.Add (sark.fight);
		// The red points are computed after the lists are rebuilt, from each entry's
		// m_canActivity.
		UpdataClothRedPoint ();//刷新时装item红点
		UpdataWeaponRedPoint();//刷新武器item红点
		UpdataHandRedPoint();//刷新副武器item红点
		UpdataResovelRedPoint ();//刷新分解红点
	}
	/// <summary>
	/// Applies the player's current career to all three lists; the config parse itself sets no item
	/// properties.
	/// </summary>
	public void UpdataListInfo(){

		UpdataItem (PlayerData.getInstance ().data.career, m_clothesList);
		UpdataItem (PlayerData.getInstance ().data.career, m_handList);
		UpdataItem (PlayerData.getInstance ().data.career, m_weaponLidt);
	}

	/// <summary>
	/// Only entries with an item id for this career (the key is occ as a string) are updated:
	/// MoreUtil.props copies the item into the entry, m_occu takes the item's career, and effects
	/// are attached by slot type. Other entries are left untouched.
	/// </summary>
	public void UpdataItem(int occ,List<FashionVO> m_listF){
		if (m_listF != null) {
			for (int i = 0; i < m_listF.Count; i++) {
				
				//为属性赋值
				if(m_listF[i].m_occuDic.ContainsKey(occ.ToString()))
				{
					String voItemId = m_listF[i].m_occuDic[occ.ToString()];
					MoreUtil.props(voItemId,m_listF[i]);
					m_listF[i].m_occu = m_listF[i].m_occuFashion;
					if(m_effectDic != null)
					{
						if(m_effectDic.ContainsKey(voItemId))
						{
							// Type 7 stores the clothes effect name in a one-key dictionary, or
							// sets efffects to null when the name is empty. Types 1 and 2 take the
							// weapon or off-hand effect dictionary, and any other type keeps its
							// previous efffects.
							switch(m_listF[i].m_type)
							{
							case 7:
								if(JsonUtil.getString(m_effectDic[voItemId],"effectsClothesName") != "")
								{
									m_listF[i].efffects = new Dictionary<string,System.Object>();
									m_listF[i].efffects.Add("name",JsonUtil.getString(m_effectDic[voItemId],"effectsClothesName"));
								}else{
									m_listF[i].efffects = null;
								}
								break;
							case 1:
								m_listF[i].efffects = new Dictionary<string,System.Object>();
								m_listF[i].efffects = JsonUtil.getMiniObject(m_effectDic[voItemId],"effectsWeapon") as Dictionary<string,System.Object>;
								break;
							case 2:
								m_listF[i].efffects = new Dictionary<string,System.Object>();
								m_listF[i].efffects = JsonUtil.getMiniObject(m_effectDic[voItemId],"effectsHand") as Dictionary<string,System.Object>;
								break;
							}
						}
					}
				}

			}
		}
	}

	/// <summary>
	/// 更新时装红点信息
	/// </summary>
	public void UpdataClothRedPoint(){
		// Stops at the first clothes entry with m_canActivity > 0 and lights the red point;
		// otherwise it clears it. The weapon and off-hand versions below follow the same pattern.
		for (int i = 0; i < m_clothesList.Count; i++) {
			if(m_clothesList[i].m_canActivity > 0){
				RedPointManager.GetInstance().SetState(RedPointType.ClothFahion, true);
				return;
			}
		}
		RedPointManager.GetInstance().SetState(RedPointType.ClothFahion, false);
	}
	public void UpdataWeaponRedPoint()
	{
		for (int i = 0; i < m_weaponLidt.Count; i++) {
			if(m_weaponLidt[i].m_canActivity > 0){
				RedPointManager.GetInstance().SetState(RedPointType.WeaponFahion, true);
				return;
			}
		}
		RedPointManager.GetInstance().SetState(RedPointType.WeaponFahion, false);
	}
	public void UpdataHandRedPoint()
	{
		for (int i = 0; i < m_handList.Count; i++) {
			if(m_handList[i].m_canActivity > 0){
				RedPointManager.GetInstance().SetState(RedPointType.HandFahion, true);
				return;
			}
		}
		RedPointManager.GetInstance().SetState(RedPointType.HandFahion, false);
	}
	public void UpdataResovelRedPoint(){
		if (m_resolve.Count > 0) {
			RedPointManager.GetInstance().SetState(RedPointType.ResolveFashion, true);
		} else {
			RedPointManager.GetInstance().SetState(RedPointType.ResolveFashion, false);
		}
	}
	/// <summary>
	/// 刷新显隐
	/// </summary>
	/// <param name="state">1表示为隐藏,0表示为显示.</param>
	public void UpdataHideShow(int state){
		// Any state other than 1, including 2, counts as shown.
		isHideFashion = (state == 1) ? true : false;
	}

	/// <summary>
	/// With index &lt; 0 the id is appended. With index &gt;= 0 it replaces a slot only when
	/// m_inBody holds exactly three entries; otherwise the call does nothing. For example,
	/// SetCloth(0,1) on [5,6,7] gives [5,-1,7].
	/// </summary>
	public void SetCloth(int id,int index = -1){
		if (index < 0) {//id=itemid,index小于0表示添加，而否则为替换
			if(id == 0){//0为脱下
				m_inBody.Add(-1);
			}else{
				m_inBody.Add(id);
			}
		}else{
			if(m_inBody.Count == 3){
				if(id == 0){//0为脱下
					m_inBody[index]=-1;
				}else{
					m_inBody[index]=id;
				}
			}
		}
	}
	/// <summary>
	/// Returns true when id is in m_inBody; passing -1 matches an empty slot.
	/// </summary>
	private bool ReturnIsCloth(int id){
		for (int i = 0; i < m_inBody.Count; i++) {
			if(id == m_inBody[i])
			{
				return true;
			}
		}
		return false;
	}
	//时装全局属性
	public String FightStr()
	{
		// Fills the "AllDes" template with the first three fight values, so fight must hold at
		// least three.
		return string.Format(_desAll,fight[0],fight[1],fight[2]);
	}
	//时装等级属性
	public String ArrtStr(int level){
		// Fills the "DesLevel" template with the level's m_attrList in order; the level must
		// exist, because ReturnLevel returns null otherwise.
		FashionLevel _level = ReturnLevel (level);
		object[] arr = new object[_level.m_attrList.Count];
		for(int i = 0;i < _level.m_attrList.Count;i ++)
		{
			arr[i] = _level.m_attrList[i];
		}
        String str = string.Format (_LevelDes,arr);
		return str;
	}
	/// <summary>
	/// Returns the first level whose m_Level matches, or null.
	/// </summary>
	public FashionLevel ReturnLevel(int level){
		FashionLevel f = m_levelList.Find (delegate(FashionLevel fl) {
			return fl.m_Level == level;
		});
		return f;
	}
	/// <summary>
	/// Searches clothes, then weapon, then off-hand; the first match on m_idInt wins, and null is
	/// returned when nothing matches.
	/// </summary>
	public FashionVO ReturnInfo(int id){
		FashionVO f = null;
		f = m_clothesList.Find (delegate(FashionVO fv) {
			return fv.m_idInt == id;
		});
		if(f == null)
		{
			f = m_weaponLidt.Find(delegate(FashionVO fv) {
				return fv.m_idInt == id;
			});
			if(f == null)
			{
				f = m_handList.Find(delegate(FashionVO fv) {
					return fv.m_idInt == id;
				});
			}
		}
		return f;
	}
	/// <summary>
	/// First compares each entry's inherited id field with iconId. If none match, it treats iconId
	/// as a bag item whose valueList[0] holds the fashion id, and builds a view for that item's
	/// career through GetFashionVo.
	/// </summary>
	public FashionVO ReturnFashionVo(String iconId){
		FashionVO f = null;
		f = m_clothesList.Find (delegate(FashionVO fv) {
			return fv.id == iconId;
		});
		if(f == null)
		{
			f = m_weaponLidt.Find(delegate(FashionVO fv) {
				return fv.id == iconId;
			});
			if(f == null)
			{
				f = m_handList.Find(delegate(FashionVO fv) {
					return fv.id == iconId;
				});
				if(f == null)
				{
					ToolVO vo = MoreUtil.getVoById(iconId);
					if(vo != null && vo.valueList != null)
					{
						if(vo.valueList.Count >0)
						{
							f = GetFashionVo((int)vo.valueList[0],vo.m_occuFashion);
						}
					}
				}
			}
		}

		return f;

	}
	public Dictionary<int,FashionVO> GetFashionList(string itemid)
	{
		return GetFashionList(itemid, 1);
	}

	/// <summary>
	/// Types 1, 2 and 3 map to the clothes, weapon and off-hand part constants, and any other type
	/// uses key 1. The result always has one entry, and its value may be null.
	/// </summary>
	public Dictionary<int,FashionVO> GetFashionList(string itemid,int type)
	{
		Dictionary<int,FashionVO> dict=new Dictionary<int,FashionVO>();
		int typename=1;
		if(type==1)
		{
			typename=ToolUtil.PART_CLOTH;
		}
		if(type==2)
		{
			typename=ToolUtil.PART_WEAPON_1;
		}
		if(type==3)
		{
			typename=ToolUtil.PART_WEAPON_2;
		}
		FashionVO fvoO=ReturnFashionVo(itemid);
		dict.Add(typename,fvoO);
		return dict;
	}

	public LuaInterface.LuaTable GetFashionListLuatable(string itemid,int type)
	{
		return LuaUtil.createLuaTable(GetFashionList(itemid,type));
	}
	public static FashionManager GetInstance() {
		if (instance == null)
			instance = new FashionManager ();
		return instance;
	}
	/// <summary>
	/// When the cached entry's career differs, returns a new FashionVO for occo. It has zeroed
	/// activation fields, a new list holding the same FashionLevel objects, and item properties
	/// from occo's item. Otherwise it refreshes the cached entry in place and returns it. occo must
	/// be a key in m_occuDic or the lookup throws.
	/// </summary>
	public FashionVO RetrunFashionVo(int id,int occo){
		FashionVO f1 = ReturnInfo (id);
		if (f1 != null) {
			if (f1.m_occu != occo) {
				FashionVO f = new FashionVO ();
				f.m_idInt = f1.m_idInt;
				f.m_occu = occo;
				f.m_canActivity = 0;
				f.m_activityCont = 0;
				f.m_exl = f1.m_exl;
				f.m_isClothes = false;
				f.m_fashionLevel = new List<FashionLevel>(f1.m_fashionLevel);
				f.m_des = f1.m_des;
				f.m_type = f1.m_type;
				String voItemId = f1.m_occuDic[occo.ToString()];
				MoreUtil.props(f1.m_occuDic[occo.ToString()],f);
				return f;
			}else{
				String voItemId = f1.m_occuDic[occo.ToString()];
				MoreUtil.props(f1.m_occuDic[occo.ToString()],f1);
			}
		}
		return f1;
	}

	/// <summary>
	/// Same as RetrunFashionVo, except that an entry already for this career is returned without
	/// being refreshed.
	/// </summary>
	public FashionVO GetFashionVo(int id, int occo)
	{
		FashionVO f1 = ReturnInfo (id);
		if (f1 != null) {
			if (f1.m_occu != occo) {
				FashionVO f = new FashionVO ();
				f.m_idInt = f1.m_idInt;
				f.m_occu = occo;
				f.m_canActivity = 0;
				f.m_activityCont = 0;
				f.m_exl = f1.m_exl;
				f.m_isClothes = false;
				f.m_fashionLevel = new List<FashionLevel>(f1.m_fashionLevel);
				f.m_des = f1.m_des;
				f.m_type = f1.m_type;
				MoreUtil.props(f1.m_occuDic[occo.ToString()],f);
				return f;
			}
		}
		return  f1;
	}
	/// <summary>
	/// With m_activityCont &gt; 0, m_isClothes picks the T or C button and m_canActivity &gt; 0
	/// picks its J variant; with no count, only FASHIONJ or DEFAULT is possible. For example, count
	/// 2, not clothes and can 1 gives FASHIONJC.
	/// </summary>
	public PackConfig.cellClickType ReturnTipBtn(FashionVO info){
		PackConfig.cellClickType cellClick = PackConfig.cellClickType.DEFAULT;
		if (info == null) {
			return cellClick;
		}
		if(info.m_activityCont > 0){
			if(info.m_isClothes){
				if(info.m_canActivity > 0){
					cellClick = PackConfig.cellClickType.FASHIONJT;
				}else{
					cellClick = PackConfig.cellClickType.FASHIONT;
				}
			}else{
				if(info.m_canActivity > 0){
					cellClick = PackConfig.cellClickType.FASHIONJC;
				}else{
					cellClick = PackConfig.cellClickType.FASHIONC;
				}
			}
		}else{
			if(info.m_canActivity > 0){
				cellClick = PackConfig.cellClickType.FASHIONJ;
			}
		}
		return cellClick;
	}
	/// <summary>
	/// Fills m_des with the non-zero attribute values of the level equal to count; returns "" when
	/// vo is null or no level matches.
	/// </summary>
	public string GetStrr(FashionVO vo,int count)
	{
		string s = "";
		if (vo != null) {
			for (int i = 0; i < vo.m_fashionLevel.Count; i++) {
				if (count == vo.m_fashionLevel [i].m_Level) {
					object[] arr = new object[vo.m_fashionLevel [i].m_showAttrliat.Count];
					for (int j = 0; j < vo.m_fashionLevel [i].m_showAttrliat.Count; j++) {
						arr [j] = vo.m_fashionLevel [i].m_showAttrliat [j];
					}
					s = string.Format (vo.m_des, arr);
					return s;
				}
			}
		}
		return s;
	}
	/// <summary>
	/// Reads the bag item's fashion id from valueList[0] and its career, then sends
	/// "sChargeFashion" with m_state 0. It sends only when the player's slot for that m_type is
	/// missing, null or holds a different fashion; choosing the equipped fashion sends nothing.
	/// </summary>
	public void UseFashion(String id)
	{
		voNow = MoreUtil.PackVo (id);
		fNow = new FashionVO ();
		fNow = GetFashionVo ((int)voNow.valueList [0], voNow.m_occuFashion);
		if(PlayerData.getInstance().data.fashionList.ContainsKey(fNow.m_type) && PlayerData.getInstance().data.fashionList[fNow.m_type] != null)
		{
			if(fNow.m_idInt != PlayerData.getInstance().data.fashionList[fNow.m_type].m_idInt)
			{
				charedata = new ChangeData();
				charedata.m_id = fNow.m_idInt;
				charedata.m_state = 0;
				AppFacade.getInstance ().SendNotification ("sChargeFashion",charedata);
			}
		}else{
			//等于null的时候
			
			charedata = new ChangeData();
			charedata.m_id = fNow.m_idInt;
			charedata.m_state = 0;
			AppFacade.getInstance().SendNotification("sChargeFashion",charedata);
		}
	 
	}
	/// <summary>
	/// Applies the same type-based effect selection as UpdataItem to one entry and returns the vo
	/// passed in; itemId must be looked up in a non-null m_effectDic.
	/// </summary>
	public FashionVO SetEffectData(string itemId,FashionVO vo){

			if(m_effectDic.ContainsKey(itemId))
			{
				switch(vo.m_type)
				{
				case 7:
				if(JsonUtil.getString(m_effectDic[itemId],"effectsClothesName") != "")
					{
						vo.efffects = new Dictionary<string,System.Object>();
						vo.efffects.Add("name",JsonUtil.getString(m_effectDic[itemId],"effectsClothesName"));
					}else{
						vo.efffects = null;
					}
					break;
				case 1:
					vo.efffects = new Dictionary<string,System.Object>();
					vo.efffects = JsonUtil.getMiniObject(m_effectDic[itemId],"effectsWeapon") as Dictionary<string,System.Object>;
					break;
				case 2:
					vo.efffects = new Dictionary<string,System.Object>();
					vo.efffects = JsonUtil.getMiniObject(m_effectDic[itemId],"effectsHand") as Dictionary<string,System.Object>;
					break;
				}
			}
	
		return vo;
	}
}
