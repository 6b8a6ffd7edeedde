/*
 * Holds the game's static item rules: bag capacity checks, server bag-full codes, equip and career
 * checks, bind and auction flags read from item id digits, and bag sort orders. Most state is
 * static and shared. goodEquipList collects equipment that beats what the player wears and is
 * emptied by ClearData. The equip checks end by sending "sGetonEquip" with the item uuid through
 * AppFacade. The sort methods split items into buckets, order each bucket with an exchange sort,
 * and join the buckets in a fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using AssemblyCSharp;
/// <summary>
/// 物品ID解析（不包括装备强化）
/// 1、装备151 2、武器152 3、衣服153 4、手镯154 5、戒指155 6、项链156 7、腰带157 8、肩带158 9、鞋子159 10、护肩10  
/// （装备ID 前8位是物品类型，后6位是装备等级。例如：15110010000） 9、翅膀11 
/// 重武器阶段：11：战士肩甲、12：战士胸甲、13：战士护腕、14：战士腰带、15：战士鞋子、16：战士火环、17：战士拇指戒指、18：弓箭手手上、19：弓箭手胸甲、20：弓箭手护腕、21：弓箭手腰带、22：弓箭手鞋子、23：弓箭手脚上、24：弓箭手眼部、25：法师衣服、26：法师护肩、27：法师手上、28：法师脚上、29：法师腰带、30：法师鞋子
/// （装備合成2013-3-27 修改格式）首位1為道具，2為材料，3為裝備，4為坐騎，5為處罰符 
/// 		 1 2   3 4 5 6     7      8 9 10       1~4 5   6 7 8      9 10       11   12        13~16(造型使用    圖示好像是不影響使用)
/// 1 0 00 0 0 140010100 4 00000000 0 00 1 1010 000000 00000000 1 00000000 20150624 00000000 0000000000001101(key)
/// 道具（1）：1為使用類型（若有[屬性數值]填入數值，若為[使用數值]則為 0），2為貨幣類型(可使用金幣, 且出售金幣為 0)，3為使用物品基礎類型(使用類為0 有效果為1) 4-6為種類，7-9為效果與類型， 12為圖示的角度顯示 
/// 
/// 
/// </summary>

public  class ItemCommand
{
    /// <summary>
    /// Two item ids whose combined stock OnClickYun reads through PackListUtil.getDragInfoVO.
    /// </summary>
    public static string[] shoeID = new string[] { "3180030000001", "3180030010001" };

    public static long UseItemCount = 0;   //未收到确认前不能再使用物品

     //当前临时背包里最好的装备
    public static Dictionary<string, EquipVO> goodEquipList = new Dictionary<string, EquipVO>();
   

    public ItemCommand()
    {
    }

    /// <summary>
    /// Cached result of the "Inlay" config lookup; it stays null, and is requested again on the
    /// next call, if the lookup does not return a dictionary.
    /// </summary>
    private static Dictionary<string, object> TZ_config;


    #region 物品相关回調方法
    
    public static  CallbackEnter OnUseEquip;//装备使用回调
  

	private static ItemCommand instance;

	/// <summary>
	/// Lazy instance for the few non-static members; it is created on first call and reused after
	/// that.
	/// </summary>
	public static ItemCommand getInstance(){
		if (instance == null) {
			instance = new ItemCommand ();
		}
		return instance;
	}

    public static void ClearData()
    {
        goodEquipList.Clear();
    }

    public static PropsVO myUseItem;
    private static EquipVO useEquip;
    private static IToolVO tmpToolVO;
   
    /// <summary>
    /// Maps the strings "0" to "30" to fixed LanUtil keys; any other input, including null, returns
    /// an empty string.
    /// </summary>
    public string NumberToChinese(string id)
    {
        switch (id) 
        {
            case "0" :
                return LanUtil.getValue(103018);
            case "1":
                return LanUtil.getValue(103009);
            case "2":
                return LanUtil.getValue(103010);
            case "3":
                return LanUtil.getValue(103011);
            case "4":
                return LanUtil.getValue(103012);
            case "5":
                return LanUtil.getValue(103013);
            case "6":
                return LanUtil.getValue(103014);
            case "7":
                return LanUtil.getValue(103015);
            case "8":
                return LanUtil.getValue(103016);
            case "9":
                return LanUtil.getValue(103017);
            case "10":
                return LanUtil.getValue(103019);
            case "11":
                return LanUtil.getValue(103026);
            case "12":
                return LanUtil.getValue(103027);
            case "13":
                return LanUtil.getValue(103028);
            case "14":
                return LanUtil.getValue(103029);
            case "15":
                return LanUtil.getValue(103030);
            case "16":
                return LanUtil.getValue(103031);
            case "17":
                return LanUtil.getValue(103032);
            case "18":
                return LanUtil.getValue(103033);
            case "19":
                return LanUtil.getValue(103034);
            case "20":
                return LanUtil.getValue(103035);
            case "21":
                return LanUtil.getValue(103036);
            case "22":
                return LanUtil.getValue(103037);
            case "23":
                return LanUtil.getValue(103038);
            case "24":
                return LanUtil.getValue(103039);
            case "25":
                return LanUtil.getValue(103040);
            case "26":
                return LanUtil.getValue(103041);
            case "27":
                return LanUtil.getValue(103042);
            case "28":
                return LanUtil.getValue(103043);
            case "29":
                return LanUtil.getValue(103044);
            case "30":
                return LanUtil.getValue(103045);
            default:
                break;
        }
        return "";
    }
    public string NumberToChinese(int id)
    {
        // "5" is looked up for 5; a negative number becomes "-1" and so gives an empty string.
        return NumberToChinese(id.ToString());
    }

    /// <summary>
    /// 获取套装配置
    /// </summary>
    public Dictionary<string, object> GetTaoZhuangConfig()
    {
        if (TZ_config == null)
        {
            TZ_config = ConfigManager.getInstance().getMiniJson("Inlay") as Dictionary<string, object>;
        }
        return TZ_config;
    }
    #endregion

    /// <summary>
    /// Returns true when itemCount more items fit. Example: packCounts 50, currCounts 48, itemCount
    /// 3 gives leftCount -1, so the full-bag branch runs.
    /// </summary>
    public static bool PackCountsIsAdd(int itemCount)
    {
		int leftCount = PackListUtil.getInstance ().packCounts - PackListUtil.getInstance ().currCounts - itemCount;
		if (leftCount >= 0) {    //背包剩余大于0表示不满
			return true;
		} else {
			// When the bag is short of space but some equipment can be sold, the sell prompt
			// opens. The method still returns true only if there are at least as many sellable
			// pieces as items being added.
			List<EquipVO> optinalSaleEquip = PackListUtil.getInstance ().getSellItemAll ();
			if (optinalSaleEquip.Count > 0) {
				PackListUtil.getInstance ().SellMyAlert ();
				if (itemCount <= optinalSaleEquip.Count) {
					return true;    //能卖出装备且可以卖出多个装备，还是返回真;

				}
			} else {
				MyAlert.cancelEnable = true;
				// With nothing to sell, the alert shows the shortfall as a positive number (1 in
				// the example above), and its confirm button opens the bag through EnterPack.
				MyAlert.getInstance ().showWindow (string.Format (LanUtil.getValue ("105219"), Math.Abs (leftCount)), EnterPack);
			}
		} 
		
        return false;
    }


    /// <summary>
    /// 读取服务器传过来的状态码
    /// </summary>
    /// <param name="code"></param>
	public static void ReadServerCode(string code)
    {
		// Only these two codes do anything here. An alert appears only when ExecuteSetingState
		// returns false and the bag window is not already open.
		if (code == "40005" || code == "40017") {
			bool isQuike = HookControl.Instance.ExecuteSetingState ();
			if (!isQuike) {
				if (!PackWindow.showWindow) {
					MyAlert.cancelEnable = true;
					if (code == "40005") {
                        MyAlert.getInstance().showWindow(LanUtil.getValue("231010"), EnterPack);
					} else {
                        MyAlert.getInstance().showWindow(LanUtil.getValue("231025"), EnterHouse);
					}
				}
			}
			
		}
    }

    //打开出售物品提示
    private static void SellMyAlert()
    {
        PackListUtil.getInstance().SellMyAlert();
    }

	private static void EnterHouse(){

	}

	private static void EnterPack(){
		// Asks the menu module to open the "pack" panel; it is used as the confirm callback of the
		// bag-full alerts.
		AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam("pack"));
	}
	

    #region 云装备
   

	/// <summary>
	/// 点击拉动，判断鞋是否存在
	/// </summary>
	/// <returns>The click yun.</returns>
	public static bool OnClickYun()
	{
		// True when the player holds at least one of the shoeID items, or when the VIP level is
		// above zero.
		PackInfoVO vo = PackListUtil.getInstance().getDragInfoVO(shoeID);
		if (vo.counts > 0 || VipInfoVO.getInstance().getVipLv() > 0)
		{
			return true;
		}
		return false;
	}
    #endregion
	
	/// <summary>
	/// 比较战斗力大小
	/// </summary>
	/// <returns><c>true</c>, if good equip was ised, <c>false</c> otherwise.</returns>
	/// <param name="vo">Vo.</param>
	public static bool isGoodEquip(EquipVO vo)
    {
        // Compares against the piece worn in the same part. An empty slot counts as an upgrade,
        // and an upgrade is also recorded in goodEquipList.
        EquipVO myPart = PlayerData.getInstance().getEquipPart(vo.part ,true);
        if (myPart == null || vo.score > myPart.score)
        {
			AddTempPackGoodEquip(vo);
            return true;
        }
        return false;
    }

    public static void AddTempPackGoodEquip(EquipVO vo)
    {
		if (!goodEquipList.ContainsKey (vo.uuid)) 
		{
			goodEquipList.Add (vo.uuid, vo);
		}
    }

	public static void RemoveTempPackEquip(string uuid)
	{
		if (goodEquipList.ContainsKey (uuid)) 
		{
			goodEquipList.Remove (uuid);
		}
	}

    public static bool isGoodEquipPack(EquipVO vo)
    {
		// An empty goodEquipList returns true. Otherwise the result is false as soon as a stored
		// piece for the same part has a higher score, and an equal score does not block.
		IDictionaryEnumerator enumerator = goodEquipList.GetEnumerator();      

        bool boerr = true;
        while (enumerator.MoveNext())
        {
            EquipVO tempVo =  enumerator.Value as EquipVO;
            if (vo.score < tempVo.score && vo.part == tempVo.part)
            {
                boerr = false;
                break;
            }   
        }
        return boerr;
    }

	//是否绑定（绑定物品一般出现在充值返利，首冲抽奖）
	public static bool IsBind(IToolVO data)
	{
		// Only ids longer than 12 characters are checked. A '1' at index 8 marks the item bound
		// and writes bind = 1 on the passed object.
		if (data.id.Length > 12) {
			if (data.id.Substring (8, 1) == "1") {
				//批量出售的物品
				data.bind = 1;
				return true;
			}
		}
		return false;
	}
	//是否可以拍卖
	public static bool IsAuction(string id)
	{
		// Reads the same index-8 digit as IsBind, where '0' means the item can be auctioned. An id
		// of 12 characters or fewer is neither bound nor auctionable.
		if (id.Length > 12) {
			if (id [8] == '0') {
				return true;
			}
		}
		return false;
	}

	public static bool EquipIsAuction(EquipVO vo)
	{
		// && binds tighter than ||, so any fashion data, or a non-empty jewel list, blocks auction
		// before price and bind are checked.
		if (vo.fashionVo != null || vo.jewel_list != null && vo.jewel_list.Count > 0)
						return false;

		if (vo.TuiJianPrice > 0 && vo.bind == 0) {
            return true;
		}

        return false;
	}

	/// <summary>
	/// 判断是否可以使用装备
	/// </summary>
	/// <param name="useEquip"></param>
	/// 
	public static bool isUseEquip(EquipVO useEquip, bool autoUse = false)
	{
		//限时装备
		if (useEquip.limitTime == -1) {
			// A limitTime of -1 always refuses the equip, before any level or career check.
			return false;
		}
		//180030010137 等级比人物等级高
		if (useEquip.use_lvl > PlayerData.getInstance().data.lvl)
		{
            return false;
		}
		//飞机 武器 项链跳过 坐骑
		if (useEquip.part == 3 || useEquip.part == 4 || useEquip.part == 5 || useEquip.part > 11)
		{
			if (autoUse) {
				AppFacade.getInstance().SendNotification("sGetonEquip",useEquip.uuid);
			}
			return true;
		}

		RoleData roleData = PlayerData.getInstance().data;

		// Part 11 is also accepted without the career check.
		if (useEquip.part == 11)
        {
            if (autoUse)
            {
                AppFacade.getInstance().SendNotification("sGetonEquip", useEquip.uuid);
            }
            return true;
        }

        //穿戴条件不允许（职业上和等级上）
        if (UseOccOK(useEquip, roleData))
        {
            // Past the career check, autoUse sends "sGetonEquip" with the uuid straight away.
            // Without it the caller only gets the yes or no answer.
            if (roleData.lvl >= useEquip.use_lvl)
            {
                if (autoUse)
                {
                    AppFacade.getInstance().SendNotification("sGetonEquip", useEquip.uuid);
                }
                return true;
            }
            else
            {
                QuilkTipsPanel.AddEquipQuilk(useEquip);
            }
        }
        return false;
		
	}

	public static void AutoUseEquip(EquipVO Equip)
	{
	}

	/// <summary>
    /// 弹出穿戴提示后使用装备
    /// </summary>
    private static void UseEquipMent()
    { 
        // Clears the callback first so that one confirmation cannot put the piece on twice.
        OnUseEquip = null; //重置
        AppFacade.getInstance().SendNotification("sGetonEquip", useEquip.uuid);
    }

	/// <summary>
	/// 请求装备成长描述
	/// </summary>
	/// <param name="id"></param>
	public static void SendID_Data(string id)
	{
		// The id is sent as a one-element list of doubles. A non-numeric id makes Double.Parse
		// throw before anything is sent.
		List<Double> list = new List<double>();
        list.Add(Double.Parse(id));
		AppFacade.getInstance().SendNotification("sGetEquipMaxInfo", list);
	}

    /// <summary>
    /// 判断是否职业符合
    /// </summary>
    /// <param name="useEquip">装备</param>
    /// <param name="roleData">角色信息</param>
    /// <returns>可以就返回ok</returns>
    public static bool UseOccOK(EquipVO useEquip,RoleData roleData)
    {
        // A career of 0 on the equipment fits every career.
        if (roleData.career != useEquip.career && useEquip.career != 0)
        {
            return false;
        }

        int occType = -1;
        // occType becomes the digit at index 4 of the equipment id. A currentCharge below that
        // digit queues a promotion tip and refuses the equip.
        OccItemLevel(useEquip, ref occType);
        if (roleData.currentCharge < occType)
        {   //弹窗提示晋升
            QuilkTipsPanel.AddEquipChangeOcc(useEquip);
            return false;
        }
        return true;
    }

    public static bool OccGroupOk(EquipVO useEquip, RoleData roleData)
    {

        // Same career rule as UseOccOK, but without the promotion check and without queuing any
        // tip.
        if (roleData.career != useEquip.career && useEquip.career != 0)
        {   //职业不符合
            return false;
        }
        return true;
    }
    /// <summary>
    /// 取得强化值金币版本的强化值
    /// </summary>
    /// <param name="vo"></param>
    /// <returns></returns>
	public static string GetGoldStrongData(EquipVO vo)
	{
		int part = vo.part;
        // The server list is zero-based while parts start at 1, so part 1 reads index 0.
        uint curLevel = IntensifyData.ServerGoldStrongData[part-1].curLevel;
		int maxLeve = vo.Intensify == null ? 0 : vo.Intensify.maxLevel;
        // A null Intensify makes maxLeve 0, so every level, including 0, returns the full-level
        // text. Example: curLevel 5 with maxLevel 10 returns "5"; curLevel 0 with maxLevel 10
        // returns "".
        if (curLevel >= maxLeve)   //满级
		{
			return LanUtil.getValue(310288);
		}
        if (curLevel != 0)
        {
            return curLevel.ToString();
        }
        return "";
    }
    #region 常用ID转换方法
    /// <summary>
    /// 转换成tooVO。
    /// </summary>
    /// <param name="data_vo"></param>
    /// <returns></returns>
    public static List<IToolVO>  ChangeVo(UpdateVO data_vo)
    {
        List<IToolVO> listToolVo = new List<IToolVO>();
        for (int i = 0; i < data_vo.uList.Count ; i++)
        {
            // One tool object per uList entry, in the same order.
            IToolVO vo = PackListUtil.getInstance().fillProp(data_vo.uList[i]);
            listToolVo.Add(vo);
        }
        return listToolVo;
    }


    #region 获取升阶
    /// <summary>
    /// Reads two id digits: index 3 picks the career group ('0' gives a single shared text, '1' to
    /// '3' give one text per level) and index 4 gives the level. Example: "...14..." at indexes 3
    /// and 4 gives group 1, level 4, and occType 4.
    /// </summary>
    public static string OccItemLevel(EquipVO vo, ref int occType)
    {
        string str = "";
        char occLevel = vo.id[4];
        char occID = vo.id[3];
        // Throws if the id has fewer than five characters, or if index 4 is not a digit; occType
        // is still set when no text matches.
        occType = int.Parse(occLevel + "");
      
        switch (occID)
        {
            
            case '0':
                str = LanUtil.getValue(105138);   //华丽外形
                break;
            case '1':
                switch (occLevel)
                {
                    case '0':
                        str = LanUtil.getValue(261008);   //屠龙战士
                        break;
                    case '1':
                        str = LanUtil.getValue(261009);   //勇者战士
                        break;
                    case '2':
                        str = LanUtil.getValue(261010);   //天使战士
                        break;
                    case '3':
                        str = LanUtil.getValue(261011);   //恶魔战士
                        break;
                    case '4':
                        str = LanUtil.getValue(261012);   //至尊战士
                        break;
                }
                break;
            case '2':
                switch (occLevel)
                {
                    case '0':
                        str = LanUtil.getValue(261013);   //魅影弓手
                        break;
                    case '1':
                        str = LanUtil.getValue(261014);   //凤凰弓手
                        break;
                    case '2':
                        str = LanUtil.getValue(261015);   //七星弓手
                        break;
                    case '3':
                        str = LanUtil.getValue(261016);   //神射弓手
                        break;
                    case '4':
                        str = LanUtil.getValue(261017);   //君王弓手
                        break;
                }
                break;
            case '3':
                switch (occLevel)
                {
                    case '0':
                        str = LanUtil.getValue(261018);   //诺玛法师
                        break;
                    case '1':
                        str = LanUtil.getValue(261019);   //大贤法师
                        break;
                    case '2':
                        str = LanUtil.getValue(261020);   //元素法师
                        break;
                    case '3':
                        str = LanUtil.getValue(261021);   //恒星法师
                        break;
                    case '4':
                        str = LanUtil.getValue(261022);   //陨星法师
                        break;
                }
                break;
        }
        return str;

    }

    /// <summary>
    /// Uses the same keys as the level-'0' entries of OccItemLevel. Any career other than 2 or 3
    /// falls back to the career-1 text.
    /// </summary>
    public string GetBigCareer(int career)
    {
        switch (career)
        {
            case 1:
                return LanUtil.getValue(261008);
            case 2:
                return LanUtil.getValue(261013);
            case 3:
                return LanUtil.getValue(261018);
            default:
                break;
        }
        return LanUtil.getValue(261008);
    }
    #endregion

    /// <summary>
    /// 剩余背包格子数
    /// </summary>
    /// <returns>The pack left count.</returns>
    public static int GetPackLeftCount()
    {
        // The same free-slot difference PackCountsIsAdd starts from, before the incoming count is
        // subtracted.
        return PackListUtil.getInstance().packCounts - PackListUtil.getInstance().currCounts;
    }
    
    /// <summary>
    /// 装备排序
    /// </summary>
    /// <param name="listEquipvo"></param>
    /// <returns></returns>
    public static List<EquipVO> EquipVoSort( List<EquipVO> listEquipvo)
    {
        //排序字段
        List<EquipVO> list = new List<EquipVO>();
        //本职业装备列表
        List<EquipVO> otherBestList = new List<EquipVO>();
        //非本职业装备列表
        List<EquipVO> otherList = new List<EquipVO>();
        // Equipment for another career goes to otherList. Items for the player's career, and items
        // with career 0, go to otherBestList.
        for (int j = 0; j < listEquipvo.Count; j++)
        {
            if (PlayerData.getInstance().data.career != listEquipvo[j].career && listEquipvo[j].career != 0)
            {
                otherList.Add(listEquipvo[j]);
            }
            else
                otherBestList.Add(listEquipvo[j]);
        }

        //遍历出各部位最优良
        List<EquipVO> partList = new List<EquipVO>();

        // For parts 0 to 11, each own-career piece whose id-derived part matches and that beats
        // the worn piece, or fills an empty slot, moves to partList.
        for (int i = 0; i < 12; i++)
        {
            EquipVO equipVo = PlayerData.getInstance().getEquipPart(i ,true);
            //遍历出相同部位的
            for (int j = 0; j < otherBestList.Count; j++)
            {
                int part = ToolUtil.getEquipsPart(otherBestList[j].id);
                if (part == i)
                {
                    if (equipVo == null || equipVo.score < otherBestList[j].score)
                    {
                        partList.Add(otherBestList[j]);
                        otherBestList.Remove(otherBestList[j]);
                        // Removing the item shifts the next one into slot j, so j is stepped back
                        // to avoid skipping it.
                        j--;
                    }
                }
            }
        }
        for (int i = 0; i < otherList.Count; i++)
        {
            for (int j = i + 1; j < otherList.Count; j++)
            {
                // Orders other-career equipment by numeric iconId, high first; SortList_score then
                // orders the same list by score.
                if (double.Parse(otherList[i].iconId) < double.Parse(otherList[j].iconId))
                {
                    
                    EquipVO newTool = otherList[i];
                    otherList[i] = otherList[j];
                    otherList[j] = newTool;
                }
            }
        }
        //排序
        SortList_score(ref partList);
        SortList_score(ref otherBestList);
        SortList_score(ref otherList);
        // Final order is upgrades first, then the rest of the player's own-career gear, then
        // other-career gear, each group with the highest score first.
        list.AddRange(partList);
        list.AddRange(otherBestList);
        list.AddRange(otherList);
        return list;
    }

    /// <summary>
    /// Exchange sort, O(n²): slot i takes the highest score found among the later items, so the
    /// list ends in descending score.
    /// </summary>
    private static void SortList_score(ref List<EquipVO> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            for (int j = i + 1; j < list.Count; j++)
            {
                if (list[i].score < list[j].score)
                {
                    EquipVO newTool = list[i];
                    list[i] = list[j];
                    list[j] = newTool;
                }
            }
        }
    }
    
    /// <summary>
    /// 装备排序
    /// </summary>
    /// <param name="listEquipvo"></param>
    /// <returns></returns>
    public static List<ToolVO> EquipVoSort( List<ToolVO> listEquipvo, out List<ToolVO> otherCareer)
    {
        //本职业装备列表
        List<ToolVO> bestList = new List<ToolVO>();
        List<ToolVO> otherBestList = new List<ToolVO>();
        for (int j = 0; j < listEquipvo.Count; j++)
        {
            // Every element is cast to EquipVO, so the list must hold only equipment.
            if (PlayerData.getInstance().data.career != (listEquipvo[j] as EquipVO).career && (listEquipvo[j] as EquipVO).career != 0)
            {
                otherBestList.Add(listEquipvo[j]);
            }
            else
                bestList.Add(listEquipvo[j]);
        }

        //遍历出各部位最优良
        List<ToolVO> partList = new List<ToolVO>();

        // Unlike the EquipVO overload, this one scans parts 1 to 12.
        for (int i = 1; i <= 12; i++)
        {
            EquipVO equipVo = PlayerData.getInstance().getEquipPart(i ,true);
            //遍历出相同部位的
            for (int j = 0; j < bestList.Count; j++)
            {
                int part = ToolUtil.getEquipsPart((bestList[j] as EquipVO).id);
                if (part == i)
                {
                    if (equipVo == null || equipVo.score < (bestList[j] as EquipVO).score)
                    {
                        partList.Add(bestList[j]);
                        bestList.Remove(bestList[j]);
                        j--;
                    }
                }
            }
        }
        
        //排序
        SortList_score(ref partList);
        SortList_score(ref bestList);
        List<ToolVO> resultList = new List<ToolVO>();
        resultList.AddRange(partList);
        resultList.AddRange(bestList);
        // Other-career gear is handed back through otherCareer and left out of the returned list;
        // PropsVoSort takes it as otherCar.
        otherCareer = otherBestList;
        return resultList;

		
    }

    private static void SortList_score(ref List<ToolVO> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            for (int j = i + 1; j < list.Count; j++)
            {
                if ((list[i] as EquipVO).score < (list[j] as EquipVO).score)
                {
                    ToolVO newTool = list[i];
                    list[i] = list[j];
                    list[j] = newTool;
                }
            }
        }
    }
    
    /// <summary>
    /// 消耗类道具排序
    /// </summary>
    /// <param name="listVo"></param>
    /// <returns></returns>
    public static List<ToolVO> PropsVoSort(List<ToolVO> listVo, List<ToolVO> otherCar)
    {
        //排序字段
        List<ToolVO> list = new List<ToolVO>();
        //消耗类
        List<ToolVO> consumesList = new List<ToolVO>();
        //材料类
        List<ToolVO> materialList = new List<ToolVO>();
        //坐驾培养类
        List<ToolVO> traineList = new List<ToolVO>();
        //道具特殊类型
        List<ToolVO> specialList = new List<ToolVO>();
        // Items are bucketed by type: 3 and 6 are consumables, 2 materials, 4 training items, 5
        // special. Any other type is left out of the result.
        for (int i = 0; i < listVo.Count; i++)
        {
            if (listVo[i].type == 3 || listVo[i].type == 6)
            {
                consumesList.Add( listVo[i]);
            }
            else if (listVo[i].type == 2)
            {
                materialList.Add(listVo[i]);
            }
            else if (listVo[i].type == 4)
            {
                traineList.Add(listVo[i]);
            }
            else if (listVo[i].type == 5)
            {
                specialList.Add(listVo[i]);
            }
        }
        

		if (materialList.Count > 0)
		{
			// Red point 18 is switched off first, then switched on by the first material that
			// IntensifyData.checkchangered accepts. The loop stops at that material.
			RedPointManager.GetInstance().SetState(18, false);
           
			foreach (ToolVO tool in materialList)
			{
				int goodsID = int.Parse(tool.id.Substring(1, 2));
                    if (IntensifyData.checkchangered(tool))
                    {
                        FunctionManager.GetInstance().IsOpenedFunction("BaoshiQiangqian");
						RedPointManager.GetInstance().SetState(18, true);
                        break;
                    }
			}
		}
		

        //排序
        SortList(ref consumesList);
        SortList(ref materialList);
		SortList(ref traineList);
        SortList(ref specialList);

        list.AddRange(consumesList);
        list.AddRange(materialList);
		list.AddRange(traineList);

        //其他职业装备
        SortList_score(ref otherCar);

        // Other-career equipment sits between the training items and the special items.
        list.AddRange(otherCar);
        list.AddRange(specialList);

        return list;
    }
    
    //按照Id排序，大的排前面
    private static void SortList(ref List<ToolVO> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            for (int j = i + 1; j < list.Count; j++)
            {
                // Ids are compared as doubles. Example: "20001" sorts before "10002"; an id that
                // is not numeric throws.
                if (double.Parse(list[i].id) < double.Parse(list[j].id))
                {
                    ToolVO newTool = list[i];
                    list[i] = list[j];
                    list[j] = newTool;
                }
            }
        }
    }
    #endregion
}
