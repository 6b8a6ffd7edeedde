/*
 * Holds the reward shown for the background download. Its items and description come from the
 * "downres" config, and m_noGetReward is set by UpdateReProxy from the server's answers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class UpdateReManager
{
	private static UpdateReManager instance;
	
	public List<RewardItemData> m_listGet;
	public string m_des;
	object config;
	/// <summary>
	/// Defaults to false, meaning nothing to claim, until a server state arrives.
	/// </summary>
	public bool m_noGetReward;

	public UpdateReManager ()
	{
		config = ConfigManager.getInstance ().getMiniJson ("downres");
		m_listGet = new List<RewardItemData> ();
		m_des = JsonUtil.getString(config, "des");
		List<object> itemList = JsonUtil.getMiniObject(config, "itemList") as List<object>;
		if (itemList != null)
		{
			for (int i = 0; i < itemList.Count; i++)
			{
				// Each entry must be a two-element list of item id and count, such as ["1001", 5].
				// Any other shape is skipped.
				List<object> item = itemList[i] as List<object>;
				if (item != null)
				{
					RewardItemData ritem = null;
					if (item.Count == 2)
					{
						ritem = new RewardItemData();
						ritem.m_itemId = item[0].ToString();
						ritem.m_itemCount = Convert.ToInt32(item[1].ToString());
						m_listGet.Add(ritem);
					}
				}
			}
		}
	}

	/// <summary>
	/// Creates the single instance lazily, on first use, and reads the config only then.
	/// </summary>
	public static UpdateReManager GetInstance()
	{
		if (instance == null)
			instance = new UpdateReManager();

		return instance;
	}
}
