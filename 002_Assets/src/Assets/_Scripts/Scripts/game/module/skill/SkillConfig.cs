/*
 * Gives static access to skill configuration. Four JSON tables (player, monster and pet skills,
 * plus player skill level-up) are each loaded through ConfigManager on first use and cached, and
 * every query reads them by dotted path with JsonUtil. If a load yields something other than a
 * dictionary, the cache stays null and the next call tries again. Level-up queries combine a
 * skill's per-level entry (rate_group, item, ability values, subCD) with the shared rate_group
 * table of start rates.
 */
using System.Collections.Generic;
using AssemblyCSharp;

public class SkillConfig
{
	/// <summary>
	/// Start rate that counts as the top level-up rate. It is also the target rate for item groups
	/// whose rate group falls below 1.
	/// </summary>
	public static readonly float LEVEL_UP_TOP_RATE = 0.8f;

	/// <summary>
	/// Written by SkillWindow.InitSkillListPanel as the parent depth plus 2.
	/// </summary>
	public static int dragItemDepth;

	private static Dictionary<string, object> playerSkill = null;

	private static Dictionary<string, object> monsterSkill = null;

	private static Dictionary<string, object> petSkill = null;

	private static Dictionary<string, object> playerSkillLevelUp = null;

	public static Dictionary<string, object> getPlayerConfig()
	{
		if (SkillConfig.playerSkill == null)
		{
			SkillConfig.playerSkill = (ConfigManager.getInstance().getMiniJson("player_skill") as Dictionary<string, object>);
		}
		return SkillConfig.playerSkill;
	}

	public static Dictionary<string, object> getMonsterConfig()
	{
		if (SkillConfig.monsterSkill == null)
		{
			SkillConfig.monsterSkill = (ConfigManager.getInstance().getMiniJson("monster_skill") as Dictionary<string, object>);
		}
		return SkillConfig.monsterSkill;
	}

	public static Dictionary<string, object> getPetConfig()
	{
		if (SkillConfig.petSkill == null)
		{
			SkillConfig.petSkill = (ConfigManager.getInstance().getMiniJson("petSkill") as Dictionary<string, object>);
		}
		return SkillConfig.petSkill;
	}

	/// <summary>
	/// Chooses the table from SkillUtil.getThird(skillId): 1 or 2 gives the player table, 9 the
	/// monster table and 8 the pet table. Any other value gives null.
	/// </summary>
	public static Dictionary<string, object> getConfig(int skillId)
	{
		switch (SkillUtil.getThird(skillId))
		{
		case 1:
		case 2:
			return SkillConfig.getPlayerConfig();
		case 9:
			return SkillConfig.getMonsterConfig();
		case 8:
			return SkillConfig.getPetConfig();
		}
		return null;
	}

	public static Dictionary<string, object> getLevelConfig(int skillID)
	{
		return JsonUtil.getMiniObject(SkillConfig.getLevelConfig(), skillID.ToString()) as Dictionary<string, object>;
	}

	public static float GetLevelUpStartRate(int skillID, int level)
	{
		object levelUpRateGroupConfig = SkillConfig.GetLevelUpRateGroupConfig(skillID, level, 0);
		return JsonUtil.getFloat(levelUpRateGroupConfig, "start_rate");
	}

	/// <summary>
	/// Builds one entry per item group in the level's item list, using g, the level's rate group.
	/// For item index i the target rate is rate_group.(g − i − 1).start_rate, or LEVEL_UP_TOP_RATE
	/// when that group is below 1. addRate is the target minus this level's start rate, and only
	/// positive gains are kept. For example, with g = 3 and start rate 0.5, index 0 uses group 2,
	/// index 1 uses group 1, and index 2 uses 0.8, giving 0.3. Returns an empty list when the level
	/// has no item entry.
	/// </summary>
	public static List<SkillRateVO> GetLevelUpRateItem(int skillID, int level)
	{
		List<SkillRateVO> rateItems = new List<SkillRateVO>();
		object levelUpRateGroupConfig = SkillConfig.GetLevelUpRateGroupConfig(skillID, level, 0);
		float levelUpStartRate = SkillConfig.GetLevelUpStartRate(skillID, level);
		object levelConfigItem = SkillConfig.getLevelConfigItem(skillID, level);
		if (levelConfigItem == null)
		{
			return rateItems;
		}
		List<object> levelItems = levelConfigItem as List<object>;
		int levelUpRateGroup = SkillConfig.GetLevelUpRateGroup(skillID, level, 0);
		for (int i = 0; i < levelItems.Count; i++)
		{
			float groupRate = SkillConfig.LEVEL_UP_TOP_RATE;
			int rateGroup = levelUpRateGroup - (i + 1);
			if (rateGroup >= 1)
			{
				groupRate = SkillConfig.GetLevelUpRate(rateGroup);
			}
			SkillRateVO skillRateVO = new SkillRateVO();
			skillRateVO.group = i + 1;
			Dictionary<string, object> itemCounts = levelItems[i] as Dictionary<string, object>;
			// When a group holds several pairs, the last one enumerated sets id and count.
			foreach (KeyValuePair<string, object> itemCount in itemCounts)
			{
				skillRateVO.id = itemCount.Key;
				skillRateVO.count = int.Parse(itemCount.Value.ToString());
			}
			skillRateVO.addRate = groupRate - levelUpStartRate;
			if (skillRateVO.addRate > 0f)
			{
				rateItems.Add(skillRateVO);
			}
		}
		return rateItems;
	}

	public static string GetName(int skillID)
	{
		object config = SkillConfig.getConfig(skillID);
		return JsonUtil.getString(config, skillID + ".name");
	}

	public static SkillOpenOpt GetOpenOpt(int skillID)
	{
		object config = SkillConfig.getConfig(skillID);
		// open.0 holds the SkillOpenType and open.1 the required level.
		SkillOpenOpt result = default(SkillOpenOpt);
		result.openType = (SkillOpenType)JsonUtil.getInt(config, skillID + ".open.0");
		result.level = JsonUtil.getInt(config, skillID + ".open.1");
		return result;
	}

	public static object getLevelConfigItem(int skillID, int level)
	{
		return JsonUtil.getMiniObject(SkillConfig.getLevelConfig(), string.Concat(new object[]
		{
			skillID,
			".",
			level,
			".item"
		}));
	}

	public static float GetLevelUpRate(int group)
	{
		object levelConfig = SkillConfig.getLevelConfig();
		return JsonUtil.getFloat(levelConfig, "rate_group." + group + ".start_rate");
	}

	/// <summary>
	/// offsetGroup is added to the level's rate_group value.
	/// </summary>
	public static int GetLevelUpRateGroup(int skillID, int level, int offsetGroup = 0)
	{
		Dictionary<string, object> levelConfig = SkillConfig.getLevelConfig(skillID);
		object levelData = JsonUtil.getMiniObject(levelConfig, level.ToString());
		return JsonUtil.getInt(levelData, "rate_group") + offsetGroup;
	}

	private static object GetLevelUpRateGroupConfig(int skillID, int level, int offsetGroup = 0)
	{
		Dictionary<string, object> levelConfig = SkillConfig.getLevelConfig(skillID);
		int levelUpRateGroup = SkillConfig.GetLevelUpRateGroup(skillID, level, offsetGroup);
		return JsonUtil.getMiniObject(SkillConfig.getLevelConfig(), "rate_group." + levelUpRateGroup);
	}

	private static Dictionary<string, object> getLevelConfig()
	{
		if (SkillConfig.playerSkillLevelUp == null)
		{
			SkillConfig.playerSkillLevelUp = (ConfigManager.getInstance().getMiniJson("player_skill_level_up") as Dictionary<string, object>);
		}
		return SkillConfig.playerSkillLevelUp;
	}

	/// <summary>
	/// True once the level's start rate is 0.8 or more.
	/// </summary>
	public static bool IsTopLevelUpRate(int skillID, int level)
	{
		float levelUpStartRate = SkillConfig.GetLevelUpStartRate(skillID, level);
		return SkillConfig.LEVEL_UP_TOP_RATE <= levelUpStartRate;
	}

	/// <summary>
	/// Falls back to language entry 141109 when the level has no data. Otherwise it fills the
	/// skill's levelUpDesc format with ability_0 as {0} and ability_1 as {1}.
	/// </summary>
	public static string GetLevelUpDesc(int skillID, int level)
	{
		string result = LanUtil.getValue(141109);
		Dictionary<string, object> levelConfig = SkillConfig.getLevelConfig(skillID);
		object levelData = JsonUtil.getMiniObject(levelConfig, level.ToString());
		if (levelData == null)
		{
			return result;
		}
		float ability0 = JsonUtil.getFloat(levelData, "ability_0");
		float ability1 = JsonUtil.getFloat(levelData, "ability_1");
		string descFormat = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".levelUpDesc");
		return string.Format(descFormat, ability0, ability1);
	}

	public static string getWarnEffect(int skillID)
	{
		Dictionary<string, object> skillData = JsonUtil.getMiniObject(SkillConfig.getConfig(skillID), skillID.ToString()) as Dictionary<string, object>;
		if (skillData == null)
		{
			return null;
		}
		return JsonUtil.getString(skillData, "warnEffect");
	}

	public static string getSkillEffect(int skillID)
	{
		Dictionary<string, object> skillData = JsonUtil.getMiniObject(SkillConfig.getConfig(skillID), skillID.ToString()) as Dictionary<string, object>;
		if (skillData == null)
		{
			return null;
		}
		return JsonUtil.getString(skillData, "effect_id.0");
	}

	public static List<object> getSkillList(int career)
	{
		return JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(), "skillList." + career + ".skill") as List<object>;
	}

	public static List<object> getAutoSkillList(int career)
	{
		return JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(), "autoList." + career) as List<object>;
	}

	/// <summary>
	/// Returns the factor applied to a skill's cooldown. It is 1 unless the player has the
	/// sub-skill named by subCD.subSkillID; then it is 1 minus that sub-skill's subCD at its
	/// current level, so subCD 0.2 gives 0.8.
	/// </summary>
	public static float GetSubCD(int skillID)
	{
		float cdRate = 1f;
		int subSkillID = JsonUtil.getInt(SkillConfig.getPlayerConfig(), skillID + ".subCD.subSkillID");
		SkillListVO subSkillData = SkillDataCenter.GetSkillDataByID(subSkillID);
		if (subSkillData != null)
		{
			float subCD = JsonUtil.getFloat(SkillConfig.getLevelConfig(), string.Concat(new object[]
			{
				subSkillID,
				".",
				subSkillData.skillLvl,
				".subCD"
			}));
			cdRate *= 1f - subCD;
		}
		return cdRate;
	}

	public static int[] GetAngerSkills(int career = -1)
	{
		// -1 stands for the current player's career.
		if (career == -1)
		{
			career = PlayerData.getInstance().data.career;
		}
		List<object> angerSkillList = JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(), "skillList." + career + ".angerSkill") as List<object>;
		int[] angerSkills = new int[angerSkillList.Count];
		for (int i = 0; i < angerSkillList.Count; i++)
		{
			angerSkills[i] = int.Parse(angerSkillList[i].ToString());
		}
		return angerSkills;
	}

	/// <summary>
	/// Tests whether the third decimal digit of the ID is 8, so 12834 gives true. An ID of 0
	/// returns false at once, and GetNum needs at least three characters in the ID's string form.
	/// </summary>
	public static bool IsFaQi(int skillId)
	{
		if (skillId == 0)
		{
			return false;
		}
		return SkillConfig.GetNum(skillId, 3) == "8";
	}

	private static string GetNum(int skillId, int n)
	{
		return skillId.ToString().Substring(n - 1, 1);
	}

	public static SkillTipsVO GetSkillTipsVO(int skillID)
	{
		object config = SkillConfig.getPlayerConfig();
		return new SkillTipsVO
		{
			skillID = skillID,
			name = JsonUtil.getString(config, skillID + ".name"),
			cd = JsonUtil.getFloat(config, skillID + ".cool"),
			openOpt = SkillConfig.GetOpenOpt(skillID),
			origin = JsonUtil.getString(config, skillID + ".origin"),
			desc = JsonUtil.getString(config, skillID + ".description"),
			getWay = JsonUtil.getString(config, skillID + ".getWay")
		};
	}

	/// <summary>
	/// LevelUser compares the required level with the player's level, and LevelYingZhao with the
	/// YingZhao level from HellManager. Reaching the level exactly counts as open, and any other
	/// open type counts as closed.
	/// </summary>
	public static bool IsOpen(SkillOpenOpt openOpt)
	{
		bool result = false;
		switch (openOpt.openType)
		{
		case SkillOpenType.LevelUser:
		{
			int level = PlayerData.getInstance().data.level;
			if (openOpt.level <= level)
			{
				result = true;
			}
			break;
		}
		case SkillOpenType.LevelYingZhao:
		{
			int level = HellManager.GetInstance().dataYingZhao.level;
			if (openOpt.level <= level)
			{
				result = true;
			}
			break;
		}
		default:
			return result;
		}
		return result;
	}
}
