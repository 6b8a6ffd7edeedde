/*
 * Process-wide store for charge state. It is a lazily created singleton that holds per-index
 * charge counts, a first-login flag, a box-purchase flag, and a name/description pair that is
 * written together and read back as a two-element array.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class ChargeData  {
	
	private static ChargeData instance;
	public static int CHARGE_TEN = 2;
	public static int CHARGE_THIRTY = 3;
	public int isFirstLogin;
	
	public List<chargeUnit> chargeInfo = new List<ChargeData.chargeUnit>();
	private string chargeName;
	private string chargeDes;
	public bool isBuyBox = false;
	
	public class chargeUnit
	{
		public int index;
		public int count;
	}
	
	private ChargeData(){}
	
	/**
	 * 获取单例对象
	 */
	public static ChargeData getInstance()	
	{
		if(instance == null)
			instance = new ChargeData();
		
		return instance;
	}
	
	/// <summary>
	/// Returns the result for the first entry whose index matches; with no match, or a null list,
	/// the answer is false.
	/// </summary>
	public bool isChargeComplete(int index)
	{
		if(chargeInfo != null)
		{
			for(int i =0; i <chargeInfo.Count;i++)
			{
				if(chargeInfo[i].index == index)
				{
					return (chargeInfo[i].count > 0);  
				}
			}
		}
		return false;
	}
	
	public void SetChargeData(string name,string des)
	{
		chargeName = name;
		chargeDes = des;	
	}
	
	public string[] GetChargeInfo()
	{
		string[] infoStr = { chargeName,chargeDes};
		return infoStr;	
	}
}
