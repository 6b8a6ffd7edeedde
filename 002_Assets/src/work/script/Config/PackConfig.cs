/*
 * Gives static access to item configuration loaded through ConfigManager. The "item" table is
 * cached on first use. getItemByID falls back to a derived key for long equipment IDs that are not
 * in the table. getFlyConfig parses the FlyItem "FlyType" list into ints once it has any entries.
 * The cellClickType enum lists click modes for item cells; ToolImage uses DEFAULT in the box cell.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class PackConfig
{
	private static Dictionary<string, object> config = null;
	
	public PackConfig ()
	{}
	/// <summary>
	/// 获取物品配置
	/// </summary>
	public static Dictionary<string, object> getItemConfig ()
	{
		// If getMiniJson returns something that is not a Dictionary, config stays null and is
		// requested again on the next call.
		if (config == null) {
			config = ConfigManager.getInstance ().getMiniJson ("item") as Dictionary<string, object>;
		}
		return config;
	}
	/// <summary>
	/// 根据物品ID获取物品信息
	/// </summary>
	public static Dictionary<string, object> getItemByID(string id)
	{
		if (getItemConfig().ContainsKey(id)) {
			return JsonUtil.getMiniObject(getItemConfig(), id) as Dictionary<string, object>;
		}else if(isEquip(id)&&id.Length>9){
			string newBaseID =  id.Substring(0,5)+"1"+id.Substring(6,2)+"00001";
			string newKey = "";
			for(int i=0;i<10;i++){
				newKey = newBaseID.Substring(0,4)+i.ToString()+newBaseID.Substring(5);
				if(getItemConfig().ContainsKey(newKey)){
					return JsonUtil.getMiniObject(getItemConfig(), newKey) as Dictionary<string, object>;
				}
			}
			return null;
		}
		return null;
	}
	
	public static string PACKCELLWAITCD = "PackCell";
	/**物品最大兼容数 */
	public static int CELL_MAX_COUNTS = 999;
	/**背包最大容量 */
	public static int PACK_MAX_CAPACITY = 180;
	private static List<int> flyConfig = new List<int>();
	/** 是否是装备id */
	public static bool isEquip(String id)
	{
		// Only the first character is checked; an empty string makes Substring throw.
		return id.Substring(0, 1) == "1";
	}
	
	public static List<int> getFlyConfig()
	{
		// The list is refilled only while it is empty, so an empty FlyType list is read again on
		// every call; each entry is turned into an int through ToString and int.Parse.
		if (flyConfig.Count <= 0) {
			object flyItem = ConfigManager.getInstance ().getMiniJson ("FlyItem");
			List<object> flyTypes = JsonUtil.getMiniObject(flyItem, "FlyType") as List<object>;
			for(int i=0;i<flyTypes.Count;i++){
				flyConfig.Add(int.Parse(flyTypes[i].ToString()));
			}
		}
		return flyConfig;
	}
	/// <summary>
	/// Values are explicit and not in declaration order, so code that casts these to or from int
	/// relies on the listed numbers, not on their position.
	/// </summary>
	public enum cellClickType{
		PACK 		= 0 ,							//通用背包类型,包括 装备，道具 , 宝石，称号
		NONE		= 1	,
		DOUBLE		= 2	,
		
		// 拍卖行物品操作
		AUCTION_SELL	= 33	,
		AUCTION_BUY		= 31 	,
		MY_AUCTION		= 32	,
		SHOP_BUY		= 34	,
		SHOP_SELL		= 35	,
		SHOP_BUYBACK	= 36	,
		EQUIP_INFO		= 37	,
		BODY_EQUIP		= 3		,
		MALL			= 4		,
		FACTION_SHOP	= 38	,
		WRITE_MAIL		= 39	,
		DEFAULT			= 5		,
		CHAT_PACK		= 40	,
		FACTION_PACK	= 41	,
		BUYVIP			= 42	,//购买vip的cell的单击类型- -
		FASION_TYPE		= 43	,//时装单击类型
		MALL_COUPON		= 44	,//商城礼劵类型
		VIP_FASHION		= 45	,//VIP时装类型
		DISCOUNT 		= 46	,//打折类型皮肤
		ZHAOCAIJINBAO 	=47		,//聚宝盆招财进宝专用单击类型
		TOPWAR			=48		,//铜雀台排行榜玩家详情
		
		WAREHOUSE			= 6		,	//背包里面的普通仓库
		PACK_IN_WAREHOUSE	= 7     ,    //仓库里面的背包
		
		INSTANTSHOP		= 8		,	//福缘商店
		INLAY			= 9 	,	//内嵌宝石
		FACTION_SIEGE_BUY = 49,//帮派运镖商店
		TREASURE_STOCK	= 10	,//新寻宝风格的商品信息格子
		// 帮派仓库第一栏格子类型
		FACTION_WAREHOUSE = 11,
		// 帮派仓库背包格子类型
		PACK_IN_FACTION_WAREHOUSE = 12,
		// 背包机动类型
		PACK_IN_TRADE = 13,
		TRADE = 50,			// 玩家交易相关
		SETTING = 51,	//活动福利  设置成拖动
		GETURL = 14,	// 获取外称Url
		OTHERPLAYER_EQUIP	= 15,	// 查看对方装备
		READ_EQUIP		= 16,
		FASHIONJC		= 17,	// 时装 件称
		FASHIONJT		= 18,	// 时装 件套装政坛
		FASHIONJ		= 19,	// 时装件 时装铠甲政坛 就件
		FASHIONT		= 20,	// 时装套 时装一整套装的时候调用
		FASHIONC		= 21,	// 时装件 时装铠甲政坛 就件
		FASHIONCSPLIT		= 22,	// 时装件 拆分
		FASHIONCUSE		= 23,	// 时装件 使用
		GODSOULBONUS = 24, //神魂祝福
		GODSOULBAG =25, //神魂背包
		GODSOULUSE = 26, //神魂吞噬
		SHENSHOU_UP =27,
		SHENSHOU_DOWN =28,
		BUY_COUPLEITEM =29,
		SHAKINGTACKOUTPACK =30,
	}
}
