/*
 * Builds the data behind the strengthen panel and its shortcut buttons from two config tables and
 * from server messages, kept in a lazily created singleton. The constructor parses config once.
 * parseStrongInfo then rebuilds m_strongServer from a server message: for each system it picks the
 * config tier the player has reached through SetLevelData and the finished checks, and formats a
 * progress string. Button lists come from two sources, red-point ids toggled by BoolIsShowStrong
 * and bag item ids toggled by BoolIsBagFuntion, and ReturnFunction merges them. Both toggles then
 * send "updataStrongButton".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;


public class ResourceData
{
	public string m_iconId;
	public string m_name;
	public string m_toDoStr;
	public string m_getWay;
	public List<string> m_functionType;
}

public class StrongButtonInfo
{
	public int m_redType;
	public string m_functionType;
}

public class StrongManager {
	/// <summary>
	/// Resource entries from the "resource" config, filled once by the constructor and filtered on
	/// each call by ReturnResource.
	/// </summary>
	private List<ResourceData>  m_resourceList = new List<ResourceData>();
	private List<StrongPanelData> m_strongList;
	/// <summary>
	/// Per-system entries parsed from the last server message, in parser order; cleared at the
	/// start of parseStrongInfo.
	/// </summary>
	private List<StrongPanelData> m_strongServer = new List<StrongPanelData>();
	/// <summary>
	/// Shared list that ReturnFunction clears and refills, so every caller gets the same instance
	/// and sees it change on the next call.
	/// </summary>
	private List<string> m_typeList = new List<string> ();
	/// <summary>
	/// Red-point type ids currently switched on by BoolIsShowStrong, kept without duplicates.
	/// </summary>
	public List<int> m_redpointList = new List<int>();
	private object config,configBag;
	public static StrongManager instance;
	/// <summary>
	/// Score comments from "fightDes", indexed in step with m_figtNum by ReturnScore.
	/// </summary>
	private string[] m_figtComm;
	/// <summary>
	/// Ratio thresholds from "fightComment"; ReturnScore picks the highest index whose threshold
	/// the player's ratio reaches.
	/// </summary>
	private float[] m_figtNum;
	/// <summary>
	/// Red-point ids listed under "strongButton"; BoolIsShowStrong ignores any id not in here.
	/// </summary>
	private List<int> m_checkType = new List<int>();
	/// <summary>
	/// Flattened pairs of red-point id and function type, built from "strongSystem".
	/// </summary>
	private List<StrongButtonInfo> m_buttonList = new List<StrongButtonInfo>();
	public string m_strongFuntionType = "NONE";
	/// <summary>
	/// Creates the instance on the first call, and with it parses all config.
	/// </summary>
	public static StrongManager GetInstance()
	{
		if(instance == null)
			instance = new StrongManager();
		return instance;
	}
	/// <summary>
	/// Function types added by bag items; a type stays while at least one tracked bag id maps to
	/// it.
	/// </summary>
	private List<string> m_addTypeList = new List<string> ();
	/// <summary>
	/// Reads "strong" for panel, score and button data, and "strongOther" for the bag item map used
	/// by ReturnFunctionType.
	/// </summary>
	public StrongManager ()
	{
		config = ConfigManager.getInstance().getMiniJson("strong");
		configBag = ConfigManager.getInstance().getMiniJson("strongOther");
		List<object> fightlist = JsonUtil.getMiniObject(config, "fightDes") as List<object>;
		m_figtComm = new string[fightlist.Count];
		for(int i = 0; i < fightlist.Count; i++)
		{
			m_figtComm[i] = fightlist[i].ToString();
		}

		List<object> buttonList = JsonUtil.getMiniObject(config, "strongButton") as List<object>;
		for(int i = 0; i < buttonList.Count; i++)
		{
			// Convert.ToInt32 turns the boxed JSON number into an int whatever numeric type the
			// parser boxed it as.
			int type = Convert.ToInt32(buttonList[i]);
			m_checkType.Add(type);
		}

		SetResourceData (JsonUtil.getMiniObject (config, "resource"));
		List<object> fightlistt = JsonUtil.getMiniObject(config, "fightComment") as List<object>;
		SetFightComment(fightlistt);
		SetButtonData(JsonUtil.getMiniObject(config, "strongSystem"));
	}

	/// <summary>
	/// Resets only the button state (red points, bag types and bag ids); parsed config and
	/// m_strongServer are kept.
	/// </summary>
	public void ClearData()
	{
		m_redpointList.Clear();
		m_addTypeList.Clear();
		m_bagId.Clear();
	}
	/// <summary>
	///	bool型添加按钮
	/// </summary>
	/// <param name="typeR">表id</param>
	/// <param name="IsShow">开启关闭</param>
	public void BoolIsShowStrong(int typeR, bool IsShow)
	{
		// Only ids from the strongButton config that RedPointManager reports as open can change
		// the list.
		if(m_checkType.IndexOf(typeR) == -1)
		{
			return;
		}
		else
		{
			if(!RedPointManager.GetInstance().IsOpen(typeR))
			{
				return;
			}
			// Adds on show if missing and removes on hide if present; a request that would not
			// change the list returns before notifying. Example: showing 5 twice adds 5 once and
			// notifies once.
			if (m_redpointList.IndexOf(typeR) == -1) {
				if(IsShow)
				{
					m_redpointList.Add(typeR);
				}
				else
				{
					return;
				}
			} else {
				if(!IsShow)
				{
					m_redpointList.Remove(typeR);
				}
				else
				{
					return;
				}
			}
			
			AppFacade.getInstance().SendNotification ("updataStrongButton");
			
			// The open button window is refreshed directly only while it is showing the strengthen
			// list.
			if(StrongButtonWindow.m_type == StrongPanelType.Strong)
			{
				StrongButtonWindow.GetInstance().UpdateButton(ReturnFunction());
			}
		}
	}
	
	/// <summary>
	///  获取强化按钮step列表
	/// </summary>
	/// <returns></returns>
	public StrongBttonData GetStrongBttonData()
	{
		
		// Copies ReturnFunction's shared list so the button data does not change when that list is
		// next rebuilt.
		return new StrongBttonData{m_fuctonBtn = new List<string>(ReturnFunction()),m_title = LanUtil.getValue(273054),
			m_panelType = StrongPanelType.Strong};
	}
	
	/// <summary>
	/// 获取强化功能个数
	/// </summary>
	/// <returns>The function count.</returns>
	public int GetFunctionCount()
	{
		return ReturnFunction().Count;
	}
	
	/// <summary>
	/// 强化系统是否包含此功能
	/// </summary>
	/// <returns><c>true</c>, if function type was containsed, <c>false</c> otherwise.</returns>
	/// <param name="type">Type.</param>
	public bool ContainFunctionType(string type)
	{
		return ReturnFunction().Contains(type);
	}
	/// <summary>
	/// Rebuilds the visible function types in a fixed order. BountyCopy comes first when the
	/// Shangjin function is open and Bountychallenge set 1. Red-point types mapped through
	/// GetFunctionType and open in FunctionManager follow, then bag types, which skip the open
	/// check. Duplicates and "NONE" are dropped. Example: red points [5, 7] that both map to "Pet",
	/// plus bag type "Pet", give one "Pet" entry.
	/// </summary>
	public List<string> ReturnFunction()
	{
		m_typeList.Clear();
		if (FunctionManager.GetInstance().IsOpenedFunction("Shangjin") &&canChallengeBounty==1) {
			m_typeList.Add("BountyCopy");
		}
		for(int i = 0; i < m_redpointList.Count; i++)
		{
			string type = GetFunctionType(m_redpointList[i]);
			if(type != "NONE")
			{
				if(!m_typeList.Contains(type))
				{
					if (FunctionManager.GetInstance().IsOpenedFunction (type)) {
						m_typeList.Add(type);
					}
				}
			}
		}
		
		for(int i = 0; i < m_addTypeList.Count; i++)
		{
			if(m_addTypeList[i] != "NONE")
			{
				if(!m_typeList.Contains(m_addTypeList[i]))
				{
					m_typeList.Add(m_addTypeList[i]);
				}
			}
		}
		return m_typeList;
	}
	
	/// <summary>
	/// Linear search that returns the first pair with this red-point id, so an id listed under two
	/// types resolves to the one added first; "NONE" when not found.
	/// </summary>
	public string GetFunctionType(int type)
	{
		for(int i =0 ;i < m_buttonList.Count;i++)
		{
			if(type == m_buttonList[i].m_redType)
			{
				return m_buttonList[i].m_functionType;
			}
		}
		return "NONE";
	}
	/// <summary>
	/// Set only through Bountychallenge; ReturnFunction shows BountyCopy only when it equals 1.
	/// </summary>
	private int canChallengeBounty =0  ;
	public void Bountychallenge(int type)
	{
		canChallengeBounty = type;
	}
	/// <summary>
	/// Scratch fields used by BoolIsBagFuntion; their values carry over between calls.
	/// </summary>
	private string type;
	private bool isHave;
	/// <summary>
	/// Bag item ids currently shown; several ids may map to the same function type.
	/// </summary>
	private List<string> m_bagId = new List<string>();
	/// <summary>
	/// bag型添加按钮
	/// </summary>
	/// <param name="id">从配表读id</param>
	/// <param name="isShow">开关</param>
	public void BoolIsBagFuntion(string id, bool isShow)
	{
		// Maps the item id through the bagInfo table; ids with no mapping are ignored.
		type = ReturnFunctionType (id);
		if (type == "NONE")
		{
			return;
		}
		if (type == "OffLineIncome")
		{
			// OffLineIncome is neither added nor removed while the offline hook time is above
			// 54000.
			if (OffLineHookData.getInstances().hookTime > 54000d)
			{
				return;
			}
		}
		// Hiding a tracked id removes it, but its type stays while another tracked id still maps
		// to it. Example: ids a and b both map to T; hiding a keeps T and returns silently, then
		// hiding b drops T and notifies.
		if(m_bagId.Contains(id))
		{
			if(isShow)
			{
				return;
			}
			m_bagId.Remove(id);
			isHave = false;
			for(int i = 0; i < m_bagId.Count; i++)
			{
				if(ReturnFunctionType(m_bagId[i]) == type)
				{
					isHave = true;
					break;
				}
			}
			if(!isHave)
			{
				if(m_addTypeList.Contains(type))
				{
					m_addTypeList.Remove(type);
				}
			}
			else
			{
				return;
			}
		}
		else
		{
			// Showing a new id always records it, but notifies only when its type was not already
			// listed.
			if(!isShow)
			{
				return;
			}
			m_bagId.Add(id);
			if(m_addTypeList.Contains(type))
			{
				return;
			}
			m_addTypeList.Add(type);
		}
		AppFacade.getInstance().SendNotification ("updataStrongButton");
		
		if(StrongButtonWindow.m_type == StrongPanelType.Strong)
		{
			StrongButtonWindow.GetInstance().UpdateButton(ReturnFunction());
		}
	}
	
	/// <summary>
	/// Each key of the resource object becomes an icon id; toGo lists the function types that make
	/// the entry visible in ReturnResource.
	/// </summary>
	private void SetResourceData(object obj)
	{
		Dictionary<string,object> objd = obj as Dictionary<string,object>;
		ResourceData data = null;
		foreach (KeyValuePair<string, object> item in objd)
		{
			object o = item.Value;
			data = new ResourceData();
			data.m_iconId	= item.Key;
			data.m_name = JsonUtil.getString(o,"name");
			data.m_toDoStr = JsonUtil.getString(o,"toDo");
			data.m_getWay = JsonUtil.getString(o,"getWay");
			List<object> typeList = JsonUtil.getMiniObject(o,"toGo") as List<object>;
			data.m_functionType = new List<string>();
			for(int i = 0;i < typeList.Count;i++)
			{
				string type = typeList[i].ToString();
				data.m_functionType.Add(type);
			}
			m_resourceList.Add(data);
		}
	}
	/// <summary>
	/// Returns a new list, in config order, of the resources that have at least one open function
	/// in their toGo list.
	/// </summary>
	public List<ResourceData> ReturnResource()
	{
		List<ResourceData> r_list = new List<ResourceData>();
		for(int i = 0; i < m_resourceList.Count; i++)
		{
			if(isOpen(m_resourceList[i].m_functionType))
			{
				r_list.Add(m_resourceList[i]);
			}
		}
		return r_list;
	}
	/// <summary>
	/// True as soon as any listed function is open. ZhuangbeiXilian additionally needs PlayerData
	/// with currentCharge of at least 3; otherwise the loop goes on to the next entry. An empty
	/// list gives false.
	/// </summary>
	public bool isOpen(List<string> list)
	{
		for(int i = 0;i < list.Count;i++)
		{
			if(FunctionManager.GetInstance().IsOpenedFunction(list[i]))
			{
				if(list[i] == "ZhuangbeiXilian")
				{
					if (PlayerData.getInstance().data != null) {
						if (PlayerData.getInstance().data.currentCharge >= 3) {
							return true;
						}
					}
				}
				else
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Flattens strongSystem, which maps each function type to a list of red-point ids, into one
	/// StrongButtonInfo per id. Example: {"Pet": [5, 7]} gives (5, Pet) and (7, Pet). Values that
	/// are not lists are skipped, and null input leaves the old list in place.
	/// </summary>
	private void SetButtonData(object obj)
	{
		if(obj == null)
		{
			return;
		}
		m_buttonList.Clear();
		Dictionary<string,object> strongInfoD = obj as Dictionary<string,object>;
		IDictionaryEnumerator ide = strongInfoD.GetEnumerator();  
		StrongButtonInfo data = null;
		string type = "NONE";
		while(ide.MoveNext())  
		{  
			// 键值  
			type = ide.Key as string;  
			// 键值相关的值  
			List<object> redList = ide.Value as List<object>;
			if(redList != null)
			{
				for(int i = 0; i < redList.Count; i++)
				{
					data = new StrongButtonInfo();
					data.m_functionType = type;
					int num = Convert.ToInt32(redList[i]);
					data.m_redType = num;
					m_buttonList.Add(data);
				}
			}
		} 
	}
	
	/// <summary>
	/// Converts each threshold to float with Convert.ToSingle, keeping config order.
	/// </summary>
	private void SetFightComment(List<object> fightList)
	{
		
		m_figtNum = new float[fightList.Count];
		for(int i = 0; i < fightList.Count; i++)
		{
			m_figtNum[i] = Convert.ToSingle(fightList[i]);
		}
	}
	
	/// <summary>
	/// Divides current fighting by AllFight and picks the comment at the highest index whose
	/// threshold the ratio reaches, or index 0 if none. Example: thresholds [0, 0.5, 0.8] with 600
	/// of 1000 give 0.6, so index 1. A zero total gives an infinite or NaN ratio under float
	/// division; NaN matches no threshold and keeps index 0.
	/// </summary>
	public string ReturnScore()
	{
		string comment = "";
		int currentFig = PlayerData.getInstance().data.fighting;
		int allFight = AllFight();
		float cur = currentFig / ((float)allFight);
		int flagi = 0;
		for(int i = 0; i < m_figtNum.Length; i++)
		{
			if(cur >=  m_figtNum[i])
			{
				if(i > flagi)
				{
					flagi = i;
				}
			}
		}
		// m_figtComm needs an entry at every index m_figtNum can select.
		comment = m_figtComm[flagi];
		return comment;
	}
	
	/// <summary>
	/// Sums the second fight value (highFight) of each entry's chosen tier; an entry whose tier has
	/// no fight pair adds nothing.
	/// </summary>
	public int AllFight()
	{
		int sum = 0;
		for(int i = 0; i < m_strongServer.Count; i++)
		{
			if(m_strongServer[i].m_leveData != null)
			{
				if(m_strongServer[i].m_leveData.m_fight.Count >= 2)
				{
					sum += m_strongServer[i].m_leveData.m_fight[1];
				}
			}
		}
		return sum;
	}
	
	/// <summary>
	/// Builds a fresh list on each call, holding only the open entries from the last parsed
	/// message.
	/// </summary>
	public List<StrongPanelData> ReturnShowStrongList()
	{
		m_strongList = new List<StrongPanelData>();
		for(int i = 0; i < m_strongServer.Count; i++)
		{
			if(m_strongServer[i].isOpen)
			{
				m_strongList.Add(m_strongServer[i]);
			}
			
		}
		return m_strongList;
	}
	
	#region
	/// <summary>
	/// A null message keeps the previous entries. Otherwise the list is cleared and refilled in
	/// this fixed order, with each parser reading config entry strong.&lt;id&gt;; the three skill
	/// paths use ids 12 to 14. The taozhuang parser adds nothing. A parser adds its entry only when
	/// SetLevelData finds a tier.
	/// </summary>
	public void parseStrongInfo(msg.StrengThenInfo msg)
	{
		if(msg == null)
		{
			return;
		}
		m_strongServer.Clear();
		parseEquip(msg.equip);
		parseWing(msg.wing);
		parseStrong(msg.strong);
		parseTitleStreng(msg.title);
		parseFayinStreng(msg.fayin);
		parsePet(msg.pet);
		parseRideStreng(msg.ride);
		parseShenbingStreng(msg.shenbing);
		parseGemStrengStreng(msg.gem);
		parseTaoZhuang(msg.taozhuang);
		parseXilian(msg.xilian);
		parseChangMelverixDao(msg.changshengdao, 12);        parseChangMelverixDao(msg.jiugongdao, 13);
		parseChangMelverixDao(msg.shangqingdao, 14);
	}
	
	/// <summary>
	/// Equipment uses a three-part goal of count, color and star, checked by isFinishedThree.
	/// isOpen is always true here, and the progress string counts toward goal[0] until the tier is
	/// finished.
	/// </summary>
	private void parseEquip(msg.EquipStrengThen equip)
	{	
		StrongPanelData data = SetStrongData (1);
		data = SetLevelData (data, equip.count, equip.color, equip.star);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			return;
		}
		data.currentFight = equip.ce;
		data.currentProgress = equip.count;
		data.isOpen = true;
		data.m_finished = isFinishedThree(dc.m_goal, equip.count, equip.color, equip.star);
		data.m_desDo = dc.m_des;
		if(data.m_isShowProgress)
		{
			data.showProgress = ReturnThreeProgress(data.currentProgress,dc.m_goal[0],data.m_finished);
		}
		m_strongServer.Add (data);
	}
	
	/// <summary>
	/// Wing progress is its index, checked against goal[0] alone and shown as a 0/1 or 1/1 step
	/// rather than a count.
	/// </summary>
	private void parseWing(msg.WingStrengThen wing)
	{
		StrongPanelData data = SetStrongData (2);
		data.currentProgress = wing.index;
		data.currentFight = wing.ce;
		data.isOpen = true;
		data = SetLevelData (data, wing.index);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			data.isOpen = false;
			return;
		}
		data.m_desDo = dc.m_des;
		data.m_finished = IsFinished (dc.m_goal, wing.index);
		if(data.m_isShowProgress)
		{
			data.showProgress = ReturnTowProgress(data.m_finished);
		}
		m_strongServer.Add (data);
	}
	
	/// <summary>
	/// Open only when the server code is 0; progress counts the level toward goal[0], capped by
	/// ReturnProgress.
	/// </summary>
	private void parseStrong(msg.StrongStrengthen strong)
	{
		StrongPanelData data = SetStrongData (3);
		data.currentProgress = strong.level;
		data.currentFight = strong.ce;
		data.isOpen = strong.code == 0;
		data = SetLevelData (data, strong.level);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			return;
		}
		data.m_finished = IsFinished (dc.m_goal, strong.level);
		data.m_desDo = dc.m_des;
		if(data.m_isShowProgress)
		{
			data.showProgress = ReturnProgress(data.currentProgress,dc.m_goal[0]);
		}

		m_strongServer.Add (data);
	}
	
	/// <summary>
	/// Titles finish once the title value reaches goal[0], and they show as a single 0/1 or 1/1
	/// step.
	/// </summary>
	private void parseTitleStreng(msg.TitleStrengThen title)
	{
		StrongPanelData data = SetStrongData (4);
		data.currentProgress = title.title;
		data.currentFight = title.ce;
		data.isOpen = title.code == 0;
		data = SetLevelData (data, title.title);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			return;
		}
		data.m_finished = IsFinished (dc.m_goal, title.title);
		data.m_desDo = dc.m_des;
		if(data.m_isShowProgress)
		{
			data.showProgress = ReturnTowProgress(data.m_finished);
		}
		m_strongServer.Add (data);
	}
	/// <summary>
	/// The goal is count then color. The count shows only once color reaches goal[1]; below that
	/// the string reads 0 of goal[0]. Example: goal [5, 3] with color 2 and count 4 gives "(0/5)",
	/// and with color 3 and count 4 gives "(4/5)".
	/// </summary>
	private void parseFayinStreng(msg.FayinStrengThen fayin)
	{
		StrongPanelData data = SetStrongData (5);
		data.currentProgress = fayin.count;
		data.currentFight = fayin.ce;
		data.isOpen = fayin.code == 0;
		data = SetLevelData (data, fayin.count, fayin.color);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			return;
		}
		data.m_desDo = dc.m_des;
		data.m_finished = isFinishedTwo (dc.m_goal, fayin.count, fayin.color);
		if(data.m_isShowProgress)
		{
			if(dc.m_goal.Count == 2)
			{
				if(fayin.color >= dc.m_goal[1])
				{
					data.showProgress = ReturnProgress(data.currentProgress, dc.m_goal[0]);
				}
				else
				{
					data.showProgress = ReturnProgress(0,dc.m_goal[0]);
				}
			}
		}
		m_strongServer.Add (data);
	}
	/// <summary>
	/// 宠物进度
	/// </summary>
	/// <param name="petInfo">Pet.</param>
	private void parsePet(msg.PetStrengThen petInfo)
	{
		StrongPanelData data = SetStrongData (6);
		// Pet star is shifted by one for progress and tier lookup, so star 0 counts as 1; grade
		// takes the color role in the two-part goal.
		data.currentProgress = petInfo.star+1;
		data.currentFight = petInfo.ce;
		data.isOpen = petInfo.code == 0;
		data = SetLevelData(data, petInfo.star+1, petInfo.grade);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			return;
		}
		data.m_desDo = dc.m_des;
		data.m_finished = isFinishedTwo(dc.m_goal, petInfo.star+1, petInfo.grade);
		if(data.m_isShowProgress)
		{
			if(dc.m_goal.Count == 2)
			{
				if(petInfo.grade >= dc.m_goal[1])
				{
					data.showProgress = ReturnProgress(data.currentProgress, dc.m_goal[0]);
				}
				else
				{
					data.showProgress = ReturnProgress(0,dc.m_goal[0]);
				}
			}
		}
		m_strongServer.Add (data);
	}

	/// <summary>
	/// 坐骑进阶
	/// </summary>
	/// <param name="ride">Message.</param>
	private void parseRideStreng(msg.RideStrengThen ride)
	{
		// Ride level is compared with goal[0] alone.
		StrongPanelData data = SetStrongData (7);
		data.currentProgress = ride.level;
		data.currentFight = ride.ce;
		data.isOpen = ride.code == 0;
		data = SetLevelData (data, ride.level);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			return;
		}
		data.m_desDo = dc.m_des;
		data.m_finished = IsFinished (dc.m_goal, ride.level);
		if(data.m_isShowProgress)
		{
			data.showProgress = ReturnProgress(data.currentProgress,dc.m_goal[0]);
		}
		m_strongServer.Add (data);
	}
	
	private void parseShenbingStreng(msg.ShenbingStrengThen shenbing)
	{
		StrongPanelData data = SetStrongData (8);
		data.currentProgress = shenbing.level;
		data.currentFight = shenbing.ce;
		data.isOpen = shenbing.code == 0;
		// The shenbing type takes the color role in the two-part goal.
		data = SetLevelData (data, shenbing.level, shenbing.type);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			return;
		}
		// A goal[0] of 0 means the tier asks only for type to reach goal[1]; progress is then
		// hidden and the finished flag is set from type alone.
		if(dc.m_goal[0] == 0)
		{
			data.m_isShowProgress = false;
			if (shenbing.type >= dc.m_goal [1]) {
				data.m_finished = true;
			} else {
				data.m_finished = false;
			}
		}
		else
		{
			data.m_finished = isFinishedTwo (dc.m_goal, shenbing.level, shenbing.type);
		}
		if(data.m_isShowProgress)
		{
			if(dc.m_goal.Count == 2)
			{
				if(shenbing.type >= dc.m_goal[1])
				{
					if(dc.m_goal[0] == 0)
					{
						data.showProgress = ReturnTowProgress(data.m_finished);
					}
					else
					{
						data.showProgress = ReturnProgress(data.currentProgress,dc.m_goal[0]);
					}
				}
				else
				{
					if(dc.m_goal[0] == 0)
					{
						data.showProgress = ReturnTowProgress(data.m_finished);
					}
					else
					{
						data.showProgress = ReturnProgress(0,dc.m_goal[0]);
					}
				}
			}
		}
		data.m_desDo = dc.m_des;
		m_strongServer.Add (data);
	}
	
	/// <summary>
	/// Gem level is checked against goal[0] only; isOpen is always true.
	/// </summary>
	private void parseGemStrengStreng(msg.GemStrengThen gemInfo)
	{
		StrongPanelData data = SetStrongData (9);
		data.currentProgress = gemInfo.level;
		data.currentFight = gemInfo.ce;
		data.isOpen = true;
		data = SetLevelData (data, gemInfo.level);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			return;
		}
		data.m_desDo = dc.m_des;
		data = SetLevelData (data, gemInfo.level);
		data.m_finished = IsFinished (dc.m_goal, gemInfo.level);
		if(data.m_isShowProgress)
		{
			data.showProgress = ReturnProgress(data.currentProgress,dc.m_goal[0]);
		}
		m_strongServer.Add (data);
		
	}
	
	private void parseTaoZhuang(msg.TaozhuangStrengThen taozhuang)
	{
	}

	/// <summary>
	/// 装备洗炼
	/// </summary>
	/// <param name="xilian">Xilian.</param>
	private void parseXilian(msg.XilianStrengThen xilian)
	{
		// Follows the same count-and-color rule as fayin, except that a goal without two entries
		// shows plain count progress.
		StrongPanelData data = SetStrongData (11);
		data.currentProgress = xilian.count;
		data.currentFight = xilian.ce;
		data.isOpen = xilian.code == 0;
		data = SetLevelData (data, xilian.count, xilian.color);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			return;
		}
		data.m_desDo = dc.m_des;
		data.m_finished = isFinishedTwo (dc.m_goal, xilian.count, xilian.color);
		if(data.m_isShowProgress)
		{
			if(dc.m_goal.Count == 2)
			{
				if(xilian.color >= dc.m_goal[1])
				{
					data.showProgress = ReturnProgress(data.currentProgress, dc.m_goal[0]);
				}
				else
				{
					data.showProgress = ReturnProgress(0,dc.m_goal[0]);
				}
			}
			else 
			{
				data.showProgress = ReturnProgress(data.currentProgress,dc.m_goal[0]);
			}
		}
		m_strongServer.Add (data);
	}

	/// <summary>
	/// The three skill paths share this parser with config id 12, 13 or 14. The open flag becomes
	/// progress 1 or 0, so a tier with goal[0] of 1 finishes as soon as the path opens.
	/// </summary>
	private void parseChangMelverixDao(msg.SkillStrengthen skill, int cout = 12)
	{
		StrongPanelData data = SetStrongData (cout);
		data.currentFight = skill.ce;
		data.isOpen = true;
		if(skill.open)
		{
			data.currentProgress = 1;
		}
		else
		{
			data.currentProgress = 0;
		}
		data = SetLevelData (data, data.currentProgress);
		StrongPanelData.levelData dc = data.m_leveData;
		if(dc == null)
		{
			return;
		}
		data.m_desDo = dc.m_des;
		data.m_finished = IsFinished(dc.m_goal, data.currentProgress);
		if(data.m_isShowProgress)
		{
			data.showProgress = ReturnProgress(data.currentProgress,dc.m_goal[0]);
		}
		m_strongServer.Add (data);
	}

	#endregion
	#region
	/// <summary>
	/// Shows now/first, capped and colored once reached. Example: (3, 5) gives "(3/5)" and (7, 5)
	/// gives "([41ff00]5/5[-])".
	/// </summary>
	private string ReturnProgress(int now, int first)
	{
		if(now >= first)
		{
			return string.Format("([41ff00]{0}/{1}[-])",first,first);
		}
		else
		{
			return string.Format("({0}/{1})",now,first);
		}
	}
	
	/// <summary>
	/// Step display for systems without a count: finished gives the colored "(1/1)", otherwise
	/// "(0/1)".
	/// </summary>
	private string ReturnTowProgress(bool isFinished)
	{
		if(isFinished)
		{
			return "[41ff00](1/1)";
		}
		else
		{
			return "(0/1)";
		}
	}

	/// <summary>
	/// Like ReturnProgress, but chooses the capped form from the finished flag instead of comparing
	/// now with first, since finishing also depends on color and star.
	/// </summary>
	private string ReturnThreeProgress(int now, int first, bool isFinished)
	{
		if(isFinished)
		{
			return string.Format("([41ff00]{0}/{1}[-])",first,first);
		}
		else
		{
			return string.Format("({0}/{1})",now,first);
		}
	}
	
	/// <summary>
	/// Chooses the tier for data.m_leveData. Keys are unlock levels, and each key the player level
	/// reaches is tested with the finished check that matches its goal length. A finished tier
	/// raises the choice to its key; the first reached but unfinished tier is chosen and ends the
	/// loop. Example: keys 1, 30, 60 at player level 40. If tier 1 is done and tier 30 is not, 30
	/// is used; if both are done, 30 still stays, since 60 is not reached. If no key is reached,
	/// sum stays 0 and m_leveData is null unless a key 0 exists.
	/// </summary>
	private StrongPanelData SetLevelData(StrongPanelData data, int count, int color = 0, int level = 0)
	{
		int playLevel = PlayerData.getInstance().data.level;
		int num = 0;
		int sum = 0;
		int goalN = 0;
		bool isFinish = false;
		foreach(int key in data.m_levelList.Keys)
		{
			num = 0;
			if(playLevel >= key)
			{
				goalN = data.m_levelList[key].m_goal.Count;
				switch(goalN)
				{
				case 1:
					isFinish = IsFinished(data.m_levelList[key].m_goal, count);
					break;
				case 2:
					isFinish = isFinishedTwo(data.m_levelList[key].m_goal, count, color);
					break;
				case 3:
					isFinish = isFinishedThree(data.m_levelList[key].m_goal, count, color, level);
					break;
				}
				if(isFinish)
				{
					num = key;
				}
				else 
				{
					if(num == 0)
					{
						sum = key;
					}
					break;
				}
			}
			if(num >= sum)
			{
				sum = num;
			}
		}
		data.m_levelList.TryGetValue(sum, out data.m_leveData);
		return data;
	}

	/// <summary>
	/// The goal is [count, color, star], compared star first, then color, then count. Example: goal
	/// [5, 3, 2] is met by star 3, by star 2 with color 4, or by star 2 with color 3 and count 5 or
	/// more. Any goal whose length is not 3 gives false.
	/// </summary>
	private bool isFinishedThree(List<int> goal, int count, int color, int level)
	{
		if(goal.Count == 3)
		{
			if(level> goal[2])
			{
				return true;
			}
			else if(level == goal[2])
			{
				if(color > goal[1])
				{
					return true;
				}
				if(color == goal[1])
				{
					if(count >= goal[0])
					{
						return true;
					}
					else 
						return false;
				}
				else
					return false;
			}
			else
				return false;
		}
		return false;
	}

	/// <summary>
	/// With a two-part goal [count, color], a higher color finishes outright and an equal color
	/// needs count &gt;= goal[0]. Other goal lengths treat any color above 0 as finished and color
	/// 0 as needing count &gt;= goal[0]; a negative color gives false.
	/// </summary>
	private bool isFinishedTwo(List<int> goal, int count, int color)
	{
		if(goal.Count == 2)
		{
			
			if(color > goal[1])
			{
				return true;
			}
			if(color == goal[1])
			{
				if(count >= goal[0])
				{
					return true;
				}
			}
		}
		else
		{
			if(color >0)
			{
				return true;
			}
			if(color == 0)
			{
				if(count >= goal[0])
				{
					return true;
				}
			}
			else
			{
				return false;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Single-value check: finished when count reaches goal[0], so goal needs at least one entry.
	/// </summary>
	private bool IsFinished(List<int> goal, int count)
	{
		if(count >= goal[0])
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Builds an entry from config path strong.&lt;id&gt; and returns null if that path is missing.
	/// Each key under "level" must parse as an int; it becomes a tier key for SetLevelData.
	/// </summary>
	private StrongPanelData SetStrongData(int m_id)
	{
		object obj = JsonUtil.getMiniObject (config, "strong." + m_id);
		if(obj == null)
		{
			return null;
		}
		StrongPanelData data = new StrongPanelData ();
		data.m_id = m_id;
		data.m_name = JsonUtil.getString (obj, "name");
		data.m_icon = JsonUtil.getString (obj, "icon");
		data.m_toType = JsonUtil.getString (obj, "toGo");
		data.m_isShowProgress = JsonUtil.getBool (obj, "isShowProgress");
		data.m_shorId = JsonUtil.getInt (obj, "shortId");
		data.m_levelList = new Dictionary<int, StrongPanelData.levelData>();
		Dictionary<string, object> levelDic = JsonUtil.getMiniObject (obj, "level") as Dictionary<string, object>;
		foreach (KeyValuePair<string, object> item in levelDic) 
		{
			object levelObj = item.Value;
			
			StrongPanelData.levelData levelData = new StrongPanelData.levelData();
			List<object> goal = JsonUtil.getMiniObject(levelObj, "goal") as List<object>;
			levelData.m_goal = new List<int>();
			for(int i = 0; i < goal.Count; i++)
			{
				levelData.m_goal.Add(int.Parse(goal[i].ToString()));
			}
			// A tier carries fight data only when getBool on "fight" is true; it then holds fight
			// and highFight in that order. Otherwise it gets an empty list, which AllFight and
			// ReturnFightShow treat as having no fight data.
			if(JsonUtil.getBool(levelObj, "fight"))
			{
				levelData.m_fight = new List<int>();
				levelData.m_fight.Add(JsonUtil.getInt(levelObj, "fight"));
				levelData.m_fight.Add(JsonUtil.getInt(levelObj, "highFight"));
			}
			else 
			{
				levelData.m_fight = new List<int>();
			}
			// m_fReplace is set only for a non-empty currentFDes and is otherwise null.
			if(JsonUtil.getString(levelObj, "currentFDes") != "")
			{
				levelData.m_fReplace = JsonUtil.getString(levelObj, "currentFDes");
			}
			levelData.m_des = JsonUtil.getString(levelObj, "toDes");
			
			data.m_levelList.Add(int.Parse(item.Key),levelData);

		}
		return data;
	}
	
	/// <summary>
	/// Shows the tier's fight value while the current fight has not passed it, then highFight. The
	/// result is empty when IsShowF hides the type, the tier is missing or it has no fight data.
	/// Example: fight 1000, highFight 2000 and current 1200 show 2000 after text 310754.
	/// </summary>
	public string ReturnFightShow(StrongPanelData data)
	{
		string returnStr = "";
		StrongPanelData.levelData lData = data.m_leveData;
		if(IsShowF(data.m_toType))
		{
			if(lData == null)
			{
				return returnStr;
			}
			if(lData.m_fight.Count > 0)
			{
				if(lData.m_fight[0] >= data.currentFight)
				{
					returnStr = LanUtil.getValue(310754) + lData.m_fight[0];
				}
				else
				{
					returnStr = LanUtil.getValue(310754) + lData.m_fight[1];
				}
			}
		}

		return returnStr; 
	}
	/// <summary>
	/// Only the DaluoXianli type hides the fight line.
	/// </summary>
	private bool IsShowF(string type)
	{
		switch(type)
		{
		case "DaluoXianli":
			return false;
		}
		return true;
	}
	#endregion
	
	
	
	/// <summary>
	/// Looks the item id up in the bagInfo table of strongOther and returns its function type as a
	/// string, or "NONE" when the table or the id is missing.
	/// </summary>
	public string ReturnFunctionType(string id)
	{
		Dictionary<string,object> dic = JsonUtil.getMiniObject(configBag,"bagInfo") as Dictionary<string,object>;
		if(dic != null)
		{
			if(dic.ContainsKey(id))
			{
				
				return dic[id].ToString();
			}
		}
		return "NONE";
	}
}
