/*
 * Holds one lazily created, shared record of offline idle results, such as durations, experience,
 * levels, equipment and currency counts, and formats times as display text. getInstances builds
 * the object on its first call and returns that same object afterwards. ClearData drops it, so the
 * next getInstances call starts again from the field defaults. SetTime can also update
 * remainHookTimer as a side effect.
 */
using System;
using UnityEngine;
using msg;
using AssemblyCSharp;

/// <summary>
/// 离线挂机数据
/// </summary>
public class OffLineHookData  {
	private static OffLineHookData instances = null;
	
	public static OffLineHookData getInstances(){
		if(instances == null){
			instances = new OffLineHookData();
		}
		return instances; 
	}
	public static void ClearData(){
		instances = null;
	}
	private OffLineHookData(){
	}
	public double hookTime=0;//挂机时间
	public double lossTime=0;//流失时间
	public double remainHookTime=0;//剩余挂机时间
	public string remainHookTimer=LanUtil.getValue(310729);//免费时间已用光
	public double lossExp=11;//流失经验
	public uint lastLevel = 0;//出发前等级
	public uint curlevel = 0;//现在等级
	public double exp = 0;//获得经验
	public uint equipCount = 0;//获得装备
	public uint swallowCount = 0;//吞噬装备数
	public uint swallowSoulCount=11;//吞噬器魂数
	public double copper = 13;//获得金币
	public double petSwallowExp = 14;//宠物吞噬经验,出JSON配置
	public double soulSwallowExp = 15;//英魂吞噬经验，出JSON配置
	public int orangeEquipCount = 16;//挂机结束获取橙卡数
	public msg.KillItem kill = null;//挂机效率击杀量

	/// <summary>
	/// Formats the span from TimeUtil.getLimitTime as hours plus minutes when there are hours, or
	/// as minutes alone otherwise; seconds are never shown. For example, 1h05m gives "[007819]1" +
	/// text 310732 + "5" + text 310733, while 45 seconds gives an empty string and so falls back to
	/// text 310734.
	/// </summary>
	public string SetTime(double tick,bool isHookFreeTime = false)
	{
		TimeSpan time = TimeUtil.getLimitTime((long)tick);
		string leftTimer = "";
		if(time.Hours > 0)
		{
			leftTimer= "[007819]"+time.Hours+LanUtil.getValue(310732)+time.Minutes + LanUtil.getValue(310733);
		}
		else if(time.Minutes>0)
		{
			leftTimer ="[007819]"+time.Minutes  + LanUtil.getValue(310733);
		}
		// Only when isHookFreeTime is true is remainHookTimer overwritten, falling back to text
		// 310729 if nothing was formatted.
		if(isHookFreeTime==true)
		{
			remainHookTimer =leftTimer==""?LanUtil.getValue(310729):leftTimer;
		
		}
		return leftTimer==""?LanUtil.getValue(310734):leftTimer;
	}
	/// <summary>
	/// Builds "MM-dd HH:mm:ss" by padding each part to two digits; for example, March 7 at 9:05:03
	/// gives "03-07 09:05:03". The year is never included.
	/// </summary>
	public string SetSystemTime(long tick)
	{
		string time = "";
		DateTime d = AssemblyCSharp.TimeUtil.GetTargetTime(tick.ToString());
		if(d.Month<10)
		{
			time+="0";			
		}
		time=time+d.Month+"-";
		if(d.Day<10)
		{
			time+="0";			
		}
		time=time+d.Day+" ";
		if(d.Hour<10)
		{
			time+="0";			
		}
		time=time+d.Hour+":";
		if(d.Minute<10)
		{
			time+="0";			
		}
		time=time+d.Minute+":";
		if(d.Second<10)
		{
			time+="0";			
		}
		time=time+d.Second;
		return time;
	}
}
