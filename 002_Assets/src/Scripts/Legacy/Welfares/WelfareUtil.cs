/*
 * Static helpers and shared state for the welfare screens. Two highlight backgrounds are created
 * lazily, moved under whichever parent asks for them, and released by Dispose. Several config
 * tables are read through ConfigManager by static initializers and kept alongside counters and
 * lists that other code fills. showDefaultPanel picks the panel key to open first.
 */
using System.Collections.Generic;
using Proto;
using UnityEngine;

namespace AssemblyCSharp
{
	public class WelfareUtil
	{
		public const string CHECK_IN_ITEM_ID = "205900004"; //签到获得的道具ID

		//特殊处理用
		public const string EXP_RESTORE = "exp_restore"; //经验找回配置
		public const string ACTIVITY = "activity"; //活动类型
		public const string ACTIVITY_ID = "activity_id"; //前端特殊
		public const string ACTIVITY_CODE = "activity_code"; //服务器特殊
		public const string RESTORE_TYPE = "restore_type"; //前端特殊

		//签到红点配置
		public const string SIGN = "sign"; //签到活动

		public static UIAtlasSimpleBg lightTitleBg;
		public static UIAtlasSimpleBg giftLightBg;

		/// <summary>
		/// Only one title highlight exists at a time. Each call re-parents it and resets position,
		/// visibility and depth, so showing it under one parent takes it away from the previous
		/// one.
		/// </summary>
		public static void showLightBg(GameObject parent, bool isShow, int z = 0) {
			if (lightTitleBg == null)
			{
				lightTitleBg = UICreate.createUIAtlasSimpleBg(parent, UrlManager.ModuleAtlasPath("BossSystem", "choose"), 70, 32, 135, 64);
				lightTitleBg.SetDimensions(135, 64);
			}
			
			lightTitleBg.gameObject.transform.parent = parent.transform;
			lightTitleBg.transform.localPosition = new Vector3(70, -32, z);
			lightTitleBg.gameObject.SetActive(isShow);
			lightTitleBg.depth = 2;
		}
		
		public static void showGiftBg(GameObject parent, bool isShow, int z = 0) {
			if (giftLightBg == null)
			{
				giftLightBg = UICreate.createUIAtlasSimpleBg(parent, UrlManager.ModuleAtlasPath("BossSystem", "choose"), 100, 0, 259, 215);
			}
			
			giftLightBg.gameObject.transform.parent = parent.transform;
			giftLightBg.transform.localPosition = new Vector3(100, 0, z);
			giftLightBg.gameObject.SetActive(isShow);
			giftLightBg.depth = 2;
		}

		/// <summary>
		/// Clean runs before each reference is dropped, so the next show call builds a fresh
		/// background.
		/// </summary>
		public static void Dispose()
		{
			if (lightTitleBg != null)
			{
				lightTitleBg.Clean();
				lightTitleBg = null;
			}

			if (giftLightBg != null)
			{
				giftLightBg.Clean();
				giftLightBg = null;
			}
		}

		/// <summary>
		/// These tables are read once when the class is initialized and are shared by every caller.
		/// </summary>
		public static Dictionary<string, object> config = ConfigManager.getInstance().getMiniJson("check_in") as Dictionary<string, object>;
		public static Dictionary<string, object> welfareConfig = ConfigManager.getInstance().getMiniJson("welfare_config") as Dictionary<string, object>;
		public static Dictionary<string, object> livenessConfig = ConfigManager.getInstance().getMiniJson("liveness") as Dictionary<string, object>;
		public static Dictionary<string, object> expRestoreConfig = ConfigManager.getInstance().getMiniJson("exp_restore") as Dictionary<string, object>;
		public static Dictionary<int, List<ProtoItem>> giftDetailList = new Dictionary<int, List<ProtoItem>>();
		public static List<object> contentItems = new List<object>();
		public static int currentCycle = 1;
		public static int currentIndex = 0;
		public static int checkInPoint = 0;
		public static int award = 0;

		public static int notice_num = 0;
		public static Dictionary<string, int> noticeList = new Dictionary<string, int>();
		public static int currentLiveness = 0;
		public static List<int> received_award_list = new List<int>();
		public static List<ProtoExpRestore> expRestoreList = new List<ProtoExpRestore>();
		public static int showCheckPointLink = 0;
		public static int depth = 0;
		public static bool initShowGiftBg = false;

		public static string showDefaultPanel()
		{
			// Order of preference: an explicitly set defaultPanel, then the first key met when
			// enumerating noticeList, then the first content item, else an empty string.
			if (WelfareUtil.defaultPanel != null) return WelfareUtil.defaultPanel;
			if (WelfareUtil.noticeList.Count > 0)
			{
				var key = "";
				foreach (var i in WelfareUtil.noticeList)
				{
					key = i.Key;
					break;
				}

				return key;
			}

			if (contentItems.Count > 0)
			{
				return contentItems[0].ToString();
			}

			return "";
		}

		public static string defaultPanel;
	}
}
