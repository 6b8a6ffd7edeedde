/*
 * Holds the shop type codes as strings, which callers turn into ints with int.Parse to compare
 * with integer shop types. Also holds the currently opened shop type and the "npc_shop" config,
 * which is loaded from ConfigManager on first use and cached.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// NPC商店配置
/// </summary>
public class ShopConfig
{
	
	/**////回收物品
	public static string BUYBACK = "100";
		
	/**////药品
	public static string DRUG = "101";
	
	/**////强化
	public static string INTENSIFY = "102";	
	
	/**////镶嵌
	public static string UPGRADE = "103";	
	
	/**////附魔
	public static string ZHUGUANG = "104";	
	
	/**////签到商店物品
	public static string SIGN_SCORE = "105";
	
	/**////装备商店-----神装
	public static string DEIFY = "106";		
	
	/**////爱服积分
	public static string POINTS = "107";
	
	/**////军功
	public static string EXPLOIT = "108";
	
	/**////装备
	public static string EQUIP = "115";
	
	/**////声望商店类型
	public static string REPUTATION = "109";

	public static int SHOP_TYPE = 0;						//开启的是商店窗口类型	

	/// <summary>
	/// Stays null until getConfig runs; if ConfigManager returns null, the next call tries again.
	/// </summary>
	private static Dictionary<string, object> config = null;
	
	public static Dictionary<string, object> getConfig()
	{
		if(config == null)
		{
			config = ConfigManager.getInstance().getMiniJson("npc_shop") as Dictionary<string, object>;
		}
		
		return config;
	}
}
