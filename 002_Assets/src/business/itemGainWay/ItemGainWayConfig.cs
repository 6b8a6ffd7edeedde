/*
 * Loads the "ItemGainWay" config the first time it is asked for and caches its "gainWay"
 * dictionary. If the config is missing, it returns null and tries again on the next call.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class ItemGainWayConfig
{
	private static Dictionary<string,object> itemGainWay = null;

	public static Dictionary<string,object> getConfig()
	{
		if(itemGainWay == null){
			object json = ConfigManager.getInstance().getMiniJson("ItemGainWay");
			if(json != null){
				itemGainWay = JsonUtil.getMiniObject(json,"gainWay") as Dictionary<string ,object>;
			}
		}
	
		return itemGainWay;
	}
	
}
