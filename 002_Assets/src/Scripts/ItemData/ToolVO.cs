/*
 * Holds the display, price, trade and source fields shared by items. It wraps several lists as Lua
 * tables for scripts. The item's color and career are looked up from id through ToolUtil on first
 * read and then cached.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using msg;

public class ToolVO:ToolBaseVO
{
	public string name;
	public int buyPrice = 0;
	[Obsolete("暂时没有配置，没有数值，不能使用")]
	public int goldPrice = 0;
	public int price = 0;
	public int minPrice = 0;
	public int TuiJianPrice = 0;
	public string des;
	public int sellMoneyType = 1;

	// godSoul
	public GodSoulVO godSoulVo;
	public ShopItemVO shopData = null;
	public MallItemVO mallData = null;
	public CoupleMallItemData coupleMallItem;
	// 道具 = 0, 装备 = 1,货币 = 2  
	public int type;
	public string iconId;
	// 港台独有
	public int vipType = 0;
	public List<double> valueList = new List<double>();
	public bool showModel = false;
	public string gainDes = "";
	public List<object> proList;//套装属性表
	public string shortDes;//简述
	public int kind=0;//分类，在这里主要是药水分类A药水B药水
	public int fastSell=0;//1表示不能快速出售
	public int BoxItemCount=0;//礼包数量，只有type类型为5，kind类型为16才有
	public int TestUse=0;//开启测试条件
	/// <summary>
	/// 115 使用等级
	/// </summary>

	public int use_lvl = 100;

	[Obsolete("此拍卖数据不可使用", false)]
	public AuctionBrowseVO auctionData = null;
	public TradeItemIntroduce auctionMsg = null;

	public int auction = 0;
	public bool serverMore = false;

	public long overlap = 1;//显示数字
	
	public int cannotDestroy = 0;//是否不可摧毁

	public bool batchUse = false;//是否可以批量使用

	public bool isNew = false;

	public int tried_part = 0;
	public List<string[]> gainList = new List<string[]>();

	public int autoUse = 1;

	/// <summary>
	/// Wraps valueList with LuaUtil.createLuaTable. GetWinIndex, GetproList and getGainList do the
	/// same for winIndex, proList and gainList, so each should be called after its list is filled.
	/// </summary>
	public LuaInterface.LuaTable getValueList()
	{
		return LuaUtil.createLuaTable(valueList);
	}
	
	/// <summary>
	/// -1 means not looked up yet: the first get stores ToolUtil.getItemColor(id). The setter
	/// overrides the cached value, and setting -1 makes the next get look it up again.
	/// </summary>
	private int _color = -1;
	public int color {
		get {
			if (_color == -1) {
				_color = ToolUtil.getItemColor(id);
			}
			return _color;
		}
		set { _color = value; }
	}
	public List<string> winIndex = new List<string>();
	public LuaInterface.LuaTable GetWinIndex(){
		return LuaUtil.createLuaTable(this.winIndex);
	}
	//获取配置中的套装属性
	public LuaInterface.LuaTable GetproList(){

		return LuaUtil.createLuaTable(this.proList);
	}
	//得到配置表中的产出途径
	public LuaInterface.LuaTable getGainList () {
		return LuaUtil.createLuaTable(this.gainList);
	}
	//时装专属职业
	private int _occuFashion = -1;
	/// <summary>
	/// Cached like color, but it has no setter. If the lookup returns -1, every read calls
	/// ToolUtil.getItemCareer(id) again.
	/// </summary>
	public int m_occuFashion{
		get{
			if(_occuFashion == -1)
			{
				_occuFashion = ToolUtil.getItemCareer(id);
			}
			return _occuFashion;
		}
	}
	public enum ItemType
	{
		/// <summary>
		/// 阵灵
		/// </summary>
		FAYIN = 9001,
		/// <summary>
		/// 武器/神器
		/// </summary>
		GodSoul = 9002,
		/// <summary>
		/// 妖灵
		/// </summary>
		BEAST = 9003,
		/// <summary>
		/// 妖灵升级材料
		/// </summary>
		BeastStone = 9004
	}
	public enum TOOL_JEWEL_SUB { WEAPON = 1 } // gem subtype (id digits 1-2) that fits weapons (Inlay config Inlaytype 1)
    public int beastIndex = -1;
    public string effectName = "";
}
