/*
 * Reads values from the "common" config held by ConfigManager and caches each one in a static
 * field on first use. Most getters treat 0, -1, null or a separate flag as not yet loaded. Several
 * substitute a default when the config yields 0. Setter-only properties overwrite a cached value,
 * which every later get returns instead of the config.
 */
using UnityEngine;
using System.Collections.Generic;

public class CommonConfig
{
	private static Dictionary<string, object> config = null;

	public CommonConfig ()
	{

	}

	/// <summary>
	/// A null result is not cached, so the lookup is retried until ConfigManager has the "common"
	/// file.
	/// </summary>
	public static Dictionary<string,object> getConfig(){
		if(config == null){
			config = AssemblyCSharp.ConfigManager.getInstance().getMiniJson("common") as Dictionary<string, object>;
		}
		return config;
	}

	/// <summary>
	/// Indexes the pack_kind list by kind, e.g. kind 0 gives its first entry; a kind outside the
	/// list throws IndexOutOfRangeException.
	/// </summary>
	public static string GetItemType(int kind)
	{
		Dictionary<string, object> comm = getConfig();
		var jsb = comm["pack_kind"] as List<object>;
		string[] types = new string[jsb.Count];
		
		for (int i = 0; i < jsb.Count; i++)
		{
			types[i] = jsb[i].ToString();
		}
        return types[kind];
	}

	private static int mapJumpSpeed = 0;

	/// <summary>
	/// Because 0 marks not loaded, a configured 0 is fetched again on every call.
	/// </summary>
	public static int getMapJumpSpeed(){
		if(mapJumpSpeed == 0){
			mapJumpSpeed  = JsonUtil.getInt(getConfig(),"map_jump_speed");
		}
		return mapJumpSpeed;
	}

	private static int mapJumpAcc = 0;
	public static int getMapJumpAcc(){
		if(mapJumpAcc == 0){
			mapJumpAcc  = JsonUtil.getInt(getConfig(),"map_jump_acc");
		}
		
		return mapJumpAcc;
	}



	private static bool rs = false;
	private static Vector4 _rsColor;
	/// <summary>
	/// A bool flag marks loading here because any colour is valid. The four 0-255 entries are
	/// scaled to 0-1, e.g. [255, 128, 0, 255] gives (1, 0.502, 0, 1).
	/// </summary>
	public static Vector4 getResidueShadowColor  (){
		if(!rs){
			rs = true;
			List<object> rgbalist = JsonUtil.getMiniObject( getConfig(),"residue_shadow_color" ) as  List<object>;
			_rsColor = new Vector4(float.Parse(rgbalist[0].ToString())/255f,float.Parse(rgbalist[1].ToString())/255f,float.Parse(rgbalist[2].ToString())/255f,float.Parse(rgbalist[3].ToString())/255f);	
		}
		return _rsColor;
	}

	private static float _flash_time = -1;
	/// <summary>
	/// The interval is configured in milliseconds and returned in seconds: 250 becomes 0.25.
	/// </summary>
	public static float getResidueShadowTime(){
		if(_flash_time == -1) {
			int time = JsonUtil.getInt(getConfig(),"residue_shadow_interval");
			_flash_time = time / 1000f;
		}
		return _flash_time;
	}



	/// <summary>
	/// 地图镜头收缩到头像所经历的时间
	/// </summary>
	private static float Camerashrinkover = 0;
	/// <summary>
	/// Stored as float but read with getInt, like the two rush ranges below.
	/// </summary>
	public static float getMapCamerashrinkover()
	{
		if (Camerashrinkover == 0)
		{
			Camerashrinkover = JsonUtil.getInt(getConfig(), "map_Camerashrinkover");
		}

		return Camerashrinkover;
	}

	private static float Rush_maxRang = 0;
	public static float getRush_maxRang()
	{
		if (Rush_maxRang == 0)
		{
			Rush_maxRang = JsonUtil.getInt(getConfig(), "Rush_maxRang");
		}

		return Rush_maxRang;
	}

	private static float Rush_minRang = 0;
	public static float getRush_minRang()
	{
		if (Rush_minRang == 0)
		{
			Rush_minRang = JsonUtil.getInt(getConfig(), "Rush_minRang");
		}
		
		return Rush_minRang;
	}


	//禁言等级
	private static int BanTalklevel = 0;
	/// <summary>
	/// Assigning 0 makes the next getBanTalklevel reload from config and fall back to 150.
	/// </summary>
	public static int banTalklevel
	{
		set{BanTalklevel = value;}
	}
	public static int getBanTalklevel()
	{
		if(BanTalklevel == 0)
		{
			BanTalklevel = JsonUtil.getInt(getConfig(), "BanTalklevel");
			if(BanTalklevel == 0) BanTalklevel = 150;
		}
		return BanTalklevel;
	}

	//世界频道等级
	private static float FactionBanTalklevel = 0;
	public static float FactionbanTalklevel
	{
		set { FactionBanTalklevel = value;}
	}
	/// <summary>
	/// Read with getInt but stored as float; falls back to 150 like getBanTalklevel.
	/// </summary>
	public static float getFactionBanTalklevel()
	{
		if(FactionBanTalklevel == 0)
		{
			FactionBanTalklevel = JsonUtil.getInt(getConfig(), "FactionBanTalklevel");
			if(FactionBanTalklevel == 0) FactionBanTalklevel = 150;
		}
		return FactionBanTalklevel;
	}

	//CD时间
	private static int TalkCD = 0;
	public static int talkCD
	{
		set{TalkCD = value;}
	}
	/// <summary>
	/// Falls back to 5 when the config yields 0.
	/// </summary>
	public static int getTalkCD()
	{
		if(TalkCD == 0)
		{
			TalkCD = JsonUtil.getInt(getConfig(), "TalkCD");
			if(TalkCD == 0) TalkCD = 5;
		}
		return TalkCD;
	}

	//私聊CD场景
	private static int PrivateBanTalklevel = 0;
	public static int PrivatebanTalklevel
	{
		set{PrivateBanTalklevel = value;}
	}
	/// <summary>
	/// Same pattern; the fallback is 200 here, then 15, 100 and 3 for the getters below.
	/// </summary>
	public static int getPrivateBanTalklevel()
	{
		if(PrivateBanTalklevel == 0)
		{
			PrivateBanTalklevel = JsonUtil.getInt(getConfig(), "PrivateBanTalklevel");
			if(PrivateBanTalklevel == 0) PrivateBanTalklevel = 200;
		}
		return PrivateBanTalklevel;
	}

	//私聊时间
	private static int TalkremainTime = 0;
	public static int getTalkremainTime()
	{
		if(TalkremainTime == 0)
		{
			TalkremainTime = JsonUtil.getInt(getConfig(), "TalkremainTime");
			if(TalkremainTime == 0) TalkremainTime = 15;
		}
		return TalkremainTime;
	}


	//私聊vip贵族5 权限
	private static int PrivatevipTalklevel = 0;
	public static int privatevipTalklevel
	{
		set{PrivatevipTalklevel = value;}
	}
	public static int getPrivatevipTalklevel()
	{
		if(PrivatevipTalklevel == 0)
		{
			PrivatevipTalklevel = JsonUtil.getInt(getConfig(), "PrivatevipTalklevel");
			if(PrivatevipTalklevel == 0) PrivatevipTalklevel = 100;
		}
		return PrivatevipTalklevel;
	}

	//私聊vip贵族5 次数
	private static int PrivatevipTalknum = 0;
	public static int privatevipTalknum
	{
		set{PrivatevipTalknum=value;}
	}
	public static int getPrivatevipTalknum()
	{
		if(PrivatevipTalknum == 0)
		{
			PrivatevipTalknum = JsonUtil.getInt(getConfig(), "PrivatevipTalknum");
			if(PrivatevipTalknum == 0) PrivatevipTalknum = 3;
		}
		return PrivatevipTalknum;
	}



	// 解锁格子数据
	private static List<object> Unlockbagdata = null;
	/// <summary>
	/// Only null marks not loaded; a missing key keeps it null and is looked up again on the next
	/// call.
	/// </summary>
	public static List<object> getUnlockbagdata()
	{
		if(Unlockbagdata==null)
		{
			Unlockbagdata = JsonUtil.getMiniObject(getConfig(), "unlockbagdata") as List<object>;
		}
		return Unlockbagdata;
	}
}
