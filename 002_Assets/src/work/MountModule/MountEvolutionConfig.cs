/*
 * Loads five JSON config tables by key on first request and keeps them in static fields for all
 * later calls. If ConfigManager's result is not a dictionary, the field stays null and the load is
 * retried on the next call.
 */
using System.Collections.Generic;
using AssemblyCSharp;

public class MountEvolutionConfig
{
	private static Dictionary<string,object> config = null;
	private static Dictionary<string,object> petGrowUpConfig = null;
	private static Dictionary<string,object> petSoulConfig = null;
	private static Dictionary<string,object> petSkillConflg = null;
	private static Dictionary<string,object> petSelfConfig = null;
	
	public static Dictionary<string, object> getConfig()
	{
		if (config == null)
		{
			config = ConfigManager.getInstance().getMiniJson("mountEvolution") as Dictionary<string,object>;
		}
		return config;
	}
	
	public static Dictionary<string, object> getGrowUpConfig()
	{
		if (petGrowUpConfig == null)
		{
			petGrowUpConfig = ConfigManager.getInstance().getMiniJson("petGrowUp") as Dictionary<string,object>;
		}
		return petGrowUpConfig;
	}
	
	public static Dictionary<string, object> getSoulConfig()
	{
		if (petSoulConfig == null)
		{
			petSoulConfig = ConfigManager.getInstance().getMiniJson("petForgeSoul") as Dictionary<string,object>;
		}
		return petSoulConfig;
	}
	
	public static Dictionary<string, object> getSkillConfig()
	{
		if (petSkillConflg == null)
		{
			petSkillConflg = ConfigManager.getInstance().getMiniJson("petSkill") as Dictionary<string,object>;
		}
		return petSkillConflg;
	}
	
	public static string getSkillNameByID (int id)
	{
		// Builds an NGUI-coloured skill name: skill quality q selects skillColor.(q-1), the name
		// follows, and [-] ends the colour. For example, skillQuality 3 uses skillColor.2.
		string color = JsonUtil.getString (getSkillConfig (), "skillColor." + (JsonUtil.getInt(getSkillConfig(),id + ".skillQuality") - 1));
		return color + JsonUtil.getString (getSkillConfig (), id + ".name") + "[-]";
	}

	public static Dictionary<string ,object> getPetConfig()
	{
		if (petSelfConfig == null)
		{
			petSelfConfig = ConfigManager.getInstance().getMiniJson("pet") as Dictionary<string,object>;
		}
		return petSelfConfig;
	}
}
