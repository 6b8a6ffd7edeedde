/*
 * Keeps the single shared state of the innate skill trees and decides which skills can be raised.
 * SetServerData takes a server InbornInfo and resets the free and used point counts. It records
 * every skill, pushes the server levels into InnateConfig's skill entries, reloads the class, part
 * and skill tree from InnateConfig, recomputes each part's invested total, links skills to their
 * prerequisites and then refreshes red points. ChatSkillActive and UpdateSkillRedPoint share one
 * unlock test: the prerequisite's level, the player's attribute for the skill's class, and the
 * points already invested in the required part. The remaining helpers turn skill ids or part enums
 * into localized names.
 */
using System.Collections.Generic;

public class InnateManager
{
	/// <summary>
	/// Flat copy of every skill entry from the last SetServerData call; it is cleared first, so
	/// repeated calls do not pile up entries.
	/// </summary>
	public List< msg.InbornSkill> serverData=new List<msg.InbornSkill>();
	private static InnateManager instance;
	
	/// <summary>
	/// Class, part and skill tree taken from InnateConfig in SetServerData; it is null until then,
	/// and several methods below index it without a null check.
	/// </summary>
	public List<InnateClass> innateSkillList;
	
	/// <summary>
	/// Unspent points reported by the server; a value of zero or less suppresses every red point.
	/// </summary>
	public int freePoint;
	/// <summary>
	/// Sum of all skill levels reported by the server, rebuilt from zero in each SetServerData
	/// call.
	/// </summary>
	public int useTotlePoint;
	public InnateType currentInnateType;
	public struct InnateSkillTotlePoint
	{
		public InnateType innateType;
		public InnateAtr InateAtr;
		public int totlePoint;
	}

	public List<InnateSkillTotlePoint> innateTotlePoint;
	private InnateManager()
	{
	}
	/// <summary>
	/// Created on the first call and reused by every later call.
	/// </summary>
	public static InnateManager getInstance()
	{
		if (instance == null)
		{
			instance = new InnateManager();
		}
		return instance;
	}
	/// <summary>
	/// 后端传送服务器数据
	/// </summary>
	/// <param name="s_data"></param>
	public void SetServerData(msg.InbornInfo s_data)
	{
		// The counts and serverData are reset before the walk, so the result depends only on this
		// message.
		freePoint = s_data.remianPoint;
		useTotlePoint = 0;
		serverData.Clear();
		innateSkillList = InnateConfig.getInstance().getInnateUIConfig();
		for (int i = 0; i < s_data.inbornTypes.Count; i++)//遍历服务器发送过来的类型
		{
			for (int j = 0; j < s_data.inbornTypes[i].inbornIdxs.Count; j++)//遍历具体类型的天赋
			{
				for (int k = 0; k < s_data.inbornTypes[i].inbornIdxs[j].skills.Count; k++)//天赋具体等级
				{

					serverData.Add(s_data.inbornTypes[i].inbornIdxs[j].skills[k]);//将天赋加入code中
					// Example: skills at levels 2, 3 and 1 give useTotlePoint 6.
					useTotlePoint += s_data.inbornTypes[i].inbornIdxs[j].skills[k].level;

					// The numeric skillId is compared as a string with the config id. Only the
					// first matching config entry is updated, and a skill with no config entry is
					// still counted above.
					for (int j1 = 0; j1 < InnateConfig.getInstance().totleInnateSkill.Count; j1++)
					{
						if(s_data.inbornTypes[i].inbornIdxs[j].skills[k].skillId.ToString() == InnateConfig.getInstance().totleInnateSkill[j1].id)
						{
							InnateConfig.getInstance().totleInnateSkill[j1].currentLv = s_data.inbornTypes[i].inbornIdxs[j].skills[k].level;
							InnateConfig.getInstance().SetInnateSkillValue(InnateConfig.getInstance().totleInnateSkill[j1]);
							break;
						}
					}
					
				}

			}

		}

		// Second pass over the tree: each part's total restarts at zero and becomes the sum of its
		// skills' currentLv, so levels 2 and 3 give 5. The same pass links each skill to its
		// prerequisite.
		for (int i = 0; i < innateSkillList.Count; i++)
		{

			for (int j = 0; j < innateSkillList[i].InnatePart.Count; j++)
			{

				innateSkillList[i].InnatePart[j].totlePoint = 0;
				
				for (int k = 0; k < innateSkillList[i].InnatePart[j].skillList.Count; k++)
				{

					InnateSkillVo vo = innateSkillList[i].InnatePart[j].skillList[k];
					innateSkillList[i].InnatePart[j].totlePoint += vo.currentLv;
					getNowInnateSkillBy_VO(ref vo);

					innateSkillList[i].InnatePart[j].skillList[k] = vo;
					
				}
			}
		}
		// Red points come last because they read the part totals and prerequisite links set above.
		UpdateInnateSkillRedPoint();
	}
	/// <summary>
	/// 判断技能前提条件是否成立
	/// </summary>
	/// <param name="skillVo"></param>
	/// <returns></returns>
	public bool ChatSkillActive(InnateSkillVo skillVo)
	{
		// A missing prerequisite counts as met; otherwise its currentLv must reach
		// PreInnateNeedLv. For example, a need of 3 against level 2 returns false at once.
		bool pre = false;
		if (skillVo.preSkill != null)
		{
			//前置技能等级
			int needPreLevel = skillVo.PreInnateNeedLv;
			int nowPreLv = skillVo.preSkill.currentLv;
			if (nowPreLv < needPreLevel)
			{
				return false;
			}
			else
			{
				pre = true;
			}
		}
		else
		{
			pre = true;
		}
		if (pre)
		{
			//角色四系属性点数
			bool roleStrength = ChatFourAtr(skillVo);


			//技能所在部位的已投入的属性点
			int skillUsePoint = skillVo.needInnatePoint.totlePoint;//需要的部位属性点

			// The red point flag returned through ref is not used by this check.
			bool redspoit = false;
			// 当前技能花费的属性点
			int nowSkillPoint = GetInnateskillUsePoint(skillVo.innateType, skillVo.needInnatePoint.InateAtr,ref redspoit);
			if (roleStrength && nowSkillPoint >= skillUsePoint)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			return false;
		}
	}

	
	
	/// <summary>
	/// 更新技能前置技能指针
	/// </summary>
	public void UpdatePerSkillData()
	{
		if (innateSkillList == null)
		{
			return;
		}
		for (int i = 0; i < innateSkillList.Count; i++)
		{
			for (int j = 0; j < innateSkillList[i].InnatePart.Count; j++)
			{
				for (int k = 0; k < innateSkillList[i].InnatePart[j].skillList.Count; k++)
				{
					InnateSkillVo skill = innateSkillList[i].InnatePart[j].skillList[k];
					// A null or empty preSkillID sets preSkill to null, whereas
					// getNowInnateSkillBy_VO leaves preSkill unchanged when nothing matches.
					skill.preSkill = getNowInnateSkillBy_Id(skill.preSkillID);
				}
			}
		}
	}

	public void GetCurrentInnateClass(InnateSkillVo vo)
	{
		currentInnateType=vo.innateType;
	}
	/// <summary>
	/// 更新属性面板的红点
	/// </summary>
	/// <param name="vo"></param>
	public void UpdateRedPoint_Atr(InnateSkillVo vo)
	{
		//如果技能升级导致，整个页面属性的红点状态发生变化
		bool RedPoint = false;
		// Re-evaluates each skill's red point in the part whose class and InateAtr match vo;
		// UpdateSkillRedPoint sets the per-skill flags.
		for (int i = 0; i < innateSkillList.Count; i++)
		{
			if (innateSkillList[i].innateType == vo.innateType)
			{
				for (int j = 0; j < innateSkillList[i].InnatePart.Count; j++)
				{
					if (innateSkillList[i].InnatePart[j].InateAtr == vo.inateAtr)
					{
						UpdateSkillRedPoint(ref RedPoint, i, j);
					}
				}
			}
		}
	}
	/// <summary>
	/// 更新天赋界面的所有红点
	/// </summary>
	public void UpdateInnateSkillRedPoint()
	{
		if (innateSkillList == null)
		{
			return;
		}
		//首次进入天赋界面 技能面板的红点状态确认
		bool skillType = false;
		for (int i = 0; i < innateSkillList.Count; i++)
		{
			for (int j = 0; j < innateSkillList[i].InnatePart.Count; j++)
			{
				bool redpoint = UpdateSkillRedPoint(ref skillType, i, j);
				innateSkillList[i].InnatePart[j].isRedPoint = redpoint;
			}
		}
		// The combined flag is handed to the shared red point state under this fixed key.
		RedPointManager.GetInstance().SetState(287, skillType);
	}

	/// <summary>
	/// Applies the unlock test to every skill of part j in class i and marks a skill red only if it
	/// also has levels left and freePoint is positive. It returns whether this part has a red skill
	/// and in that case also sets the caller's isRedPoint to true, never back to false.
	/// </summary>
	private bool UpdateSkillRedPoint(ref bool isRedPoint,int i, int j)
	{
		bool isredpoint = false;
		for (int k = 0; k < innateSkillList[i].InnatePart[j].skillList.Count; k++)
		{
			InnateSkillVo vo = innateSkillList[i].InnatePart[j].skillList[k];
			bool pre = false;
			if (vo.preSkill != null)
			{
				//前置技能等级
				int needPreLevel = vo.PreInnateNeedLv;
				int nowPreLv = vo.preSkill.currentLv;
				if (nowPreLv < needPreLevel)
				{
					vo.isRedPoint = false;
					// A skill blocked by its prerequisite has its flag cleared, and the remaining
					// checks are skipped.
					continue;
				}
				else
				{
					pre = true;
				}
			}
			else
			{
				pre = true;
			}
			if (pre)
			{
				//角色四系属性点数
				bool roleStrength = ChatFourAtr(vo);


				//技能所在部位的已投入的属性点
				int skillUsePoint = vo.needInnatePoint.totlePoint;//需要的部位属性点
				bool reds = false;
				// 当前技能花费的属性点
				int nowSkillPoint = GetInnateskillUsePoint(vo.innateType, vo.needInnatePoint.InateAtr, ref reds);
				
				int lv = vo.currentLv;
				int maxLv = vo.maxLv;
				// Example: level 4 of max 5 with freePoint 1 is red; level 5 of 5, or freePoint 0,
				// is not.
				if (roleStrength && nowSkillPoint >= skillUsePoint)
				{
					 if (lv < maxLv && freePoint>0)
					 {
						 vo.isRedPoint = true;
						 isredpoint = true;	
						 isRedPoint = true;
					 }
					 else
					 {
						 vo.isRedPoint = false;
					 }
				}
				else
				{
					vo.isRedPoint = false;
				}
			}
		}
		return isredpoint;
	}
	/// <summary>
	/// Compares the player's attribute for the skill's class with needPoint; power 30 against
	/// needPoint 40 returns false. A type outside the four cases also returns false.
	/// </summary>
	public bool ChatFourAtr(InnateSkillVo skillVo)
	{
		switch (skillVo.innateType)
		{
			case InnateType.Power:
				if (PlayerData.getInstance().data.power >= skillVo.needPoint)
				{
					return true;
				}
				break;
			case InnateType.Agile:
				if (PlayerData.getInstance().data.agile >= skillVo.needPoint)
				{
					return true;
				}
				break;
			case InnateType.Strength:
				if (PlayerData.getInstance().data.strength >= skillVo.needPoint)
				{
					return true;
				}
				break;
			case InnateType.Wisdom:
				if (PlayerData.getInstance().data.wisdom >= skillVo.needPoint)
				{
					return true;
				}
				break;
		}
		return false;
	}
	/// <summary>
	/// 改变众多点数
	/// </summary>
	/// <param name="vo"></param>
	private void ChangeUsePoint(InnateSkillVo vo)
	{
		for (int i = 0; i < innateSkillList.Count; i++)
		{
			if (vo.innateType == innateSkillList[i].innateType)
			{
				for (int j = 0; j < innateSkillList[i].InnatePart.Count; j++)
				{
					if (vo.inateAtr == innateSkillList[i].InnatePart[j].InateAtr)
					{
						innateSkillList[i].InnatePart[j].totlePoint += vo.currentLv;
						break;
					}
				}
				break;
			}
		}
	}
	/// <summary>
	/// 当前技能花费的点数
	/// </summary>
	/// <param name="type"></param>
	/// <param name="innateatr"></param>
	/// <returns></returns>
	public int GetInnateskillUsePoint(InnateType type, InnateAtr innateatr,ref bool isRedPoint)
	{
		// Returns the invested total of the part matching type and innateatr and copies that
		// part's stored red point flag into isRedPoint, forcing it to false while freePoint is
		// zero or less.
		for (int i = 0; i < InnateManager.getInstance().innateSkillList.Count; i++)
		{
			if (type == InnateManager.getInstance().innateSkillList[i].innateType)
			{
				for (int j = 0; j < getInstance().innateSkillList[i].InnatePart.Count; j++)
				{
					if (innateatr == getInstance().innateSkillList[i].InnatePart[j].InateAtr)
					{
						isRedPoint = getInstance().innateSkillList[i].InnatePart[j].isRedPoint;
						if (freePoint <= 0)
						{
							isRedPoint = false;
						}
						return getInstance().innateSkillList[i].InnatePart[j].totlePoint;
					}
				}
				// If the class exists but lacks the part, the search stops here and falls through
				// to 0 with no red point, the same result as an absent class.
				break;
			}
		}
		isRedPoint = false;
		return 0;
	}
	/// <summary>
	/// 获取技能
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public InnateSkillVo getNowInnateSkillBy_Id(string id)
	{
		// A null or empty id means no prerequisite and returns null; otherwise the first match in
		// class, part, skill order is returned.
		if (string.IsNullOrEmpty(id))
		{
			return null;
		}
		for (int i = 0; i < innateSkillList.Count; i++)
		{
			for (int j = 0; j < innateSkillList[i].InnatePart.Count; j++)
			{
				for (int k = 0; k < innateSkillList[i].InnatePart[j].skillList.Count; k++)
				{
					if(id == innateSkillList[i].InnatePart[j].skillList[k].id)
					{
						return innateSkillList[i].InnatePart[j].skillList[k];
					}
				}
			}
		}
		return null;
	}

	///设置GetPreSkill，GetNextSkill
	public void getNowInnateSkillBy_VO(ref InnateSkillVo vo)
	{
		if (vo == null)
		{
			return;
		}
		// Finds the skill whose id equals vo.preSkillID and links the two both ways. If several
		// skills share one predecessor, its nextSkill ends up as the last one processed.
		for (int i = 0; i < innateSkillList.Count; i++)
		{
			for (int j = 0; j < innateSkillList[i].InnatePart.Count; j++)
			{
				for (int k = 0; k < innateSkillList[i].InnatePart[j].skillList.Count; k++)
				{
					if (vo.preSkillID == innateSkillList[i].InnatePart[j].skillList[k].id)
					{
						innateSkillList[i].InnatePart[j].skillList[k].nextSkill = vo;
						vo.preSkill = innateSkillList[i].InnatePart[j].skillList[k];
						return ;
					}
				}
			}
		}
		return ;
	}
	public string GetInnateSkillClass(string id, out int point)//天赋类型
	{
		string innateClass = "";

		RoleData playerData = PlayerData.getInstance().data;

		// The fifth character of id picks the class, so an id shorter than five characters throws
		// IndexOutOfRangeException. Characters '1' to '4' give the class name and, through point,
		// the player's matching attribute; any other character gives an empty name and 0.
		if (id[4] == '1')
		{
			
			innateClass = LanUtil.getValue(284002);
			point = playerData.power;
		}
		else if (id[4] == '2')
		{
			innateClass = LanUtil.getValue(284020);
			point = playerData.agile;
		}
		else if (id[4] == '3')
		{
			innateClass = LanUtil.getValue(284003);
			point = playerData.strength;
		}
		else if (id[4] == '4')
		{
			innateClass = LanUtil.getValue(284004);
			point = playerData.wisdom;
		}
		else
		{
			point = 0;
		}
		return innateClass;
	}

	public string getInnateSkillPart(string id)//天赋部位
	{
		string innateClass = "";
		// The sixth character picks the part. The characters '1', '2' and '3' use the same text
		// keys as Atk, Def and Totle in GetInnatePartByType, and any other character gives an
		// empty string.
		if (id[5] == '1')
		{
			innateClass = LanUtil.getValue(284005);
		}
		else if (id[5] == '2')
		{
			innateClass = LanUtil.getValue(284006);
		}
		else if (id[5] == '3')
		{
			innateClass = LanUtil.getValue(284007);
		}
		return innateClass;
	}

	public string GetInnatePartByType(InnateAtr atr)
	{
		string innatePart = "";
		// Enum values outside these three cases give an empty string.
		switch (atr)
		{
			case InnateAtr.Atk:
				innatePart = LanUtil.getValue(284005);
				break;
			case InnateAtr.Def:
				innatePart = LanUtil.getValue(284006);
				break;
			case InnateAtr.Totle:
				innatePart = LanUtil.getValue(284007);
				break;
		} 
		return innatePart;
	}
}
