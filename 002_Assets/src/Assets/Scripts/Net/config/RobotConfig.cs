/*
 * Singleton reader for the "robot" config: the parsed dictionary is loaded on first use and then
 * reused, and lookups go by robot id and attribute key joined as the path "cid.key".
 */
using System.Collections.Generic;


public class RobotConfig {

	private Dictionary<string, object> robotData;
		private static RobotConfig instance;

		private RobotConfig()
		{
	
		}

		public static RobotConfig getInstance()
		{
			if(instance == null)
			{
			
				instance = new RobotConfig();
			}
			
			return instance;
		}

	public Dictionary<string, object> GetRobotConfig()
	{
		if(robotData == null)
		{
			robotData = AssemblyCSharp.ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
			
		}
		return robotData;
	}

	public object getRobotAttr(string cid,string key)
	{
		return JsonUtil.getMiniObject(GetRobotConfig(),cid + "." + key);
	}

	public bool isContainKey(string cid,string key)
	{
		// An unknown cid makes the dictionary indexer throw KeyNotFoundException instead of
		// returning false.
		return (GetRobotConfig()[cid] as Dictionary<string, object>).ContainsKey(key);
	}
}
