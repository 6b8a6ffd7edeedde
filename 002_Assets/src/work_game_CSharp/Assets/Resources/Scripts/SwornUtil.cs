/*
 * Holds static sworn state shared by the proxy, window and panels. It caches the two sworn config
 * tables on first request and builds partner names from the current team.
 */
using System.Collections.Generic;

using UnityEngine;
using AssemblyCSharp;

public class SwornUtil
{
    public const int maxSwornLvl = 20;
    public const int SWORN_LVL = 30;
    
    public static int openIndex = 0;
    public static bool isSworned = false;
    public static int memberCount = 0;
    public static bool dontAsk = false;

	private static Dictionary<string, object> swornConfig;
	private static Dictionary<string, object> swornMissionConfig;

	/// <summary>
	/// Loaded on first call and reused after that. A null result stays null, so the load is tried
	/// again on the next call.
	/// </summary>
	public static Dictionary<string, object> getSwornConfig()
	{
		if (swornConfig == null) {
			swornConfig = ConfigManager.getInstance().getMiniJson("brother") as Dictionary<string,object>;
		}
		return swornConfig;
	}

	public static Dictionary<string, object> getSwornMissionConfig()
	{
		if (swornMissionConfig == null) {
			swornMissionConfig = ConfigManager.getInstance().getMiniJson("brother_task") as Dictionary<string,object>;
		}
		return swornMissionConfig;
	}

	/// <summary>
	/// Keeps the team members whose id differs from the player's roleId, in team order.
	/// </summary>
	public static List<string> getPartnerNameList()
	{
		List<string> namelist = new List<string>();
		List<TeamMemVo> list = PlayerData.getInstance().data.teamVo.mems;
		for (int i=0;i<list.Count;i++) {
			if (list[i].id != PlayerData.getInstance().data.roleId)
				namelist.Add(list[i].name);
		}
		return namelist;
	}

	/// <summary>
	/// Joins at most the first two partners with 、 and returns an empty string when there are none.
	/// </summary>
	internal static string getPartnerName()
	{
		string name = "";
		List<string> list = getPartnerNameList();
		if (list.Count > 0)
			name = list[0];
		if (list.Count > 1)
			name += "、" + list[1];
		return name;
	}
}
