/*
 * Reads the space-separated "loading/sdkConfig" text asset once at startup and stores the
 * platform, package flag, channel and market on SceneData and ServerConfig. analytical then uses
 * those values to build the session-check URL used at SDK login, and GetPackageName uses them to
 * build an identifier.
 */
using System;
using AssemblyCSharp;
using UnityEngine;

public class SDKPlatform
{
	public SDKPlatform ()
	{
	}

	public static SDKPlatformType CUR_PLATFORM
	{
		get { return (SDKPlatformType)SceneData.CUR_PLATFORM; }
		set { SceneData.CUR_PLATFORM = (int)value; }
	}
	
	public static bool IsPackageAll
	{
		get { return SceneData.isPackageAll; }
		set { SceneData.isPackageAll = value; }
	}

	private static bool isInit = false;

	public static void Init ()
	{
		// isInit is set before the config is read, so a missing config file still counts as
		// initialised and is never retried.
		if (isInit)
			return;
		
		ServerConfig.initLocalTest ();
		
		isInit = true;
			
		SDKInterface.Create ();
		
		TextAsset readme = Resources.Load<TextAsset> ("loading/sdkConfig");
		
		if (readme == null || readme.text == null) {
			SDKInterface.Print ("未读取到sdkConfig配置文件");
			return;
		}
		
		SDKInterface.Print ("config: " + readme.text);
		
		// The tokens are: package-all flag, platform name or "nosdk", channel, market. For
		// example, "true uc ch 123" sets IsPackageAll true, the platform uc, the channel "ch" and
		// the market 123.
		string[] t_splitString = readme.text.Split (' ');
		
		IsPackageAll = bool.Parse (t_splitString [0]);
	
		if (!t_splitString [1].ToLower ().Equals ("nosdk")) {
			CUR_PLATFORM = (SDKPlatformType)Enum.Parse (typeof(SDKPlatformType), t_splitString [1], true);
			
			if (t_splitString.Length > 2) {
				ServerConfig.channel = t_splitString [2];
				ServerConfig.market = int.Parse (t_splitString [3]);
			}
		} else {
			if(t_splitString.Length > 2)
			{
				ServerConfig.market = int.Parse(t_splitString[3]); 
			}
			else
			{
				// Without extra tokens a nosdk build falls back to this fixed market.
				ServerConfig.market = 1000901;
			}
		}
		
		// ChannelID always mirrors the market number as a string.
		ChannelID = ServerConfig.market.ToString ();
	}

	public static bool analytical (string info)
	{
		string host = UrlManager.FIX_HTTP + ServerConfig.center_server + "/api/sdk/check_session.php?";
		
		string sdks = null;
		
		// nosdk builds identify themselves by the stored userID. uc stores the SDK's session id.
		// Any other platform passes the SDK info into the query unchanged.
		switch (CUR_PLATFORM) {
		case SDKPlatformType.nosdk:
		case SDKPlatformType.OutNoSDK:
				sdks = "r=world&sid=" + ServerConfig.userID;
				break;
			case SDKPlatformType.uc:
				SDKInterface.Print ("sid: " + info + "," + ServerConfig.sId);
				// uc is the only case that can make analytical return false.
				if (string.IsNullOrEmpty (info)) {
					OperateAlert.getInstance ().show ("登录异常,请重新登录");
					return false;
				}
				ServerConfig.sId = info;
				sdks = "r=ucand&sid=" + ServerConfig.sId;
				break;
			default:
				sdks = info;
				break;
			}

		string extra = "&package=" + ServerConfig.market + "&v=" + AssemblyCSharp.Version.SHOW_VERSION + "&platform=" + SDKInfo.platform + "&idfa=" + SDKInfo.idfa + "&imei=" + SDKInfo.imei;

		ServerConfig.serverURL = host + sdks + extra;
		
		int idx = ServerConfig.center_server.LastIndexOf('.');
		string serverURL1 = "";
		if (idx >= 0) {
			// This second URL is only printed. It keeps center_server up to its last '.' and
			// appends "check_session?" with the same query.
			serverURL1 = ServerConfig.center_server.Substring(0, idx) + "check_session?" + sdks + extra;
		} else {
			serverURL1 = "check_session?" + sdks + extra;
		}
		SDKInterface.Print(serverURL1);
		Debug.Log(serverURL1);

		
		return true;
	}

	public static string GetPackageName ()
	{
		// With platform uc and market 123 the result is "uc_123". When the market is 0 no suffix
		// is added.
		string pName = CUR_PLATFORM == SDKPlatformType.nosdk ? "nosdk" : CUR_PLATFORM.ToString ();
		
		if (ServerConfig.market != 0)
			pName += "_" + ServerConfig.market;
		
		return pName;
	}
	
	public static string ChannelID 
	{
		get{return SceneData._channelID; }
		set {SceneData._channelID = value;}
	}
	
	public static bool IsAppStore {
		get { return false; }
	}
}
