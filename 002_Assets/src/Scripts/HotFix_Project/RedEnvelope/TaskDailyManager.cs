/*
 * Holds the client-side state for daily tasks, time-limited tasks, activity-score rewards,
 * resource retrieval entries, festival activities and the daily-task bubble hint. The constructor,
 * run once through GetInstance, reads the "dailyTask" config into activity thresholds, shield ids
 * and bubble entries. SetDailyData then rebuilds the task lists, the retrieval dictionary
 * (SetValueServer, then SetHookInfo) and the reward claim states, while single-item server
 * messages patch those lists in place. Ids in the shield list are filtered out through isOpen, and
 * the red-point queries read the stored server fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class TaskDailyManager
{
	/// <summary>
	/// Created on the first GetInstance call, so the "dailyTask" config must already be loadable by
	/// then.
	/// </summary>
	private static TaskDailyManager _instance;

	/// <summary>
	/// Retrieval entries keyed "1" and "2": SetValueServer fills "1" from the copper retrieve and
	/// "2" from the gold retrieve, and SetHookInfo adds its entry to "2".
	/// </summary>
	public Dictionary<string, List<TaskResourceData>> m_resourceDic;

	/// <summary>
	/// Root "dailyTask" config; when it is null, the section fields below stay null and only the
	/// empty collections exist.
	/// </summary>
	private Dictionary<string, object> config;

	private Dictionary<string, object> configDaily;

	public Dictionary<string, object> configLimit;

	/// <summary>
	/// "activeAward" entries; their order must match the server's activeAwards list, because both
	/// are read by the same index.
	/// </summary>
	private List<object> m_activityConfig;

	public List<DailyDoData> m_dailyList;

	public List<DailyLimiteData> m_limiteList;

	/// <summary>
	/// One entry per activity reward. m_get is 0 below the score threshold, 1 when the score
	/// reaches it while the server reports 0, and 2 when the server reports 1; isActivityRed counts
	/// only 1.
	/// </summary>
	private List<DailyActivityData> m_dailyAData;

	public List<FestivalBuffData> m_festivalData;

	/// <summary>
	/// Last activity score from SetDailyData or SetScore; SetActivity and SetScore compare
	/// thresholds against it.
	/// </summary>
	private int m_currentScore;

	public string ruleStr;

	/// <summary>
	/// Task ids from config "shieldId"; isOpen returns false for any id listed here.
	/// </summary>
	private List<string> m_shieldId;

	public TaskDailyBubbleData m_bubbleData;

	/// <summary>
	/// Task ids that have an entry under config "dailyBubble", in the same order as m_bubbleOne.
	/// </summary>
	public List<string> m_bubbleList;

	public List<BubbleDataOne> m_bubbleOne;

	private TaskDailyRewardTips Rewardtips;

	public bool isShowResource = false;

	public bool IsClick = false;

	/// <summary>
	/// Set by SetTipLimite; while it is true, SetDailyData no longer pushes limited-task tips.
	/// ClearData resets it.
	/// </summary>
	private bool isSet = false;

	/// <summary>
	/// Set when a festival list message has been handled.
	/// </summary>
	public bool isSendFestival = false;

	public bool isClickFestivel = false;

	/// <summary>
	/// Makes SetDailyData call InitSubble only on its first run after construction or ClearData.
	/// </summary>
	public bool isSendTask = false;

	/// <summary>
	/// Limits the resource-retrieval quick tip to one per ClearData cycle.
	/// </summary>
	public bool isSetResource = false;

	/// <summary>
	/// When true, SetHookInfo gives the hook entry zero remaining uses instead of one.
	/// </summary>
	public bool isGetHookExe = false;

	private bool m_taskResourceRed;

	public bool TaskResourceRed
	{
		get
		{
			return m_taskResourceRed;
		}
		set
		{
			m_taskResourceRed = value;
		}
	}

	/// <summary>
	/// The indexer lookups of "daily", "limit" and "activeAward" require those keys whenever the
	/// config exists; a Dictionary indexer throws on a missing key.
	/// </summary>
	public TaskDailyManager()
	{
		int activityIndex = 0;
		isSet = false;
		int shieldIndex = default(int);
		m_dailyList = new List<DailyDoData>();
		m_resourceDic = new Dictionary<string, List<TaskResourceData>>();
		m_limiteList = new List<DailyLimiteData>();
		m_shieldId = new List<string>();
		m_dailyAData = new List<DailyActivityData>();
		m_festivalData = new List<FestivalBuffData>();
		m_bubbleData = new TaskDailyBubbleData();
		m_bubbleList = new List<string>();
		m_bubbleOne = new List<BubbleDataOne>();
		config = (ConfigManager.getInstance().getMiniJson("dailyTask") as Dictionary<string, object>);
		if (config != null)
		{
			configDaily = (config["daily"] as Dictionary<string, object>);
			configLimit = (config["limit"] as Dictionary<string, object>);
			m_activityConfig = (config["activeAward"] as List<object>);
			DailyActivityData dailyActivityData = null;
			Dictionary<string, object> activityAward = null;
			// Creates one DailyActivityData per activeAward entry in config order, carrying only
			// its "score" threshold; claim state is filled later from server data.
			for (activityIndex = 0; activityIndex < m_activityConfig.Count; activityIndex++)
			{
				dailyActivityData = new DailyActivityData();
				activityAward = (m_activityConfig[activityIndex] as Dictionary<string, object>);
				dailyActivityData.m_activityCont = Convert.ToInt32(activityAward["score"]);
				m_dailyAData.Add(dailyActivityData);
			}
			ruleStr = JsonUtil.getString(config, "ResourceDes");
			List<object> shieldIds = JsonUtil.getMiniObject(config, "shieldId") as List<object>;
			if (shieldIds != null)
			{
				shieldIndex = 0;
				while (shieldIndex < shieldIds.Count)
				{
					m_shieldId.Add(shieldIds[shieldIndex].ToString());
					shieldIndex++;
				}
			}
			// SetBubbleData reads config directly, so it is called only inside this null check.
			SetBubbleData();
		}
	}

	/// <summary>
	/// Looks in the daily section first and then the limit section for a task whose copyId equals
	/// entry and which has the key. A match in the daily section wins; null means neither section
	/// has one.
	/// </summary>
	public object getAttrByEntry(int entry, string key)
	{
		object dictData = getDictData(configDaily, entry, key);
		if (dictData == null)
		{
			return getDictData(configLimit, entry, key);
		}
		return dictData;
	}

	/// <summary>
	/// Scans every task entry linearly and returns the first match in enumeration order. Each value
	/// must be a dictionary, because taskConfig is dereferenced without a check.
	/// </summary>
	private object getDictData(Dictionary<string, object> data, int entry, string key)
	{
		IDictionaryEnumerator enumerator = data.GetEnumerator();
		while (enumerator.MoveNext())
		{
			Dictionary<string, object> taskConfig = enumerator.Value as Dictionary<string, object>;
			if (taskConfig.ContainsKey(key) && JsonUtil.getInt(taskConfig, "copyId") == entry)
			{
				return JsonUtil.getMiniObject(taskConfig, key);
			}
		}
		return null;
	}

	/// <summary>
	/// Resets only the flags; the lists and the dictionary keep their contents. The next
	/// SetDailyData or SetValueServer call can therefore show limited-task tips, the bubble and the
	/// retrieval tip again.
	/// </summary>
	public void ClearData()
	{
		isShowResource = false;
		IsClick = false;
		isSet = false;
		isSendFestival = false;
		isClickFestivel = false;
		isSendTask = false;
		isSetResource = false;
		isGetHookExe = false;
	}

	public static TaskDailyManager GetInstance()
	{
		if (_instance == null)
		{
			_instance = new TaskDailyManager();
		}
		return _instance;
	}

	/// <summary>
	/// True when any non-shielded daily task that the server marks open still has uses left. For
	/// example, useTimes 2 and totalTimes 3 gives true. "task11" is ignored, and "task12" also
	/// needs faction membership.
	/// </summary>
	public bool TaskDailyRed()
	{
		if (m_dailyList != null)
		{
			for (int i = 0; i < m_dailyList.Count; i++)
			{
				if (!(m_dailyList[i].m_taskId == "task11") && m_dailyList[i].m_dailySeverData.open != 0 && isOpen(m_dailyList[i].m_taskId))
				{
					if (m_dailyList[i].m_taskId == "task12")
					{
						if (FactionManager.GetInstance().Isinfaction() && m_dailyList[i].m_dailySeverData.useTimes < m_dailyList[i].m_dailySeverData.totalTimes)
						{
							return true;
						}
					}
					else if (m_dailyList[i].m_dailySeverData.useTimes < m_dailyList[i].m_dailySeverData.totalTimes)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Uses the same test as SetTipLimite. The limit is the config "number" (m_maxTime), not a
	/// server total, and open must be exactly 1 while active is non-zero.
	/// </summary>
	public bool TaskLimiteRed()
	{
		if (m_limiteList != null)
		{
			for (int i = 0; i < m_limiteList.Count; i++)
			{
				if (isOpen(m_limiteList[i].m_taskId) && m_limiteList[i].m_limiteSeverData.open == 1 && m_limiteList[i].m_limiteSeverData.active != 0 && m_limiteList[i].m_limiteSeverData.useTimes < m_limiteList[i].m_maxTime)
				{
					return true;
				}
			}
		}
		return false;
	}

	public void SetTipLimite()
	{
		// Set before the loop, so every later SetDailyData call skips these tips, even if no task
		// qualifies now.
		isSet = true;
		if (m_limiteList != null)
		{
			for (int i = 0; i < m_limiteList.Count; i++)
			{
				if (isOpen(m_limiteList[i].m_taskId) && m_limiteList[i].m_limiteSeverData.open == 1 && m_limiteList[i].m_limiteSeverData.active != 0 && m_limiteList[i].m_limiteSeverData.useTimes < m_limiteList[i].m_maxTime)
				{
					QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.TIMELIMIT_ACTIVITY, m_limiteList[i]));
					LimitActiviteHintUI.getInstance().SetUI_data(m_limiteList[i]);
				}
			}
		}
	}

	/// <summary>
	/// True when any reward has m_get 1, that is, reached but not yet reported by the server.
	/// </summary>
	public bool isActivityRed()
	{
		if (m_dailyAData != null)
		{
			for (int i = 0; i < m_dailyAData.Count; i++)
			{
				if (m_dailyAData[i].m_get == 1)
				{
					return true;
				}
			}
		}
		return false;
	}

	public void showTips(GameObject parent, object config, int depthParent)
	{
		TaskDailyTips taskDailyTips = UICreate.create<TaskDailyTips>(parent, 0f, 0f, 0f);
		taskDailyTips.transform.localPosition = new Vector3(443f, -238f);
		taskDailyTips.initUI(config, depthParent);
	}

	/// <summary>
	/// Only the most recent tip is remembered, so closeRewardTips closes that one; earlier
	/// instances are no longer referenced here.
	/// </summary>
	public void showRewardTips(GameObject parent, object config, Vector3 pos)
	{
		Rewardtips = UICreate.create<TaskDailyRewardTips>(parent, 0f, 0f, 0f);
		Rewardtips.transform.localPosition = pos;
		Rewardtips.initUI(config);
	}

	public void showFestivalTips(GameObject parent, FestivalBuffData feData, int depthParent)
	{
		FestivalBuffTips festivalBuffTips = UICreate.create<FestivalBuffTips>(parent, 0f, 0f, 0f);
		festivalBuffTips.transform.localPosition = new Vector3(443f, -238f);
		festivalBuffTips.initUI(feData, depthParent);
	}

	public void closeRewardTips()
	{
		if (Rewardtips != null)
		{
			Rewardtips.closeUI();
		}
	}

	/// <summary>
	/// An empty list leaves the previous dictionary untouched. Otherwise the dictionary is cleared
	/// and rebuilt in two passes: pass 0 creates key "1" with copper values, and pass 1 creates key
	/// "2" with gold values plus VIP extra counts.
	/// </summary>
	public void SetValueServer(List<RetrieveInfo> list)
	{
		if (list.Count <= 0)
		{
			return;
		}
		m_resourceDic.Clear();
		for (int i = 0; i < 2; i++)
		{
			List<TaskResourceData> resourceList = new List<TaskResourceData>();
			int retrieveIndex = 0;
			while (retrieveIndex < list.Count)
			{
				if (!isOpen(list[retrieveIndex].key))
				{
					retrieveIndex++;
					continue;
				}
				// Looks up the task in the daily config and then the limit config. If neither has
				// it, the whole method returns at once: the current pass's list is not added, and
				// SetRedPoint and the tip are skipped.
				TaskResourceData taskResourceData = GetTRData(list[retrieveIndex].key, i + 1, configDaily);
				if (taskResourceData == null)
				{
					taskResourceData = GetTRData(list[retrieveIndex].key, i + 1, configLimit);
				}
				if (taskResourceData == null)
				{
					return;
				}
				taskResourceData.m_count = list[retrieveIndex].totalCount;
				// Remaining retrievable count, for example totalCount 3 and count 1 gives 2.
				taskResourceData.m_countPlus = list[retrieveIndex].totalCount - list[retrieveIndex].count;
				switch (i)
				{
				case 0:
				{
					taskResourceData.m_money = list[retrieveIndex].copperRetrieve.copper;
					taskResourceData.m_rewardData = new List<TaskResourceData.ResourItemData>();
					TaskResourceData.ResourItemData resourItemData2 = null;
					// Experience and award copper become reward entries only when positive, and
					// they come before the item entries.
					if (list[retrieveIndex].copperRetrieve.exp > 0.0)
					{
						resourItemData2 = new TaskResourceData.ResourItemData();
						resourItemData2.m_id = "3990040000004";
						resourItemData2.m_count = list[retrieveIndex].copperRetrieve.exp;
						taskResourceData.m_rewardData.Add(resourItemData2);
					}
					if (list[retrieveIndex].copperRetrieve.awardCopper > 0)
					{
						resourItemData2 = new TaskResourceData.ResourItemData();
						resourItemData2.m_id = "3990040000001";
						resourItemData2.m_count = list[retrieveIndex].copperRetrieve.awardCopper;
						taskResourceData.m_rewardData.Add(resourItemData2);
					}
					int itemIndex = 0;
					while (itemIndex < list[retrieveIndex].copperRetrieve.itemList.Count)
					{
						resourItemData2 = new TaskResourceData.ResourItemData();
						resourItemData2.m_id = list[retrieveIndex].copperRetrieve.itemList[itemIndex].itemId.ToString();
						resourItemData2.m_count = list[retrieveIndex].copperRetrieve.itemList[itemIndex].count;
						// Two item ids are turned into one shared id with their count multiplied,
						// for example count 2 of the first becomes 200000.
						if (resourItemData2.m_id == "3100010011006")
						{
							resourItemData2.m_id = "3990040000005";
							resourItemData2.m_count *= 100000.0;
						}
						if (resourItemData2.m_id == "3100020011004")
						{
							resourItemData2.m_id = "3990040000005";
							resourItemData2.m_count *= 300000.0;
						}
						// Nine item ids are folded into one shared id, and their counts are kept.
						if (resourItemData2.m_id == "6030030410005" || resourItemData2.m_id == "6030030410006" || resourItemData2.m_id == "6030030410007" || resourItemData2.m_id == "6030030410008" || resourItemData2.m_id == "6030030410009" || resourItemData2.m_id == "6030030410010" || resourItemData2.m_id == "6030030410011" || resourItemData2.m_id == "6030030410012" || resourItemData2.m_id == "6030030410013")
						{
							resourItemData2.m_id = "6030030410004";
						}
						taskResourceData.m_rewardData.Add(resourItemData2);
						itemIndex++;
					}
					break;
				}
				case 1:
				{
					// VIP figures exist only in the gold pass; m_VIPplus is totalExtraCount minus
					// extraCount, for example 2 - 0 = 2.
					taskResourceData.m_contVip = list[retrieveIndex].totalExtraCount;
					taskResourceData.m_VIPplus = list[retrieveIndex].totalExtraCount - list[retrieveIndex].extraCount;
					taskResourceData.m_money = list[retrieveIndex].goldRetrieve.gold;
					taskResourceData.m_rewardData = new List<TaskResourceData.ResourItemData>();
					TaskResourceData.ResourItemData resourItemData = null;
					if (list[retrieveIndex].goldRetrieve.exp > 0.0)
					{
						resourItemData = new TaskResourceData.ResourItemData();
						resourItemData.m_id = "3990040000004";
						resourItemData.m_count = list[retrieveIndex].goldRetrieve.exp;
						taskResourceData.m_rewardData.Add(resourItemData);
					}
					if (list[retrieveIndex].goldRetrieve.awardCopper > 0)
					{
						resourItemData = new TaskResourceData.ResourItemData();
						resourItemData.m_id = "3990040000001";
						resourItemData.m_count = list[retrieveIndex].goldRetrieve.awardCopper;
						taskResourceData.m_rewardData.Add(resourItemData);
					}
					int itemIndex = 0;
					while (itemIndex < list[retrieveIndex].goldRetrieve.itemList.Count)
					{
						resourItemData = new TaskResourceData.ResourItemData();
						resourItemData.m_id = list[retrieveIndex].goldRetrieve.itemList[itemIndex].itemId.ToString();
						resourItemData.m_count = list[retrieveIndex].goldRetrieve.itemList[itemIndex].count;
						if (resourItemData.m_id == "3100010011006")
						{
							resourItemData.m_id = "3990040000005";
							resourItemData.m_count *= 100000.0;
						}
						if (resourItemData.m_id == "3100020011004")
						{
							resourItemData.m_id = "3990040000005";
							resourItemData.m_count *= 300000.0;
						}
						if (resourItemData.m_id == "6030030410005" || resourItemData.m_id == "6030030410006" || resourItemData.m_id == "6030030410007" || resourItemData.m_id == "6030030410008" || resourItemData.m_id == "6030030410009" || resourItemData.m_id == "6030030410010" || resourItemData.m_id == "6030030410011" || resourItemData.m_id == "6030030410012" || resourItemData.m_id == "6030030410013")
						{
							resourItemData.m_id = "6030030410004";
						}
						taskResourceData.m_rewardData.Add(resourItemData);
						itemIndex++;
					}
					break;
				}
				}
				resourceList.Add(taskResourceData);
				retrieveIndex++;
			}
			// Keys are the pass number as text, so later code can index "1" and "2".
			m_resourceDic.Add((i + 1).ToString(), resourceList);
		}
		// SetRedPoint reads key "2", which the second pass has just added.
		SetRedPoint();
		// The tip is queued at most once until ClearData, and only when the "Daily" function is
		// opened; isSetResource is set even if that function is closed.
		if (isShowResource && !isSetResource)
		{
			isSetResource = true;
			if (FunctionManager.GetInstance().IsOpenedFunction("Daily"))
			{
				QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.ZIYUAN_ZHAOHUI, null));
			}
		}
	}

	/// <summary>
	/// Adds an offline-hook retrieval entry with the fixed id "guaji00" to key "2" only when
	/// lossExp is positive. It has a fixed money value of 50, a count of 1 and a single experience
	/// reward equal to lossExp.
	/// </summary>
	private void SetHookInfo(offlineIncome hookInfo)
	{
		if (!(hookInfo.lossExp > 0.0))
		{
			return;
		}
		TaskResourceData taskResourceData = new TaskResourceData();
		taskResourceData.m_teskId = "guaji00";
		taskResourceData.m_name = LanUtil.getValue(102160);
		taskResourceData.m_killDes = LanUtil.getValue(102162);
		if (isGetHookExe)
		{
			taskResourceData.m_countPlus = 0;
		}
		else
		{
			taskResourceData.m_countPlus = 1;
		}
		// Appending "000" to the decimal text multiplies the value by 1000 (5 becomes 5000) before
		// it is passed to TimeUtil.getNow.
		DateTime now = TimeUtil.getNow(long.Parse(hookInfo.kill.time.ToString() + "000"));
		// Replaces the text set from 102162 above with a description formatted with the month and
		// day.
		taskResourceData.m_killDes = string.Format(LanUtil.getValue(102161), now.Month, now.Day);
		taskResourceData.m_count = 1;
		taskResourceData.m_type = 2;
		taskResourceData.m_money = 50;
		TaskResourceData.ResourItemData resourItemData = new TaskResourceData.ResourItemData();
		resourItemData.m_id = "3990040000004";
		resourItemData.m_count = hookInfo.lossExp;
		taskResourceData.m_rewardData = new List<TaskResourceData.ResourItemData>();
		taskResourceData.m_rewardData.Add(resourItemData);
		// A repeated call does not duplicate the entry, because an existing "guaji00" in key "2"
		// blocks the add. Without key "2", key "1" is added as null and "2" gets a new list;
		// updataOneGet skips that null list.
		if (m_resourceDic.ContainsKey("2"))
		{
			bool alreadyAdded = false;
			for (int i = 0; i < m_resourceDic["2"].Count; i++)
			{
				if (m_resourceDic["2"][i].m_teskId == taskResourceData.m_teskId)
				{
					alreadyAdded = true;
				}
			}
			if (!alreadyAdded)
			{
				m_resourceDic["2"].Add(taskResourceData);
			}
		}
		else
		{
			m_resourceDic.Add("1", null);
			List<TaskResourceData> list = new List<TaskResourceData>();
			list.Add(taskResourceData);
			m_resourceDic.Add("2", list);
		}
		// The comparer moves "guaji00" to the front. List.Sort is not stable, so the relative
		// order of the other entries is not guaranteed to survive.
		if (m_resourceDic["2"].Count > 1)
		{
			m_resourceDic["2"].Sort(delegate(TaskResourceData a, TaskResourceData b)
			{
				if (a.m_teskId == "guaji00")
				{
					return -1;
				}
				if (b.m_teskId == "guaji00")
				{
					return 1;
				}
				return 0;
			});
		}
	}

	/// <summary>
	/// Only ever sets isShowResource to true, never back to false. It checks key "2" alone and
	/// requires that key whenever the dictionary is non-empty.
	/// </summary>
	public void SetRedPoint()
	{
		if (m_resourceDic.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < m_resourceDic["2"].Count; i++)
		{
			if (m_resourceDic["2"][i].m_countPlus > 0 || m_resourceDic["2"][i].m_VIPplus > 0)
			{
				isShowResource = true;
				break;
			}
		}
	}

	/// <summary>
	/// Below 10000 the value is shown as is. Up to 1e8 it is shown in units of 10000 with suffix
	/// 103022, and above that in units of 1e8 with suffix 103023. Exact multiples carry no "+";
	/// other values are rounded to the nearest unit with even rounding at halves, and "+" is added.
	/// For example 25000 gives 2.5, which rounds to 2, so the result is "2" + suffix + "+".
	/// </summary>
	public string GetPanelShowNum(double count)
	{
		if (count < 10000.0)
		{
			return count.ToString();
		}
		if (count >= 10000.0 && count < 100000000.0)
		{
			if (count % 10000.0 == 0.0)
			{
				return (count / 10000.0).ToString() + LanUtil.getValue("103022");
			}
			float tenThousands = (float)count / 10000f;
			return Math.Round(tenThousands, 0).ToString() + LanUtil.getValue("103022") + "+";
		}
		if (count % 100000000.0 == 0.0)
		{
			return (count / 100000000.0).ToString() + LanUtil.getValue("103023");
		}
		float hundredMillions = (float)count / 1E+08f;
		return Math.Round(hundredMillions, 0).ToString() + LanUtil.getValue("103023") + "+";
	}

	/// <summary>
	/// Indexes keys "1" to Count as text, so the keys must run consecutively from "1". Every entry
	/// whose id matches is updated, and VIP counts change only on type-2 entries.
	/// </summary>
	public void updataOneGet(RetrieveInfo info)
	{
		for (int i = 0; i < m_resourceDic.Count; i++)
		{
			if (m_resourceDic[(i + 1).ToString()] == null)
				continue;
			for (int j = 0; j < m_resourceDic[(i + 1).ToString()].Count; j++)
			{
				if (m_resourceDic[(i + 1).ToString()][j].m_teskId == info.key)
				{
					m_resourceDic[(i + 1).ToString()][j].m_count = info.totalCount;
					m_resourceDic[(i + 1).ToString()][j].m_countPlus = info.totalCount - info.count;
					if (m_resourceDic[(i + 1).ToString()][j].m_type == 2)
					{
						m_resourceDic[(i + 1).ToString()][j].m_contVip = info.totalExtraCount;
						m_resourceDic[(i + 1).ToString()][j].m_VIPplus = info.totalExtraCount - info.extraCount;
					}
				}
			}
		}
	}

	/// <summary>
	/// Zeroes the hook entry's remaining count so that it no longer counts toward the resource red
	/// point.
	/// </summary>
	public void UpdataHookInfo()
	{
		if (m_resourceDic.ContainsKey("2"))
		{
			for (int i = 0; i < m_resourceDic["2"].Count; i++)
			{
				if (m_resourceDic["2"][i].m_teskId == "guaji00")
				{
					m_resourceDic["2"][i].m_countPlus = 0;
				}
			}
		}
	}

	/// <summary>
	/// Returns null when configDic has no entry for id; otherwise a skeleton with id, name, type
	/// and an empty reward list, whose counts the caller fills in.
	/// </summary>
	public TaskResourceData GetTRData(string id, int type, Dictionary<string, object> configDic)
	{
		TaskResourceData taskResourceData = null;
		object miniObject = JsonUtil.getMiniObject(configDic, id);
		if (miniObject == null)
		{
			return null;
		}
		taskResourceData = new TaskResourceData();
		taskResourceData.m_teskId = id;
		taskResourceData.m_name = JsonUtil.getString(miniObject, "name");
		taskResourceData.m_type = type;
		taskResourceData.m_rewardData = new List<TaskResourceData.ResourItemData>();
		return taskResourceData;
	}

	/// <summary>
	/// An id is treated as open unless it appears in the shield list.
	/// </summary>
	public bool isOpen(string id)
	{
		bool result = true;
		if (m_shieldId != null)
		{
			for (int i = 0; i < m_shieldId.Count; i++)
			{
				if (id == m_shieldId[i])
				{
					return false;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Order matters: SetValueServer rebuilds key "2" before SetHookInfo adds the hook entry to it.
	/// Both task lists are cleared and rebuilt, reward states are recomputed, and the tip and
	/// bubble steps run once per ClearData cycle.
	/// </summary>
	public void SetDailyData(DailyInfo msg)
	{
		m_currentScore = msg.score;
		m_dailyList.Clear();
		m_limiteList.Clear();
		SetValueServer(msg.retrieves);
		SetHookInfo(msg.income);
		DailyDoData dailyDoData = null;
		int index;
		for (index = 0; index < msg.dailyTask.Count; index++)
		{
			dailyDoData = new DailyDoData();
			dailyDoData.m_taskId = msg.dailyTask[index].key;
			// A daily task is kept even if the daily config lacks it; only limited tasks are
			// dropped for a missing config entry.
			object miniObject = JsonUtil.getMiniObject(configDaily, dailyDoData.m_taskId);
			dailyDoData.m_dailySeverData = msg.dailyTask[index];
			dailyDoData.m_isTeam = (JsonUtil.getInt(miniObject, "isTeam") == 1);
			dailyDoData.m_copyId = JsonUtil.getInt(miniObject, "copyId");
			dailyDoData.m_maxNumber = JsonUtil.getInt(miniObject, "number");
			dailyDoData.m_state = JsonUtil.getInt(miniObject, "taskState");
			dailyDoData.m_shortId = JsonUtil.getInt(miniObject, "sortId");
			m_dailyList.Add(dailyDoData);
		}
		DailyLimiteData dailyLimiteData = null;
		for (index = 0; index < msg.limitTask.Count; index++)
		{
			dailyLimiteData = new DailyLimiteData();
			dailyLimiteData.m_taskId = msg.limitTask[index].key;
			dailyLimiteData.m_limiteSeverData = msg.limitTask[index];
			object miniObject2 = JsonUtil.getMiniObject(configLimit, dailyLimiteData.m_taskId);
			if (miniObject2 == null)
			{
				continue;
			}
			dailyLimiteData.m_isTeam = (JsonUtil.getInt(miniObject2, "isTeam") == 1);
			dailyLimiteData.m_copyId = JsonUtil.getInt(miniObject2, "copyId");
			dailyLimiteData.icon_id = JsonUtil.getString(miniObject2, "iconID");
			dailyLimiteData.activityName = JsonUtil.getString(miniObject2, "name");
			dailyLimiteData.windowName = JsonUtil.getString(miniObject2, "uiID");
			dailyLimiteData.openData = JsonUtil.getString(miniObject2, "copyData");
			dailyLimiteData.m_maxTime = JsonUtil.getInt(miniObject2, "number");
			dailyLimiteData.m_week = new List<int>();
			// Week values are parsed as ints and later compared with DayOfWeek as an int (Sunday
			// is 0) in isOpenLimite.
			List<object> list = JsonUtil.getMiniObject(miniObject2, "week") as List<object>;
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++)
				{
					dailyLimiteData.m_week.Add(int.Parse(list[i].ToString()));
				}
			}
			dailyLimiteData.hintImage = JsonUtil.getString(miniObject2, "mainUI_Image");
			string s;
			// "closeTime" is expected as "HH:mm", completed with seconds ":59" for "limit11" and
			// ":00" otherwise. For example "21:30" becomes today's date plus " 21:30:00".
			// ParseExact throws FormatException if the text does not fit.
			if (dailyLimiteData.m_taskId == "limit11")
			{
				s = " " + JsonUtil.getString(miniObject2, "closeTime") + ":59";
			}
			else
			{
				s = " " + JsonUtil.getString(miniObject2, "closeTime") + ":00";
			}
			DateTime now = TimeUtil.getNow();
			s = now.ToString("M/d/yyyy", CultureInfo.InvariantCulture) + s;
			DateTime dateTime = DateTime.ParseExact(s, "M/d/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
			dailyLimiteData.overTime = dateTime;
			m_limiteList.Add(dailyLimiteData);
		}
		// activeAwards is read by position and must have at least as many entries as m_dailyAData.
		// Values other than 0 and 1 leave m_get unchanged.
		if (m_dailyAData != null)
		{
			for (index = 0; index < m_dailyAData.Count; index++)
			{
				switch (msg.dailyAward.activeAwards[index])
				{
				case 0:
					if (msg.score >= m_dailyAData[index].m_activityCont)
					{
						m_dailyAData[index].m_get = 1;
					}
					else
					{
						m_dailyAData[index].m_get = 0;
					}
					break;
				case 1:
					m_dailyAData[index].m_get = 2;
					break;
				}
			}
		}
		if (!isSet)
		{
			SetTipLimite();
		}
		if (!isSendTask)
		{
			InitSubble();
			isSendTask = true;
		}
	}

	/// <summary>
	/// Does nothing, not even the task update, until InitSubble has chosen bubble data. For a
	/// bubble task, an m_time of 0 re-picks the bubble; otherwise the bubble is reopened and its
	/// panel timer reset.
	/// </summary>
	public void SetOneDailyData(DailyTask daily)
	{
		if (m_bubbleData.m_oneData == null)
		{
			return;
		}
		if (m_bubbleList.Contains(daily.key))
		{
			if (m_bubbleData.m_oneData.m_time == 0)
			{
				InitSubble();
			}
			else
			{
				if (!m_bubbleData.m_isOpen)
				{
					m_bubbleData.m_isOpen = true;
				}
				m_bubbleData.m_panelTime = 0;
			}
		}
		for (int i = 0; i < m_dailyList.Count; i++)
		{
			if (m_dailyList[i].m_taskId == daily.key)
			{
				m_dailyList[i].m_dailySeverData = daily;
			}
		}
	}

	/// <summary>
	/// Stores the new server data for shielded tasks too, but tips react only for open ones. When
	/// open is 1 and the task is active with uses left, a tip is added; when it is inactive, the
	/// tip is removed and the hint ended. Any other open value changes nothing.
	/// </summary>
	public void SetOneLimiteData(LimitTask limite)
	{
		for (int i = 0; i < m_limiteList.Count; i++)
		{
			if (!(m_limiteList[i].m_taskId == limite.key))
			{
				continue;
			}
			m_limiteList[i].m_limiteSeverData = limite;
			if (!isOpen(m_limiteList[i].m_taskId))
			{
				continue;
			}
			if (m_limiteList[i].m_limiteSeverData.open == 1)
			{
				if (m_limiteList[i].m_limiteSeverData.active != 0)
				{
					if (m_limiteList[i].m_limiteSeverData.useTimes < m_limiteList[i].m_maxTime)
					{
						QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.TIMELIMIT_ACTIVITY, m_limiteList[i]));
						LimitActiviteHintUI.getInstance().SetUI_data(m_limiteList[i]);
					}
				}
				else
				{
					QuilkTipsPanel.GetInstance().RemoveLimitActivity(m_limiteList[i]);
					LimitActiviteHintUI.getInstance().doEndTime();
				}
			}
		}
	}

	/// <summary>
	/// Uses the same mapping as SetDailyData but against the stored score; activity must have at
	/// least m_dailyAData.Count entries.
	/// </summary>
	public void SetActivity(List<int> activity)
	{
		for (int i = 0; i < m_dailyAData.Count; i++)
		{
			switch (activity[i])
			{
			case 0:
				if (m_currentScore >= m_dailyAData[i].m_activityCont)
				{
					m_dailyAData[i].m_get = 1;
				}
				else
				{
					m_dailyAData[i].m_get = 0;
				}
				break;
			case 1:
				m_dailyAData[i].m_get = 2;
				break;
			}
		}
	}

	/// <summary>
	/// Only moves rewards from 0 to 1, never back. For example, with thresholds 20 and 40 and a
	/// score of 30, only the first becomes 1.
	/// </summary>
	public void SetScore(int score)
	{
		m_currentScore = score;
		for (int i = 0; i < m_dailyAData.Count; i++)
		{
			int get = m_dailyAData[i].m_get;
			if (get != 0)
			{
				continue;
			}
			if (m_currentScore >= m_dailyAData[i].m_activityCont)
			{
				m_dailyAData[i].m_get = 1;
			}
		}
	}

	/// <summary>
	/// The result always starts with 0 and 1. It then gains the team ids from the "team" config for
	/// each open, non-shielded team task's copyId, kept when the player's level lies in the
	/// inclusive [min, max] "limit" pair. A repeated copyId adds its team ids again.
	/// </summary>
	public List<object> ReturnCoptId()
	{
		List<object> list = new List<object>();
		List<object> copyIds = new List<object>();
		list.Add(0);
		list.Add(1);
		for (int i = 0; i < m_dailyList.Count; i++)
		{
			if (isOpen(m_dailyList[i].m_taskId) && m_dailyList[i].m_isTeam && m_dailyList[i].m_dailySeverData.open != 0)
			{
				copyIds.Add(m_dailyList[i].m_copyId);
			}
		}
		for (int i = 0; i < m_limiteList.Count; i++)
		{
			if (isOpen(m_limiteList[i].m_taskId) && m_limiteList[i].m_isTeam && m_limiteList[i].m_limiteSeverData.open == 1 && m_limiteList[i].m_limiteSeverData.active != 0)
			{
				copyIds.Add(m_limiteList[i].m_copyId);
			}
		}
		for (int i = 0; i < copyIds.Count; i++)
		{
			List<object> teamIds = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("team"), copyIds[i] + ".list") as List<object>;
			if (teamIds == null)
			{
				continue;
			}
			for (int j = 0; j < teamIds.Count; j++)
			{
				List<object> levelLimit = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("team"), teamIds[j] + ".limit") as List<object>;
				// Each team's "limit" list must hold at least two entries, read as the minimum and
				// maximum level.
				if (PlayerData.getInstance().data.level >= int.Parse(levelLimit[0].ToString()) && PlayerData.getInstance().data.level <= int.Parse(levelLimit[1].ToString()))
				{
					list.Add(teamIds[j]);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Returns the first limited task with that id, or null.
	/// </summary>
	public DailyLimiteData GetLimiteData(string id)
	{
		return m_limiteList.Find((DailyLimiteData f) => f.m_taskId == id);
	}

	/// <summary>
	/// Matches copyId as text, checking daily tasks before limited ones. Daily tasks compare uses
	/// with the server totalTimes, limited tasks with the config m_maxTime. A closed task or no
	/// match gives false.
	/// </summary>
	public bool GetRemainingstatebyid(string id)
	{
		bool result = false;
		for (int i = 0; i < m_dailyList.Count; i++)
		{
			if (m_dailyList[i].m_copyId.ToString() == id)
			{
				result = (m_dailyList[i].m_dailySeverData.useTimes < m_dailyList[i].m_dailySeverData.totalTimes);
				return (m_dailyList[i].m_dailySeverData.open != 0) ? result : false;
			}
		}
		for (int j = 0; j < m_limiteList.Count; j++)
		{
			if (m_limiteList[j].m_copyId.ToString() == id)
			{
				result = (m_limiteList[j].m_limiteSeverData.useTimes < m_limiteList[j].m_maxTime);
				return (m_limiteList[j].m_limiteSeverData.open != 0) ? result : false;
			}
		}
		return result;
	}

	/// <summary>
	/// Checks daily tasks only. VIP level 4 or above is allowed while totalTimes is below 4, and
	/// level 2 or 3 while it is below 3; lower levels always get false. For example, VIP 3 with
	/// totalTimes 2 gives true.
	/// </summary>
	public bool GetBuyRemainingstatebyid(string id)
	{
		bool result = false;
		for (int i = 0; i < m_dailyList.Count; i++)
		{
			if (m_dailyList[i].m_copyId.ToString() == id)
			{
				if (VipInfoVO.getInstance().getVipLv() >= 4)
				{
					return m_dailyList[i].m_dailySeverData.totalTimes < 4;
				}
				if (VipInfoVO.getInstance().getVipLv() >= 2)
				{
					return m_dailyList[i].m_dailySeverData.totalTimes < 3;
				}
				return result;
			}
		}
		return result;
	}

	/// <summary>
	/// Shielded ids give false. An id missing from the limit list gives true; otherwise today's
	/// weekday must appear in m_week, so an empty week list gives false.
	/// </summary>
	public bool isOpenLimite(string id)
	{
		if (isOpen(id))
		{
			DailyLimiteData limiteData = GetLimiteData(id);
			if (limiteData == null)
			{
				return true;
			}
			DateTime now = TimeUtil.getNow();
			for (int i = 0; i < limiteData.m_week.Count; i++)
			{
				if (limiteData.m_week[i] == (int)now.DayOfWeek)
				{
					return true;
				}
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Clears first, so festivals missing from this message disappear.
	/// </summary>
	public void UpdateFestivalInfo(FestivalInfo msg)
	{
		isSendFestival = true;
		m_festivalData.Clear();
		for (int i = 0; i < msg.list.Count; i++)
		{
			SetFestivalOneInfo(msg.list[i]);
		}
	}

	/// <summary>
	/// Builds a festival entry and replaces the existing one with the same id, or appends it. Open
	/// and close dates get "000" appended like the hook time. Only type 1 (exchange list, red point
	/// on) and type 2 (buff info) fill extra data.
	/// </summary>
	public void SetFestivalOneInfo(FestivalActivity msg)
	{
		FestivalBuffData festivalBuffData = new FestivalBuffData();
		festivalBuffData.m_id = msg.id.ToString();
		festivalBuffData.isOpen = true;
		festivalBuffData.m_name = msg.name;
		festivalBuffData.m_iconId = msg.iconId.ToString();
		festivalBuffData.m_oneDes = msg.shortDesc;
		festivalBuffData.m_level = msg.openLevel;
		festivalBuffData.m_openTime = TimeUtil.getNow(long.Parse(msg.openDate.ToString() + "000"));
		festivalBuffData.m_closeTime = TimeUtil.getNow(long.Parse(msg.closeDate.ToString() + "000"));
		festivalBuffData.m_timeType = msg.timeType;
		switch (festivalBuffData.m_timeType)
		{
		case 2:
			// Hour strings exist only for time type 2; other types leave them unset.
			festivalBuffData.m_openHours = ReturnTimeStr(msg.openTime);
			festivalBuffData.m_closeHours = ReturnTimeStr(msg.closeTime);
			break;
		}
		festivalBuffData.m_activityType = msg.form;
		festivalBuffData.m_type = msg.type;
		festivalBuffData.m_activiteDes = msg.desc;
		switch (festivalBuffData.m_type)
		{
		case 1:
		{
			festivalBuffData.isShowRed = true;
			ExchangeData exchangeData = null;
			festivalBuffData.m_rewardList = new List<ExchangeData>();
			for (int j = 0; j < msg.drop.list.Count; j++)
			{
				exchangeData = new ExchangeData();
				exchangeData.m_getIcon = msg.drop.itemId.ToString();
				exchangeData.m_Aid = festivalBuffData.m_id;
				exchangeData.m_haveItemCount = msg.drop.count;
				exchangeData.m_itemId = msg.drop.list[j].newItemId.ToString();
				exchangeData.m_needCount = msg.drop.list[j].needCount;
				exchangeData.m_canGetCount = msg.drop.list[j].newCount;
				exchangeData.m_canExchange = msg.drop.list[j].canExchange;
				exchangeData.m_hadExchange = msg.drop.list[j].hadExchange;
				// Remaining exchanges, for example canExchange 5 and hadExchange 2 gives 3.
				exchangeData.m_leftCount = exchangeData.m_canExchange - exchangeData.m_hadExchange;
				festivalBuffData.m_rewardList.Add(exchangeData);
			}
			break;
		}
		case 2:
			festivalBuffData.m_buffInfo = new BuffInfo();
			festivalBuffData.m_buffInfo.m_buffType = msg.buff.buffType;
			festivalBuffData.m_buffInfo.m_buffId = msg.buff.itemId.ToString();
			break;
		}
		bool isNew = true;
		for (int i = 0; i < m_festivalData.Count; i++)
		{
			if (m_festivalData[i].m_id == festivalBuffData.m_id)
			{
				isNew = false;
				m_festivalData[i] = festivalBuffData;
			}
		}
		if (isNew)
		{
			m_festivalData.Add(festivalBuffData);
		}
	}

	/// <summary>
	/// Treats the value as minutes: 570 gives 9 and 30, formatted as "09:30".
	/// </summary>
	private string ReturnTimeStr(int hours)
	{
		string result = $"{hours / 60:D2}:{hours % 60:D2}";
		return result;
	}

	/// <summary>
	/// Removes the first festival whose id matches; an unknown id changes nothing.
	/// </summary>
	public void CloseDell(FestivalCloseInfo closeInfo)
	{
		FestivalBuffData festivalBuffData = m_festivalData.Find((FestivalBuffData f) => f.m_id == closeInfo.id.ToString());
		if (festivalBuffData != null)
		{
			m_festivalData.Remove(festivalBuffData);
		}
	}

	/// <summary>
	/// Rebuilds the reward list of each matching festival. m_rewardList is set only for type-1
	/// entries in SetFestivalOneInfo, so other types have none to clear.
	/// </summary>
	public void UpdateDrogInfo(FestivalDropInfo dropInfo)
	{
		for (int i = 0; i < m_festivalData.Count; i++)
		{
			if (!(m_festivalData[i].m_id == dropInfo.id.ToString()))
			{
				continue;
			}
			ExchangeData exchangeData = null;
			m_festivalData[i].m_rewardList.Clear();
			for (int j = 0; j < dropInfo.drop.list.Count; j++)
			{
				exchangeData = new ExchangeData();
				exchangeData.m_getIcon = dropInfo.drop.itemId.ToString();
				exchangeData.m_Aid = dropInfo.id.ToString();
				exchangeData.m_haveItemCount = dropInfo.drop.count;
				exchangeData.m_itemId = dropInfo.drop.list[j].newItemId.ToString();
				exchangeData.m_needCount = dropInfo.drop.list[j].needCount;
				exchangeData.m_canGetCount = dropInfo.drop.list[j].newCount;
				exchangeData.m_canExchange = dropInfo.drop.list[j].canExchange;
				exchangeData.m_hadExchange = dropInfo.drop.list[j].hadExchange;
				exchangeData.m_leftCount = exchangeData.m_canExchange - exchangeData.m_hadExchange;
				m_festivalData[i].m_rewardList.Add(exchangeData);
			}
		}
	}

	/// <summary>
	/// Sorts the stored list in place by needCount and returns that same list, so callers share it;
	/// an unknown id gives null.
	/// </summary>
	public List<ExchangeData> ReturnListEx(string id)
	{
		for (int i = 0; i < m_festivalData.Count; i++)
		{
			if (m_festivalData[i].m_id == id)
			{
				m_festivalData[i].m_rewardList.Sort(Commper);
				return m_festivalData[i].m_rewardList;
			}
		}
		return null;
	}

	/// <summary>
	/// Orders by needCount ascending; equal counts compare as 0.
	/// </summary>
	private int Commper(ExchangeData one, ExchangeData two)
	{
		if (one.m_needCount < two.m_needCount)
		{
			return -1;
		}
		if (one.m_needCount > two.m_needCount)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Sets the flag on the first matching festival only; the default false clears it.
	/// </summary>
	public void UpdateRedPoint(FestivalBuffData feData, bool isshow = false)
	{
		for (int i = 0; i < m_festivalData.Count; i++)
		{
			if (m_festivalData[i].m_id == feData.m_id)
			{
				m_festivalData[i].isShowRed = isshow;
				break;
			}
		}
	}

	/// <summary>
	/// Turns red point 80 on if any festival still shows red, and off otherwise.
	/// </summary>
	public void UpdateFestivalRed()
	{
		for (int i = 0; i < m_festivalData.Count; i++)
		{
			if (m_festivalData[i].isShowRed)
			{
				RedPointManager.GetInstance().SetState(80, true);
				return;
			}
		}
		RedPointManager.GetInstance().SetState(80, false);
	}

	/// <summary>
	/// Needs a non-null config, so it is called only from the constructor's checked branch. Each
	/// "dailyBubble" key is added to m_bubbleList and m_bubbleOne in enumeration order. m_level and
	/// m_timeList are cleared, not created, so BubbleDataOne must provide them.
	/// </summary>
	public void SetBubbleData()
	{
		m_bubbleData.m_shortTime = JsonUtil.getInt(config, "bubbleShortTime");
		Dictionary<string, object> bubbleConfig = config["dailyBubble"] as Dictionary<string, object>;
		if (bubbleConfig == null)
		{
			return;
		}
		IDictionaryEnumerator enumerator = bubbleConfig.GetEnumerator();
		BubbleDataOne bubbleDataOne = null;
		while (enumerator.MoveNext())
		{
			m_bubbleList.Add(enumerator.Key.ToString());
			bubbleDataOne = new BubbleDataOne();
			bubbleDataOne.m_taskId = enumerator.Key.ToString();
			bubbleDataOne.m_time = JsonUtil.getInt(enumerator.Value, "occur");
			bubbleDataOne.m_desStr = JsonUtil.getString(enumerator.Value, "des");
			bubbleDataOne.m_level.Clear();
			bubbleDataOne.m_timeList.Clear();
			List<object> levels = JsonUtil.getMiniObject(enumerator.Value, "level") as List<object>;
			if (levels != null)
			{
				for (int i = 0; i < levels.Count; i++)
				{
					bubbleDataOne.m_level.Add(Convert.ToInt32(levels[i]));
				}
			}
			List<object> times = JsonUtil.getMiniObject(enumerator.Value, "times") as List<object>;
			if (times != null)
			{
				for (int j = 0; j < times.Count; j++)
				{
					bubbleDataOne.m_timeList.Add(Convert.ToInt32(times[j]));
				}
			}
			m_bubbleOne.Add(bubbleDataOne);
		}
	}

	/// <summary>
	/// Resets the bubble and picks the first eligible task by sortId; with none, a new empty
	/// BubbleDataOne is used. The bubble is closed when the chosen entry's task id is empty.
	/// </summary>
	public void InitSubble()
	{
		m_bubbleData.m_isOpen = true;
		m_bubbleData.m_isStopPanel = false;
		m_bubbleData.m_panelTime = 0;
		m_bubbleData.m_oneData = GetBubbleInfo(TaskDaliyId());
		if (m_bubbleData.m_oneData == null)
		{
			m_bubbleData.m_oneData = new BubbleDataOne();
		}
		if (m_bubbleData.m_oneData != null)
		{
			if (m_bubbleData.m_oneData.m_taskId == "")
			{
				m_bubbleData.m_isOpen = false;
				return;
			}
			// Picks the first index whose level threshold exceeds the player's level. For example,
			// thresholds [30, 60] at level 45 give index 1; at level 70 none exceeds, so the index
			// stays 0.
			int levelIndex = 0;
			for (int i = 0; i < m_bubbleData.m_oneData.m_level.Count; i++)
			{
				if (PlayerData.getInstance().data.lvl < m_bubbleData.m_oneData.m_level[i])
				{
					levelIndex = i;
					break;
				}
			}
			// When the index is past the times list, m_time keeps the config "occur" value.
			if (levelIndex < m_bubbleData.m_oneData.m_timeList.Count)
			{
				m_bubbleData.m_oneData.m_time = m_bubbleData.m_oneData.m_timeList[levelIndex];
			}
		}
		else
		{
			m_bubbleData.m_isOpen = false;
		}
	}

	/// <summary>
	/// Freezes the bubble panel and restarts its timer.
	/// </summary>
	public void PanelSubble()
	{
		m_bubbleData.m_isStopPanel = true;
		m_bubbleData.m_panelTime = 0;
	}

	/// <summary>
	/// Sorts m_dailyList in place by sortId, which changes the order every other reader sees. It
	/// returns the first non-shielded bubble task that is open with uses left, or "" when none
	/// qualifies.
	/// </summary>
	public string TaskDaliyId()
	{
		m_dailyList.Sort((DailyDoData a, DailyDoData b) => a.m_shortId - b.m_shortId);
		for (int i = 0; i < m_dailyList.Count; i++)
		{
			if (isOpen(m_dailyList[i].m_taskId) && m_bubbleList.Contains(m_dailyList[i].m_taskId) && m_dailyList[i].m_dailySeverData.open != 0 && m_dailyList[i].m_dailySeverData.useTimes < m_dailyList[i].m_dailySeverData.totalTimes)
			{
				return m_dailyList[i].m_taskId;
			}
		}
		return "";
	}

	/// <summary>
	/// Returns the first bubble entry with that task id, or null.
	/// </summary>
	public BubbleDataOne GetBubbleInfo(string id)
	{
		return m_bubbleOne.Find((BubbleDataOne f) => f.m_taskId == id);
	}
}
