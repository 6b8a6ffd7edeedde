/*
 * Decides how an item's tooltip is shown. openDetail drops potions that are cooling down and sends
 * equipment without server data to SetIdOpenDetail. It then picks the siege buy window, the C#
 * warehouse tips or a Lua tips notification by click type. SetIdOpenDetail stores the click type
 * in the static detailType and either reopens from the tmpTools cache or sends "sGetEquipMaxInfo".
 * BackOpenDetail takes the returned equipment, attaches mall or couple-mall data, caches it and
 * calls openDetail with the stored type. Only one pending type is remembered, so mallVo and
 * coupleMallData must be set before the reply arrives.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace AssemblyCSharp
{
	public class ItemDetailUtil
	{
		private static ToolVO ServerVo;
		public static MallItemVO mallVo;
		public static CoupleMallItemData coupleMallData;
		private static bool istimeOver = true;
		/// <summary>
		/// Cache of full item records keyed by item id string; it fills in BackOpenDetail and
		/// empties only through ClearTipsData.
		/// </summary>
		private static Dictionary<string, ToolVO> tmpTools = new Dictionary<string, ToolVO> ();
		private static PackConfig.cellClickType detailType;

		/// <summary>
		/// Opens the detail.
		/// 将物品数据传入，然后打开详细信息
		/// </summary>
		/// <param name="type">装备栏类型</param>
		/// <param name="vo">Vo.</param>
		public static void openDetail (PackConfig.cellClickType type, ToolVO vo)
		{
			if (vo == null) {
				DebugManager.LogError ("tips物品为null");
			} else {
				// A potion whose id is in the pack's cooldown list returns here and opens no tips
				// at all.
				if (vo is PropsVO) {
					//判断是否为药瓶物品类型
					if (isCooling(vo)) return;
				} else if (vo is EquipVO) {
					//判断是否为装备类型，如果不为本装备在打开前重置对比信息。
					if (!(vo as EquipVO).serverData) {
						// Equipment without server data takes the id lookup path, which re-enters
						// openDetail from the cache at once or later from BackOpenDetail.
						SetIdOpenDetail (type, vo);
						return;
					}
				}
				
				// These two type checks come before the Lua default, so siege shop and faction
				// warehouse items never reach the Lua tips.
				if (type == PackConfig.cellClickType.FACTION_SIEGE_BUY) {	//攻城商店的物品: 打开购买窗口
					ShopBuyWindow.getInstance ().setIsShopBuy (false);
					ShopBuyWindow.getInstance ().showWindow (vo);
					return;
				}
				if (type == PackConfig.cellClickType.FACTION_WAREHOUSE || type == PackConfig.cellClickType.PACK_IN_FACTION_WAREHOUSE) {	//帮派仓库的取出和放入: C# 的 tips
					ItemDetailWindow.getInstance ().setData (type, vo);
					return;
				}
				// Every other click type goes to the Lua side, with the enum passed as its int
				// value.
				luaItemDetail w = new luaItemDetail (vo, (int)type);
				AppFacade.getInstance ().SendNotification ("ShowLuaTips", w);
			}
		}

		/// <summary>
		/// 先根据ID请求该装备的详细数据
		/// * 装备类型部分属性有需要精确计算的，所以通过请求服务器该道具的完整数据信息来进行计算。
		/// </summary>
		/// <returns>The open detail.</returns>
		/// <param name="type">Type.</param>
		/// <param name="vo">Vo.</param>
		public static void SetIdOpenDetail (PackConfig.cellClickType type, ToolVO vo)
		{
			detailType = type;
			//判断当前缓存中是否有这条数据，如果有直接使用缓存中的数据
			if (tmpTools.ContainsKey (vo.id)) {
				// A cache hit opens synchronously with the cached record, not the vo passed in.
				openDetail (type, tmpTools [vo.id]);
			} else {
				//派发事件请求该Id的装备完整数据信息
				List<double> ids = new List<double> ();
				// The id string must parse as a number, or double.Parse throws before any request
				// is sent.
				ids.Add (double.Parse (vo.id));
				AppFacade.getInstance ().SendNotification ("sGetEquipMaxInfo", ids);
			}
		}

		public static void SetIdOpenType (PackConfig.cellClickType type)
		{
			detailType = type;
		}

		public static void ClearTipsData ()
		{
			tmpTools.Clear ();
		}

		/// <summary>
		/// Backs the open detail.
		/// 如果服务器返回数据
		/// 将需要的额外数据进行赋值
		/// 并缓存数据
		/// 打开tips
		/// </summary>
		/// <param name="vo">Vo.</param>
		public static void BackOpenDetail (EquipVO vo)
		{
			//打开装备Tips的时候如果type为Mall则重新刷新mallVo
			if (detailType == PackConfig.cellClickType.MALL) {
				vo.mallData = mallVo;
			} else if (detailType == PackConfig.cellClickType.BUY_COUPLEITEM) {
				vo.coupleMallItem = coupleMallData;
			}

			ServerVo = vo;
			//添加装备信息到缓存字典
			if (!(tmpTools.ContainsKey (ServerVo.id))) {
				tmpTools.Add (ServerVo.id, ServerVo);
			}

			if (detailType == PackConfig.cellClickType.MALL) {
				// Copies mallVo's yingDao into the cached entry's mallData, which is mallVo itself
				// when this record was just cached.
				SetTempState (ServerVo.id, mallVo.yingDao);
			}
			ServerVo.type = 1;
			openDetail (detailType, ServerVo);
		}

		public static void SetTempState (string id, bool state)
		{
			if (tmpTools.ContainsKey (id)) {
				// Entries without mall data are left unchanged.
				if (tmpTools [id].mallData != null) {
					tmpTools [id].mallData.yingDao = state;
				}
			}
		}

		public static bool getTempState (string id)
		{
			if (tmpTools.ContainsKey (id)) {
				if (tmpTools [id].mallData != null) {
					return tmpTools [id].mallData.yingDao;
				}
			}
			
			// Returns false for an unknown id or an entry with no mall data.
			return false;
		}

		public static void changeTempDataState (string id, bool yingdao)
		{
			if (tmpTools.ContainsKey (id)) {
				tmpTools [id].mallData.yingDao = yingdao;
			}
		}

		public static Dictionary<string, ToolVO> getData ()
		{
			// Returns the live cache, so callers' changes affect later lookups.
			return tmpTools;
		}

		static void justASwitch ()
		{
			istimeOver = true;
		}

		/// <summary>
		/// Determines whether this instance is cooling the specified vo.
		/// 判断是否为药瓶物品和该药瓶是否冷却完成
		/// </summary>
		/// <returns><c>true</c> if this instance is cooling the specified vo; otherwise, <c>false</c>.</returns>
		/// <param name="vo">Vo.</param>
		static bool isCooling (ToolVO vo)
		{
			// With no pack container, nothing counts as cooling.
			if (PackUtil.getInstance ().packListContainer == null)
				return false;
			IEnumerable cools = PackUtil.getInstance ().packListContainer.getCoolId ();
			// Each cooldown entry is treated as a string and compared with the item id.
			foreach (string cool in cools) {
				if (vo.id == cool)
					return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Pairs an equipment record with the click type it was opened from; CompareDetailWindow reads
	/// both.
	/// </summary>
	public class ItemDetailData
	{
		public EquipVO vo;
		public PackConfig.cellClickType type;
	}
}
