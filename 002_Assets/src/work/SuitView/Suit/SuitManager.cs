/// <summary>
/// 套装数据
/// </summary>

using System.Collections.Generic;
using AssemblyCSharp;
using msg;
/// <summary>
/// A lazily created singleton that holds the latest server suit info, the tier in TaoZtype and
/// every registered SuitCell, shared by the cells, the proxy and the window.
/// </summary>
public class SuitManager
{
	private static SuitManager instance;
	private Dictionary<string, object> suitcconfig;
	public TaozhuangInfo _TaozhuangInfo;
	public int TaoZtype;
	public List<SuitCell> SuitCelllist;
	/// <summary>
	/// Cells check an item's index against this list to choose between ornament and defense counts.
	/// Its Count, like that of defenselist, is the denominator shown in the progress text.
	/// </summary>
	public List<int> Ornamentsidlist=new List<int>{3,4,5};//项链与戒子部位
	public List<int> defenselist=new List<int>{6,7,8,9,10};
	public string[]colorlist={"","[3c646e]","[006eff]","[911eff]","[c88700]","[e15a41]"};
	private SuitManager ()
	{
		SuitCelllist=new List<SuitCell>();
	}
	public static SuitManager GetInstance ()
	{
		if (instance == null)
			instance = new SuitManager ();
		return instance;
	}
	public Dictionary<string, object> Getsuitcconfig ()
	{
		if (suitcconfig == null) {
			// Loaded once and cached, so later calls reuse the same dictionary.
			suitcconfig = AssemblyCSharp.ConfigManager.getInstance ().getMiniJson ("Inlay") as Dictionary<string, object>;
		}
		return suitcconfig;
	}
	public string GetNameColor(int color)
	{
		string namecolor="";
		namecolor=colorlist[color];	
		return namecolor;
	}
	//物品id: 它的品质色
	public string GetNameColor(string id)
	{
		return GetNameColor(ToolUtil.getItemColor(id));
	}
	/// <summary>
	/// Checks every entry and keeps the count of the last one that matches both type and grade, or
	/// returns 0 if none match. The proxy must set _TaozhuangInfo before this is called.
	/// </summary>
	public int GetDefenseCount(int type,int grade)
	{
		int count=0;
		foreach (DefenseTZ defensetz in _TaozhuangInfo.defenseTZs) {
			if(type==defensetz.type&&grade==defensetz.grade)
			{
				count=defensetz.count;
			}
		}
		return count;
	}
	public int GetOrnamentCount(int type)
	{
		int count=0;
		foreach (OrnamentTZ OrnamentTZ in _TaozhuangInfo.ornamentTZ) {
			if(type==OrnamentTZ.type)
			{
				count=OrnamentTZ.count;
			}
		}
		return count;
	}
}
