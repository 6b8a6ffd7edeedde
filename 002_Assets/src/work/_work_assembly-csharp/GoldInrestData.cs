/*
 * Builds and holds gold-investment and month-card rebate rows read from the VIP config. The config
 * dictionary is fetched on first use and kept until RemoveData drops the singleton.
 * ServerReadConfig picks the active investment tier, fills the static inrestOption and inrestMsg
 * lists, records how many leading tiers it skipped in rebateNumber, and rebuilds listGoldRebate.
 * ReadConfig later adds rebateNumber to its argument, so an index into the trimmed option list
 * maps back to a config tier. Row states are set by callers; IsShowRed and IsMonthRed scan them,
 * and sortgold and sortmonth reorder by them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class GoldInrestData
{
	private static GoldInrestData instance; 
	
	/// <summary>
	/// Raw VIP config, loaded lazily by each reader method through VipConfig.getVipConfig.
	/// </summary>
	private Dictionary<string,object> dataInfo;
	
	public int monthCard_Gold = 0;
	public int inrestGold = 0;
    public bool isHaveGoldGift = false;
    public bool isHaveMonthGift = false;
	public static List<int> inrestOption;
	public static List<string> inrestMsg;
	public List<GoldRebate_C> listMonthCard;
	public  List<GoldRebate_C> listGoldRebate;
	public int index = 0;
	/// <summary>
	/// Number of leading config tiers dropped by ServerReadConfig; it is static, so it outlives
	/// RemoveData.
	/// </summary>
	public static int rebateNumber = 0;
	
	private GoldInrestData()
	{
		
	}
	
	public static GoldInrestData getInstance()
	{
		if(instance == null)
			instance = new GoldInrestData();
		return instance;
	}
	
	/// <summary>
	/// Only clears the singleton; the static fields inrestOption, inrestMsg and rebateNumber keep
	/// their values.
	/// </summary>
	public static void RemoveData()
	{
		instance = null;
	}
	
	
	/// <summary>
	/// Replaces listMonthCard only when the config has monthCard.rebates. Row 0 gets a fixed text,
	/// and row i &gt; 0 gets a formatted text built from i converted by NumberToChinese, e.g. i = 3
	/// passes the converted form of "3". gold comes from the i-th rebate entry, and state stays 0.
	/// </summary>
	public void GetClientMonthCardDate()
	{
		if(dataInfo == null)
			dataInfo = VipConfig.getVipConfig();
		
		Dictionary<string,object> monthCard = JsonUtil.getMiniObject(dataInfo,"monthCard") as Dictionary<string,object>;
		
		if(monthCard != null)
		{
			List<object> rebates = JsonUtil.getMiniObject(monthCard,"rebates") as List<object>;
			if(rebates != null)
			{
				listMonthCard = new List<GoldRebate_C>();
				for(int i = 0 ; i<rebates.Count ; i++)
				{
					GoldRebate_C tempData = new GoldRebate_C();
					tempData.index = i;
					
					tempData.gold = int.Parse(rebates[i].ToString());
					
					string day = "";
					if(i == 0)
					{
						tempData.info = LanUtil.getValue(109308);
					}
					else
					{
						day = ItemCommand.getInstance().NumberToChinese(i.ToString());
					}
					
					if(i > 0)
					{
						tempData.info = string.Format(LanUtil.getValue(109309),day);
					}
					
					
					listMonthCard.Add(tempData);
				}
			}
		}
	}
	
	
	
	public bool IsShowRed()
	{
		if(listGoldRebate != null)
		{
			for(int i =0; i<listGoldRebate.Count;i++)
			{
                if (listGoldRebate[i].state == 1)
                {
                    // The flag is only ever set to true here, never cleared.
                    isHaveGoldGift = true;
                    return true;
                        }
                }
        }
        return false;
	}

    public bool IsMonthRed()
    {
        if (listMonthCard != null)
        {
            for (int i = 0; i < listMonthCard.Count; i++)
            {
                if (listMonthCard[i].state == 1)
                {
                    isHaveMonthGift = true;
                    return true;
                }
            }
        }
        return false;
    }

	/// <summary>
	/// Rows with state 2 go last, and both groups are ordered by ascending index. For example,
	/// states 2, 1, 0 at indexes 0, 1, 2 give the order 1, 2, 0.
	/// </summary>
	public void sortgold() {
		List<GoldRebate_C> claimed = new List<GoldRebate_C>();
		List<GoldRebate_C> unclaimed = new List<GoldRebate_C>();
		foreach(var item in listGoldRebate) {
			if(item.state == 2)
			{
				claimed.Add(item);
			}
			else
			{
				unclaimed.Add(item);
			}
		}
		claimed.Sort(idSort);
		unclaimed.Sort(idSort);
		unclaimed.AddRange(claimed);
		listGoldRebate = unclaimed;
	}

	public void sortmonth() {
		List<GoldRebate_C> claimed = new List<GoldRebate_C>();
		List<GoldRebate_C> unclaimed = new List<GoldRebate_C>();
		foreach(var item in listMonthCard) {
			if(item.state == 2)
			{
				claimed.Add(item);
			}
			else
			{
				unclaimed.Add(item);
			}
		}
		claimed.Sort(idSort);
		unclaimed.Sort(idSort);
		unclaimed.AddRange(claimed);
		listMonthCard = unclaimed;
	}
	/// <summary>
	/// Ascending comparison on GoldRebate_C.index, used by both sorts.
	/// </summary>
	int idSort(System.Object a , System.Object b)
	{
		if((a as GoldRebate_C).index >(b as GoldRebate_C).index)
		{
			return 1;
		}
		else if((a as GoldRebate_C).index ==(b as GoldRebate_C).index)
		{
			return 0;
		}
		else{
			return -1;
		
		}
	}
	
	public List<object> GetClientRebateData()
	{
		if(dataInfo == null)
			dataInfo = VipConfig.getVipConfig();
		
		return JsonUtil.getMiniObject(dataInfo,"investGold") as List<object>;
	}
	
	
	/// <summary>
	/// option is offset by rebateNumber first, so after ServerReadConfig skipped 2 tiers,
	/// ReadConfig(0) reads tier 2. Returns an empty list when that tier has no rebates, and null
	/// when investGold is missing.
	/// </summary>
	public List<GoldRebate_C> ReadConfig(int option)
	{
		option +=rebateNumber;
		if(dataInfo == null)
			dataInfo = VipConfig.getVipConfig();
		
		List<object> goldRebate = JsonUtil.getMiniObject(dataInfo,"investGold") as List<object>;
		
		if(goldRebate != null)
		{
			List<GoldRebate_C> listData = new List<GoldRebate_C>();
			
			List<object> rebateInfo = null;
			for(int i = 0 ; i < goldRebate.Count ; i++)
			{
				if(option == i)
				{
					rebateInfo = JsonUtil.getMiniObject(goldRebate[i],"rebates") as List<object>;
					break;
				}
			}
			
			if(rebateInfo != null)
			{
				for(int i = 0 ; i <rebateInfo.Count;i++)
				{
					GoldRebate_C data = new GoldRebate_C();
					
					
					List<object> info = rebateInfo[i] as List<object>;
					if(i == 0)
					{
						data.info = LanUtil.getValue(310836);
					}
					else
					{
					
						// Rebate entries are read as label, gold, rebate. The percentage is entry
						// gold over tier gold times 100, truncated, so 150 of 1000 gives 15.
						int proportion = (int)((float.Parse(info[1].ToString())) / JsonUtil.getInt(goldRebate[option],"gold")*100);
						
						data.info = string.Format(LanUtil.getValue(310837),info[0],proportion);
					
					}
					
					data.gold = int.Parse(info[1].ToString());
					
					
					data.rebate = int.Parse(info[2].ToString());
					
					data.index = i;
					listData.Add(data);
				}
			}
			return listData;
		}
		else
		{
			Debug.LogError("配置丢失");
		}
		return null;	
	}

	/// <summary>
	/// Takes a one-based tier. A value of 0 or less means no tier is chosen, which lists every
	/// tier's gold and message and resets rebateNumber.
	/// </summary>
	public void ServerReadConfig(int option)
	{
		if(dataInfo == null)
			dataInfo = VipConfig.getVipConfig();
		
		List<object> goldRebate = JsonUtil.getMiniObject(dataInfo,"investGold") as List<object>;
		inrestOption = new List<int>();
		inrestMsg = new List<string>();
		option-=1;
		if(option<0)
		{
			if(goldRebate!=null)
			{
				for(int i=0;i<goldRebate.Count;i++)
				{
					inrestOption.Add(JsonUtil.getInt(goldRebate[i],"gold"));
					inrestMsg.Add(JsonUtil.getString(goldRebate[i],"inrestMsg"));
				}
			}
			option=0;
			rebateNumber = 0;
		}
		else
		{
			List<int> goldOptions = new List<int>();
			int numbers;
			if(option>0)
			{
				numbers=goldRebate.Count-option;
			}
			else
			{
				numbers=goldRebate.Count;
			}

			for(int i=0;i<goldRebate.Count;i++)
			{
				goldOptions.Add(JsonUtil.getInt(goldRebate[i],"gold"));
				inrestMsg.Add(JsonUtil.getString(goldRebate[i],"inrestMsg"));
			}
			rebateNumber = 0;
			// Drops option leading tiers from the displayed options. For example, option 3 becomes
			// 2, so of five tiers the first two are removed, rebateNumber is 2, inrestGold is tier
			// 2's gold and index is 3.
			for(int i=0;i<option;i++)
			{
				goldOptions.RemoveAt(0);
				rebateNumber++;
			}
			for(int i=0;i<goldOptions.Count;i++)
			{
				inrestOption.Add(goldOptions[i]);
			}
			inrestGold = JsonUtil.getInt(goldRebate[option],"gold");
			index = option + 1;
		}

		// Same row building as ReadConfig, but stored in listGoldRebate for the chosen tier, or
		// tier 0 when none was chosen.
		if(goldRebate != null)
		{
			listGoldRebate = new List<GoldRebate_C>();
			
			List<object> rebateInfo = null;
			for(int i = 0 ; i < goldRebate.Count ; i++)
			{
				if(option == i)
				{
					rebateInfo = JsonUtil.getMiniObject(goldRebate[i],"rebates") as List<object>;
					break;
				}
			}
			
			if(rebateInfo != null)
			{
				for(int i = 0 ; i <rebateInfo.Count;i++)
				{
					GoldRebate_C data = new GoldRebate_C();
					
					
					List<object> info = rebateInfo[i] as List<object>;
					if(i == 0)
					{
						data.info = LanUtil.getValue(310836);
					}
					else
					{
						
						int proportion = (int)((float.Parse(info[1].ToString())) / JsonUtil.getInt(goldRebate[option],"gold")*100);
						
						data.info = string.Format(LanUtil.getValue(310837),info[0],proportion);
						
					}
					
					data.gold = int.Parse(info[1].ToString());
					
					
					data.rebate = int.Parse(info[2].ToString());
					
					data.index = i;
					listGoldRebate.Add(data);
				}
			}
		}
		else
		{
			Debug.LogError("配置丢失");
		}

	}
}

/// <summary>
/// Shared row type for both the month-card and gold-investment rebate lists.
/// </summary>
public class GoldRebate_C
{
	public int index;
	public int state;	//领取状态：0：未激活 1：可领取 2：已领取
	public int gold;
	public int rebate;
	public string info;	//描述信息
	public string icon_id = "3990040000003";
}
