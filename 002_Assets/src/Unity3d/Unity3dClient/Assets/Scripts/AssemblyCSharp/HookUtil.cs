/*
 * Holds the auto-hook (idle hunting) settings as static fields with default values and moves them
 * between memory, local storage and the server. UpdateHookingData() overwrites each field from
 * PlayerPrefs only when its key exists, so missing keys leave the defaults in place.
 * SaveSettingData writes the same keys back and flushes them. SendHookingData sends only the
 * potion thresholds, the buy-drug flag and the revive type to the server through the
 * "sEditHookingInfo" notification. isAutoPick maps an item id to one of the seven autoPick slots
 * and returns true when that slot is 0.
 */
using Proto;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 挂机处理工具类
/// </summary>
public class HookUtil
{

	public const int leaveTeam = 0;
	public static bool isOpen = false;
	public static int[] SliderRange = { 1, 99 };//药品使用阀值
	/// <summary>
	/// Index 0 holds the health potion threshold ("life" key) and index 1 the magic threshold
	/// ("Magic" key).
	/// </summary>
	public static int[] lifeAndMagic = { 80, 80 };//血药使用阀值
	public static int HangRange = 1;//巡逻范围
	public static int autoPickAll = 0;
	/// <summary>
	/// Seven slots, matched by index to item categories in isAutoPick; a value of 0 there means the
	/// item counts as auto-picked.
	/// </summary>
	public static int[] autoPick = new int[7]; 

	public static bool autoAvoidBoss = false;
	public static int autoBuyDrug = 0;//不足药品
	public static int autofaBuyDrug = 0;//药品用完
	public static int autoSell = 0;
	public static bool autoSellNoJC = false;
	public static int autoDevour = 0;
	public static bool autoSwallowNoJC = false;
	public static int SoulDevour = 0;
	public static bool autoSwallowBySoulNoJC = false;
	public static int autoRevive = 0;
	public static int autofiveRevive = 0;
	public static float hangTimer = 0;
	
	public static void UpdateHookingData(ProtoHookDetail data)
	{
	}
	//获取本地存储的数据
	public static void UpdateHookingData()
	{
		if (PlayerPrefs.HasKey("life"))
			lifeAndMagic[0] = PlayerPrefs.GetInt("life");
		if (PlayerPrefs.HasKey("Magic"))
			lifeAndMagic[1] = PlayerPrefs.GetInt("Magic");
		if (PlayerPrefs.HasKey("HangRange"))
			HangRange = PlayerPrefs.GetInt("HangRange");
		if (PlayerPrefs.HasKey("autoPickAll"))
			autoPickAll = PlayerPrefs.GetInt("autoPickAll");
		// All seven slots are loaded only when "autoPick0" exists; any other slot key that is
		// missing reads as PlayerPrefs' default of 0.
		if (PlayerPrefs.HasKey("autoPick0"))
		{
			for (int i = 0; i < autoPick.Length; i++)
			{
				autoPick[i] = PlayerPrefs.GetInt("autoPick" + i);
			}
		}



		if (PlayerPrefs.HasKey("autoBuyDrug"))
			autoBuyDrug = PlayerPrefs.GetInt("autoBuyDrug");
		if (PlayerPrefs.HasKey("autofaBuyDrug"))
			autofaBuyDrug = PlayerPrefs.GetInt("autofaBuyDrug");
		if (PlayerPrefs.HasKey("autoSell"))
			autoSell = PlayerPrefs.GetInt("autoSell");
		if (PlayerPrefs.HasKey("autoDevour"))
			autoDevour = PlayerPrefs.GetInt("autoDevour");

		if (PlayerPrefs.HasKey("SoulDevour"))
		{
			SoulDevour = PlayerPrefs.GetInt("SoulDevour");
		}
		if (PlayerPrefs.HasKey("autoRevive"))
			autoRevive = PlayerPrefs.GetInt("autoRevive");
		if (PlayerPrefs.HasKey("autofiveRevive"))
			autofiveRevive = PlayerPrefs.GetInt("autofiveRevive");
		if (PlayerPrefs.HasKey("hangTimer"))
			hangTimer = PlayerPrefs.GetFloat("hangTimer");
		
	}
	//保存数据
	public static void SaveSettingData()
	{
		// Writes the same key names that UpdateHookingData reads, with slots stored as "autoPick0"
		// through "autoPick6".
		PlayerPrefs.SetInt("life", lifeAndMagic[0]);
		PlayerPrefs.SetInt("Magic", lifeAndMagic[1]);
		PlayerPrefs.SetInt("HangRange", HangRange);
		PlayerPrefs.SetInt("autoPickAll", autoPickAll);
		for (int i = 0; i < autoPick.Length; i++)
		{
			PlayerPrefs.SetInt("autoPick" + i, autoPick[i]);
		}
		PlayerPrefs.SetInt("autoBuyDrug", autoBuyDrug);
		PlayerPrefs.SetInt("autofaBuyDrug", autofaBuyDrug);
		PlayerPrefs.SetInt("autoSell", autoSell);
		PlayerPrefs.SetInt("autoDevour", autoDevour);
		PlayerPrefs.SetInt("SoulDevour",SoulDevour);
		PlayerPrefs.SetInt("autoRevive", autoRevive);
		PlayerPrefs.SetInt("autofiveRevive", autofiveRevive);
		PlayerPrefs.SetFloat("hangTimer", hangTimer);
		// Writes the pending PlayerPrefs changes to storage right away rather than waiting for the
		// application to quit.
		PlayerPrefs.Save();
	}
	//发送数据
	public static void SendHookingData()
	{
		// Only four settings go to the server; the rest exist only in PlayerPrefs.
		var data = new ProtoHookDetail();
		
		data.auto_drug_blood = lifeAndMagic[0];
		data.auto_drug_magic = lifeAndMagic[1];
		data.auto_buy_drug = autoBuyDrug;
		data.relive_type = autoRevive;
		
		
		AppFacade.getInstance().SendNotification("sEditHookingInfo", data);
	}

	public static bool isAutoPick(string cid)                                           //物品id
	{                       
		// When autoPickAll is 1, every item returns false before any slot is checked.
		if (autoPickAll == 1)
		{
			return false;
		}
		// This one id is checked before the type lookup and always uses slot 5.
		if (cid == "3990040000001")
		{
			return autoPick[5] == 0;
		}
		int firstType = ToolUtil.getFirstType(cid);
		
		// Type 1 with second type 3, 4 or 5 uses slot 4; otherwise colour 1 uses slot 0 and every
		// other colour uses slot 1.
		if (firstType==1)                                              //装备1 <披风，护肩，腰带，项链，戒指，翅膀>
		{
			int second = ToolUtil.getSecondType(cid);
			if (second == 3 || second == 4 || second == 5)
			{                                   //光环
				return autoPick[4] == 0;                               //翅膀
			}
			else
			{
				int color = ToolUtil.getItemColor(cid);
				if (color==1)                                                              //装备3 <传奇>
				{
					return autoPick[0] == 0;
				}
				else                                                                      //装备2 <超凡>
				{
					return autoPick[1] == 0;
				}
			}
		}
		else if (firstType==2)               //装备4 <幻化>       
		{
			return autoPick[2] == 0;
		}
		else if (firstType==3)                    //道具 <魂力，药材，可以吞噬，vip>
		{
			// Type 3 uses slot 3 only for second types 1 and 2; other type-3 items fall through to
			// slot 6.
			int second = ToolUtil.getSecondType(cid);
			if (second == 1 || second == 2)
			{                                        //魂力，药材
				return autoPick[3] == 0;
			}
		}
		
		// Catch-all: any id not matched above, including unknown first types, uses slot 6.
		return autoPick[6] == 0;
	}
	
}
