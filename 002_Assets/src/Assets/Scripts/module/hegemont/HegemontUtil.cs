/*
 * Static helpers for the hegemony screens. They keep the personal ranking's page and the legion's
 * map area as shared state, and give each legion a colour. changeMpt reads currentPos, so it takes
 * the server's area only after currentPos has been set.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// 霸业(仙狱争霸): 排行的翻页, 帮派颜色, 所在的区域
	/// </summary>
	public class HegemontUtil
	{
		/// <summary>服务器给的本帮所在区域 (场景 mpt 的序号)</summary>
		public static int currentPos = -1;
		/// <summary>个人排行当前页</summary>
		public static int rankPage = 1;

		private static Color sameFactionColor = new Color(0.3f, 0.7f, 1f);
		private static Color otherFactionColor = new Color(1f, 0.3f, 0.3f);

		/// <summary>打开霸主战的组别淘汰赛 (FactionHegemontRankWindow)</summary>
		public static void enterHegemont()
		{
			AppFacade.getInstance().SendNotification("sRankHegemont", 0);
		}

		/// <summary>个人排行要取的页: 0 第一页, 1 下一页, -1 上一页</summary>
		public static int getfubenRankNextPage(int pageType)
		{
			// For example, page 3 with pageType -1 gives 2, and page 1 with -1 stays at 1 because
			// Max clamps the page at 1.
			if (pageType == 0)
				rankPage = 1;
			else
				rankPage = Mathf.Max(1, rankPage + pageType);
			return rankPage;
		}

		/// <summary>按所在区域换场景的可走区域, false 时换回整图</summary>
		public static void changeMpt(bool byPos)
		{
			FuBenUtil.getInstance().changeMpt(FuBenUtil.XIAN_YU_ZHENG_BA, byPos ? currentPos : -1);
		}

		public static bool isSameFaction(UsData data)
		{
			// An index of 0 never counts as the same faction, so two players without a legion do
			// not match.
			return data != null && data.factionVo.index != 0 && data.factionVo.index == PlayerData.getInstance().data.factionVo.index;
		}

		/// <summary>排行里帮派的颜色: 本帮蓝, 别帮红</summary>
		public static Color getColorByFactionId(long factionId)
		{
			return factionId == PlayerData.getInstance().data.factionVo.index ? sameFactionColor : otherFactionColor;
		}
	}
}
