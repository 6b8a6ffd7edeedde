using System.Collections.Generic;
using AssemblyCSharp;

public class SkillConfig
{
	public static readonly float LEVEL_UP_TOP_RATE = 0.8f;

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
		float @float = JsonUtil.getFloat(levelUpRateGroupConfig, "start_rate");
		return @float;
	}

	public static List<SkillRateVO> GetLevelUpRateItem(int skillID, int level)
	{
		List<SkillRateVO> list = new List<SkillRateVO>();
		object levelUpRateGroupConfig = SkillConfig.GetLevelUpRateGroupConfig(skillID, level, 0);
		float levelUpStartRate = SkillConfig.GetLevelUpStartRate(skillID, level);
		object levelConfigItem = SkillConfig.getLevelConfigItem(skillID, level);
		if (levelConfigItem == null)
		{
			return list;
		}
		List<object> list2 = levelConfigItem as List<object>;
		int levelUpRateGroup = SkillConfig.GetLevelUpRateGroup(skillID, level, 0);
		for (int i = 0; i < list2.Count; i++)
		{
			float num = SkillConfig.LEVEL_UP_TOP_RATE;
			int num2 = levelUpRateGroup - (i + 1);
			if (num2 >= 1)
			{
				num = SkillConfig.GetLevelUpRate(num2);
			}
			SkillRateVO skillRateVO = new SkillRateVO();
			skillRateVO.group = i + 1;
			Dictionary<string, object> dictionary = list2[i] as Dictionary<string, object>;
			foreach (KeyValuePair<string, object> current in dictionary)
			{
				skillRateVO.id = current.Key;
				skillRateVO.count = int.Parse(current.Value.ToString());
			}
			skillRateVO.addRate = num - levelUpStartRate;
			if (skillRateVO.addRate > 0f)
			{
				list.Add(skillRateVO);
			}
		}
		return list;
	}

	public static string GetName(int skillID)
	{
		object config = SkillConfig.getConfig(skillID);
		return JsonUtil.getString(config, skillID + ".name");
	}

	public static SkillOpenOpt GetOpenOpt(int skillID)
	{
		object config = SkillConfig.getConfig(skillID);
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
		float @float = JsonUtil.getFloat(levelConfig, "rate_group." + group + ".start_rate");
		return @float;
	}

	public static int GetLevelUpRateGroup(int skillID, int level, int offsetGroup = 0)
	{
		Dictionary<string, object> levelConfig = SkillConfig.getLevelConfig(skillID);
		object miniObject = JsonUtil.getMiniObject(levelConfig, level.ToString());
		int @int = JsonUtil.getInt(miniObject, "rate_group");
		return @int + offsetGroup;
	}

	private static object GetLevelUpRateGroupConfig(int skillID, int level, int offsetGroup = 0)
	{
		Dictionary<string, object> levelConfig = SkillConfig.getLevelConfig(skillID);
		int levelUpRateGroup = SkillConfig.GetLevelUpRateGroup(skillID, level, offsetGroup);
		object miniObject = JsonUtil.getMiniObject(SkillConfig.getLevelConfig(), "rate_group." + levelUpRateGroup);
		return miniObject;
	}

	private static Dictionary<string, object> getLevelConfig()
	{
		if (SkillConfig.playerSkillLevelUp == null)
		{
			SkillConfig.playerSkillLevelUp = (ConfigManager.getInstance().getMiniJson("player_skill_level_up") as Dictionary<string, object>);
		}
		return SkillConfig.playerSkillLevelUp;
	}

	public static bool IsTopLevelUpRate(int skillID, int level)
	{
		float levelUpStartRate = SkillConfig.GetLevelUpStartRate(skillID, level);
		return SkillConfig.LEVEL_UP_TOP_RATE <= levelUpStartRate;
	}

	public static string GetLevelUpDesc(int skillID, int level)
	{
		string result = LanUtil.getValue(141109);
		Dictionary<string, object> levelConfig = SkillConfig.getLevelConfig(skillID);
		object miniObject = JsonUtil.getMiniObject(levelConfig, level.ToString());
		if (miniObject == null)
		{
			return result;
		}
		float @float = JsonUtil.getFloat(miniObject, "ability_0");
		float float2 = JsonUtil.getFloat(miniObject, "ability_1");
		string @string = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".levelUpDesc");
		return string.Format(@string, @float, float2);
	}

	public static string getWarnEffect(int skillID)
	{
		Dictionary<string, object> dictionary = JsonUtil.getMiniObject(SkillConfig.getConfig(skillID), skillID.ToString()) as Dictionary<string, object>;
		if (dictionary == null)
		{
			return null;
		}
		string @string = JsonUtil.getString(dictionary, "warnEffect");
		return @string;
	}

	public static string getSkillEffect(int skillID)
	{
		Dictionary<string, object> dictionary = JsonUtil.getMiniObject(SkillConfig.getConfig(skillID), skillID.ToString()) as Dictionary<string, object>;
		if (dictionary == null)
		{
			return null;
		}
		string @string = JsonUtil.getString(dictionary, "effect_id.0");
		return @string;
	}

	public static List<object> getSkillList(int career)
	{
		return JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(), "skillList." + career + ".skill") as List<object>;
	}

	public static List<object> getAutoSkillList(int career)
	{
		return JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(), "autoList." + career) as List<object>;
	}

	public static float GetSubCD(int skillID)
	{
		float num = 1f;
		int @int = JsonUtil.getInt(SkillConfig.getPlayerConfig(), skillID + ".subCD.subSkillID");
		SkillListVO skillDataByID = SkillDataCenter.GetSkillDataByID(@int);
		if (skillDataByID != null)
		{
			float @float = JsonUtil.getFloat(SkillConfig.getLevelConfig(), string.Concat(new object[]
			{
				@int,
				".",
				skillDataByID.skillLvl,
				".subCD"
			}));
			num *= 1f - @float;
		}
		return num;
	}

	public static int[] GetAngerSkills(int career = -1)
	{
		if (career == -1)
		{
			career = PlayerData.getInstance().data.career;
		}
		List<object> list = JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(), "skillList." + career + ".angerSkill") as List<object>;
		int[] array = new int[list.Count];
		for (int i = 0; i < list.Count; i++)
		{
			array[i] = int.Parse(list[i].ToString());
		}
		return array;
	}

	public static bool IsFaQi(int skillId)
	{
		if (skillId == 0)
		{
			return false;
		}
		string num = SkillConfig.GetNum(skillId, 3);
		return num == "8";
	}

	private static string GetNum(int skillId, int n)
	{
		string text = skillId.ToString();
		return text.Substring(n - 1, 1);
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
