/*
 * Shared static state for the compound screens: the selected menu cells, the wing and equipment
 * slots, and dictionaries of equipment that can be picked and that has been picked, read and
 * written by cells and windows. Its helpers turn the selected cells' names into CompoundConfig
 * indices and set red points by comparing need lists of [itemId, count] pairs with pack counts
 * from PackListUtil. CheckticketIsEnough also stores a ticket id in curticketid and opens the
 * ticket window, and CompoundCell reads that id when binding.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
public class CompoundCenter
{
    public static  GameObject NowCompoundCell;

    public  static GameObject NowCompoundwithSubCell;
 

    /// <summary>
    /// 翅膀数量index
    /// </summary>
    public static int Needwingindex = 0;
    //翅膀
    public static AtlasButton nowWingAtlasbtn;

    public static ToolImage nowWingAtlasicon;

    public static EquipVO nowChoicWingdata;


    //	装备
    public static AtlasButton nowEquipAtlasbtn;

    public static ToolImage nowEquipToolImage;

    public static EquipCompoundWithSubCell nowEquipCompoundWithSubCell;

    public static EquipCompoundSubItem nowEquipCompoundSubItem;

    public static EquipCompoundPartCell nowEquipCompoundPartCell;
	public static int nowstar;			//显示大与top10时选择了几星可选占位的
	public static int nowcolor;
	public static int nowgrada;
	public static int nowwendstar;
	public static int nowocc;
	public static string ForeverneedEquip;
	public static RoundToolImage nowredEquipToolImage;
    /// <summary>
    /// All four dictionaries are keyed by item uuid. CompoundChoiceEquip rebuilds nowCanChoiclist
    /// and drops every key found in nowhaveChoiclist, which ChoicEquipCell adds to.
    /// </summary>
    public static Dictionary<string, EquipVO> nowCanChoiclist = new Dictionary<string, EquipVO>();   //当前可以选的装备

    public static Dictionary<string, EquipVO> nowhaveChoiclist = new Dictionary<string, EquipVO>();   //当前已经选中的装备

	public static Dictionary<string, EquipVO> nowredCanChoiclist = new Dictionary<string, EquipVO>();   //当前用于显示可以选的装备

	public static Dictionary<string, EquipVO> nowredhaveChoiclist = new Dictionary<string, EquipVO>();   //当前用于显示已经选中的装备


	public static List<CompoundWithSubCell> CompoundWithSubCelllist = new List<CompoundWithSubCell>();


    /// <summary>
    /// An empty string means no ticket is pending. CheckticketIsEnough sets it, and the matching
    /// CompoundCell clears it.
    /// </summary>
    public static string curticketid = "";
    /// <summary>
    /// Reads ".index" from config under the selected sub cell's GameObject name, or returns 0 when
    /// nothing is selected.
    /// </summary>
    public static int GetMainIndex()
    {
        if (NowCompoundwithSubCell != null) {

            return JsonUtil.getInt(CompoundConfig.getConfig(), NowCompoundwithSubCell.name+".index");
        }
        return 0;
    }
    /// <summary>
    /// Same lookup for the selected CompoundCell, whose name is its recipe id.
    /// </summary>
    public static int GetsIndex()
    {
        if (NowCompoundCell != null)
        {

            return JsonUtil.getInt(CompoundConfig.getConfig(), NowCompoundCell.name + ".index");
        }
        return 0;
    }   

    /// <summary>
    /// Clears the red point, then sets it and returns as soon as any child recipe under any
    /// "allmaterial" root has all its needs met. A null need list is skipped, and an empty one
    /// counts as not met because issuccess starts as Count &gt; 0. Example: needs [["X",5],["Y",1]]
    /// with 5 X and 0 Y fails on Y, so the loop moves on to the next recipe.
    /// </summary>
    public static void CheckMaterialRed() {
        if (!FunctionManager.GetInstance().IsOpenedFunction("MaterialCompoundWindow"))
            return;
		
		RedPointManager.GetInstance().SetState(RedPointId.材料合成, false);
		List<object> rootlist = JsonUtil.getMiniObject(CompoundConfig.getConfig(), "allmaterial") as List<object>;
		for (int i = 0; i < rootlist.Count; i++)
		{
			List<object> childrenlist = JsonUtil.getMiniObject(CompoundConfig.getConfig(), rootlist[i].ToString()+".allChildren") as List<object>;
			for (int j = 0; j < childrenlist.Count; j++)
			{
				List<object> list_need = JsonUtil.getMiniObject(CompoundConfig.getConfig(), childrenlist[j].ToString()+ ".need") as List<object>;
				if(list_need !=null){
					bool issuccess = list_need.Count > 0;
					for (int k = 0; k < list_need.Count; k++)
					{
						List<object> item = list_need[k] as List<object>;
						PackInfoVO info =  PackListUtil.getInstance().getDragInfoVO(item[0].ToString(),true);
						if (info.counts < int.Parse(item[1].ToString()))
						{
							issuccess = false;
							break;
						}
					}
					if(issuccess){
						RedPointManager.GetInstance().SetState(RedPointId.材料合成, true);
						return;
					}
				}
			}
		}

	}

	/// <summary>
	/// For each recipe in "allwing", reads its need list and index, then gathers pack equipment
	/// whose id characters at positions 1–2 parse to 11 and whose config generation equals index -
	/// 1. Example: an id starting "3110" gives Substring(1,2) = "11".
	/// </summary>
	public static void CheckWingRed() {

		List<object> rootlist = JsonUtil.getMiniObject(CompoundConfig.getConfig(), "allwing") as List<object>;
		for (int i = 0; i < rootlist.Count; i++) {

			List<object> list_need = JsonUtil.getMiniObject(CompoundConfig.getConfig (), rootlist [i].ToString () + ".need") as List<object>;
			int index = JsonUtil.getInt(CompoundConfig.getConfig (),rootlist [i].ToString () + ".index");
			Hashtable bag = PackListUtil.getInstance().getDataProvides(1);
			List<object> ep = new List<object>();
			foreach (object item in bag.Values )
			{
				if(item is EquipVO ){
					EquipVO vo = item as  EquipVO;
					string itemids = vo.id;
					int parts = int.Parse(itemids.Substring(1,2));
					if(parts == 11){
						int generation =   JsonUtil.getInt(PackConfig.getItemByID(vo.id.ToString()),"generation");
						if(generation == index - 1){
							ep.Add(item as EquipVO);
						}
					}
				}
			}

		}
	}

	/// <summary>
	/// Same clear-then-set pattern as the material check, except that an empty need list counts as
	/// met here because issuccess starts true.
	/// </summary>
	public static void CheckTicketRed() {
		if (!FunctionManager.GetInstance().IsOpenedFunction("TicketCompoundWindow"))
			return;

		RedPointManager.GetInstance().SetState(RedPointId.兑换券合成, false);
		List<object> rootlist = JsonUtil.getMiniObject(CompoundConfig.getConfig(), "allticket") as List<object>;
		for (int i = 0; i < rootlist.Count; i++){
			bool issuccess = true;;
			List<object> list_need = JsonUtil.getMiniObject(CompoundConfig.getConfig(), rootlist[i]+ ".need") as List<object>;
			for (int k = 0; k < list_need.Count; k++)
		    {
				List<object> item = list_need[k] as List<object>;
				PackInfoVO info =  PackListUtil.getInstance().getDragInfoVO(item[0].ToString(),true);
				if (info.counts < int.Parse(item[1].ToString()))
				{
					 issuccess =false;
					break;
                }
				
			}
		    if(issuccess){
				RedPointManager.GetInstance().SetState(RedPointId.兑换券合成, true);
				return;
			}
			
		}
	}
	/// <summary>
	/// Returns false when the id has no need config. When every need is met it also stores the id
	/// in curticketid and opens TicketCompoundWindow with 0, so a true result always comes with the
	/// window opening.
	/// </summary>
	public static bool CheckticketIsEnough(string ticketid) {	

		List<object> list_need = JsonUtil.getMiniObject(CompoundConfig.getConfig(), ticketid+ ".need") as List<object>;
		if (list_need == null) {
			return false;
		}
		bool issuccess = true;;
		for (int k = 0; k < list_need.Count; k++)
		{
			List<object> item = list_need[k] as List<object>;
			PackInfoVO info =  PackListUtil.getInstance().getDragInfoVO(item[0].ToString(),true);
			if (info.counts < int.Parse(item[1].ToString()))
			{
				issuccess =false;
				break;
			}
			
		}
		if(issuccess){
			curticketid=ticketid;
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TicketCompoundWindow",0));
		}		

		return issuccess;
	}
}
