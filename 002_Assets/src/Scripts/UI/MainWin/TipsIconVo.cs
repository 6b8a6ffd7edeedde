using System.Collections.Generic;

/// <summary>
/// 功能提示 (红点) 的状态: 提示 id -> 状态 (非 0 为有提示); 提示 id 与模块名的对应在 TipsConfig 的 singleTip 里
/// </summary>
public class TipsIconVo
{
	public static Dictionary<int, int> tipsStatue = startStatue ();

	// 配置里的每个提示, 服务器给出状态之前都是 0 (无提示)
	static Dictionary<int, int> startStatue ()
	{
		Dictionary<int, int> statue = new Dictionary<int, int> ();
		Dictionary<string, object> tips = JsonUtil.getMiniObject (TipsConfig.getConfig (), "singleTip") as Dictionary<string, object>;
		if (tips != null)
			foreach (string id in tips.Keys)
				statue [int.Parse (id)] = 0;
		return statue;
	}

	public static int GetModuleIdByName (string moduleName)
	{
		Dictionary<string, object> tips = JsonUtil.getMiniObject (TipsConfig.getConfig (), "singleTip") as Dictionary<string, object>;
		if (tips != null)
			foreach (KeyValuePair<string, object> kv in tips)
				if (JsonUtil.getString (kv.Value, "module") == moduleName)
					return int.Parse (kv.Key);
		return 0;
	}
}
