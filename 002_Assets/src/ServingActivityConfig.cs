/*
 * Reads the "servingActivity" config. The whole config and its "itemblink" list are loaded once
 * and cached. getActivity looks up the section keyed by the current ServingActivityUtil type on
 * every call, so a changed type takes effect immediately.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class ServingActivityConfig
{
	private static Dictionary<string,object> config;
	
	public static Dictionary<string,object> getConfig()
	{
		if (config == null) 
		{
			config = ConfigManager.getInstance().getMiniJson("servingActivity") as Dictionary<string,object>;
		}
		return config;
	}
	
	private static List<Object> lightItemIdList;
	
	public static List<Object> getLightItemIdList()
	{
		if (lightItemIdList == null) 
		{
			lightItemIdList = JsonUtil.getMiniObject(getConfig(),"itemblink") as List<Object>;
		}
		return lightItemIdList;
	}
	
	private static Dictionary<string,object> oneActivity;
	
    public static Dictionary<string, Object> getActivity()
    {
        string type = ServingActivityUtil.getType().ToString();
		oneActivity = JsonUtil.getMiniObject(getConfig(),type) as Dictionary<string, Object>;
        return oneActivity;
    }
}
