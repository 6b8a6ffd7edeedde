/*
 * Builds a lazily created registry of holiday activity entries from the "HoliDay" section of the
 * "FlyItem" config, keyed by enum values parsed from the config keys. Callers switch an entry on
 * or off with SetHoliDayState, which recomputes whether the "jingcaihuodong" function is open and
 * whether red point 302 is lit by asking each open entry's data object or manager. The
 * per-activity data fields are assigned from outside and are read only when an open entry of that
 * type is checked. ClearData resets the open flags, closes the function and drops the instance, so
 * the next getInstance rereads the config. YaoYaoLe holds slot-machine state and computes its own
 * red point from costs, player records and the bonus warehouse.
 */
using System;
using System.Collections.Generic;
using msg;
using AssemblyCSharp;

/// <summary>
/// One config entry plus a runtime open flag.
/// </summary>
public class HoliDayUnit
{
	public string name;
	public string simpleMsg;
	/// <summary>
	/// True only when the config's "btn" value is exactly 1.
	/// </summary>
	public bool showBtn;
	public string winMsg;
	/// <summary>
	/// Not read from config; set by SetHoliDayState and cleared by ClearData.
	/// </summary>
	public bool isOpen;
	
}

public class HoliDayActivityManager
{
	private static HoliDayActivityManager instance;
	//节日活动数组
	public Dictionary<HoliDayActivity_Enum,HoliDayUnit> holiDayMsg;
	public YaoYaoLe yaoYaoLeData;
	public LuckyBoxData luckyBoxData;
	public RechargeProfitData rechargeProfitData;
	public ConsumeGiftData comsumeGiftData;

	public ActivityUpdeteJCWish ActivityUpdeteJCWish;
	public ActivityJCWishInfo ActivityJCWishInfo;
	public ActivityWishUpdete ActivityWishUpdete;

	
	public static HoliDayActivityManager getInstance()
	{
		// The first call runs the constructor, which reads the config.
		return instance != null ? instance : (instance = new HoliDayActivityManager());
	}
	/// <summary>
	/// Sorted in place by ReturnJCListInfo.
	/// </summary>
	public List<ActivityJCAward> m_JCList=new List<ActivityJCAward>();
	public int CurWishIndex=0;
	public bool WishEff=false;
	public bool WishItemEff=false;
	private HoliDayActivityManager ()
	{
		holiDayMsg = new Dictionary<HoliDayActivity_Enum, HoliDayUnit> ();
		Dictionary<string,object> dic = (ConfigManager.getInstance ().getMiniJson ("FlyItem") as  Dictionary<string,object>);
		Dictionary<string,object> arr = (JsonUtil.getMiniObject (dic,"HoliDay") as Dictionary<string,object>);
		foreach (var item in arr) {
			HoliDayUnit hdp = new HoliDayUnit ();
			hdp.name = JsonUtil.getString (item.Value,"name");
			hdp.showBtn = JsonUtil.getInt(item.Value,"btn")==1;
			hdp.simpleMsg = JsonUtil.getString (item.Value,"simpleMsg");
			hdp.winMsg = JsonUtil.getString (item.Value,"btnMsg");
			// Enum.Parse is case-sensitive here, so every config key must match an enum member
			// name exactly, or it throws and construction fails.
			HoliDayActivity_Enum key = (HoliDayActivity_Enum)Enum.Parse (typeof(HoliDayActivity_Enum),item.Key);
			holiDayMsg.Add (key,hdp);
		}
	}
	public static void ClearData()
	{
		// Does nothing if no instance was ever created.
		if(instance==null)return;
		foreach (KeyValuePair<HoliDayActivity_Enum,HoliDayUnit> item in instance.holiDayMsg) {
			item.Value.isOpen=false;
		}
		FunctionManager.GetInstance().SetOpenState("jingcaihuodong",false);

		// Data fields such as yaoYaoLeData go with the old instance; a new one starts with them
		// null.
		instance = null;
	}
	//获取活动
	public HoliDayUnit getHoliDayData(HoliDayActivity_Enum type)
	{
		if(!holiDayMsg.ContainsKey(type)){
			DebugManager.LogError("不存在这个活动");
			// An unknown type logs an error and returns null, so callers must check the result.
			return null;
		}
		return holiDayMsg[type];
	}

	public void SetHoliDayState(HoliDayActivity_Enum key,bool state)
	{
		if(holiDayMsg.ContainsKey(key)){
			holiDayMsg[key].isOpen = state;
		}else{
			DebugManager.LogError("活动key不存在");
		}
		// The refresh runs even when the key was missing.
		UpdateFunctionList ();
	}
	///统一更新开关 及 红点
	/// <summary>
	///刷新活动开启列表 
	/// </summary>
	public void UpdateFunctionList(){
		// state becomes true if any entry is open, and reds if any open entry's check is true.
		// Once reds is true, state is already true, so the early break loses nothing. Example: A
		// is open with no red, B is open with red, C is open; A sets state, B sets reds, and C is
		// never checked.
		bool state = false;
		bool reds = false;
		foreach (var kv in holiDayMsg) {
			if(kv.Value.isOpen){
				if(reds==false){
					reds = UpdateRedPoint(kv.Key);
				}
				state = true;
				if (reds){
					break;	
				}
			}
		}
		// Compares with the current function state before overwriting it, so the icon notification
		// is sent only on a change.
		if (state != FunctionManager.GetInstance ().IsOpenedFunction ("jingcaihuodong")) {
			AppFacade.getInstance ().SendNotification ("toprightUpdateIcon");
		}
		FunctionManager.GetInstance().SetOpenState("jingcaihuodong",state);
        RedPointManager.GetInstance().SetState(302, reds);
	}
	
	/// <summary>
	/// Same red-point scan as UpdateFunctionList, but it leaves the function's open state alone.
	/// </summary>
	public void UpdateAllRedPoint(){
		bool reds = false;
		foreach (var kv in holiDayMsg) {
			if(kv.Value.isOpen){
				reds = UpdateRedPoint(kv.Key);
				if (reds){
					break;	
				}
			}
		}

        RedPointManager.GetInstance().SetState(302, reds);
	}
	/// <summary>
	/// SmashEgg, ShuangJie, TeHuiMiaoSha, Daysingin and any unlisted enum value return false.
	/// </summary>
	private bool UpdateRedPoint(HoliDayActivity_Enum type){

		bool value = false;
		switch (type)
		{
		case HoliDayActivity_Enum.YaoYaoLe:
			value = yaoYaoLeData.GetRedPointState();
			break;
		case HoliDayActivity_Enum.SmashEgg:
			//暂时没有这个活动
			break;
		case HoliDayActivity_Enum.MelverixDan:
            // Until a wish update has been stored, this activity counts as having a red point.
            if (this.ActivityWishUpdete == null)
            {
                value = true;
            }
            else
            {
                value = this.ActivityWishUpdete.freeWish > 0;
            }
			break;
		case HoliDayActivity_Enum.ShuangJie:
			//暂时没有这个活动
			break;
		case HoliDayActivity_Enum.TeHuiMiaoSha:
			//暂时没有这个活动
			break;
		case HoliDayActivity_Enum.LuckyBox:
			value = luckyBoxData.CheckRedPoint();
			break;
		case HoliDayActivity_Enum.ConsumeGift:
			value = comsumeGiftData.CheckRedPoint();
			break;
		case HoliDayActivity_Enum.RechargeBackProfit:
			value = rechargeProfitData.UpdateRedPoint();
			break;
		case HoliDayActivity_Enum.Snowman:
			value=SnowManManager.GetInstance().Tocheckred();
			break;
		case HoliDayActivity_Enum.Daysingin:
			//暂时没有这个活动
			break;
		case HoliDayActivity_Enum.TotalRecharge:
			value = ActivityManager.GetInstance().getRedTotState ();
			break;
		case HoliDayActivity_Enum.GroupRecharge:
			value = ActivityManager.GetInstance().getRedFirState ();
			break;
		case HoliDayActivity_Enum.SingleRecharge:
			value = ActivityManager.GetInstance().getRedSingState ();
			break;
		case HoliDayActivity_Enum.SingleRechargeNew:
			value = ActivityManager.GetInstance().getRedSingnewState ();
			break;
		case HoliDayActivity_Enum.smashegg:
			value = OperationManager.GetInstance().getAllRed();
			break;
		case HoliDayActivity_Enum.Daysinginnew:
			value = LuckDayManegernew.getInstance().HaveRedPot();
			break;
		case HoliDayActivity_Enum.CharChosee:
			value=CharChoseeManeger.getInstance().checkred();
			break;
		case HoliDayActivity_Enum.Chargif:
			value=ChargifManeger.getInstance().checkred();
			break;
		case HoliDayActivity_Enum.charexchange:
			value=charexchangeManeger.getInstance().checkred();
			break;
		}
		return value;
	}

    public List<ActivityJCAward> ReturnJCListInfo()
    {
        // Sorts ascending by index in place, so m_JCList itself is reordered.
        m_JCList.Sort((a, b) => { return a.index - b.index; });
        return m_JCList;
    }

    public bool CheckWishRedPoint()
    {
        // ActivityWishUpdete takes priority, then ActivityUpdeteJCWish; only when both are null
        // does it fall back to ActivityJCWishInfo's free wishes.
        if (this.ActivityWishUpdete == null && this.ActivityUpdeteJCWish == null)
        {
            if (this.ActivityJCWishInfo.freeWish > 0)
                return true;
            else
                return false;
        }

        if (this.ActivityWishUpdete == null && this.ActivityUpdeteJCWish != null)
        {
            if (this.ActivityUpdeteJCWish.freeWish > 0)
            {
                return true;
            }
        }
        else if (this.ActivityWishUpdete != null && this.ActivityWishUpdete.freeWish > 0)
        {
            return true;
        }
        return false;
    }
}

/// <summary>
/// 摇摇乐
/// </summary>
public class YaoYaoLe
{
	private static YaoYaoLe instance;
	public int PushCount;
	public List<SlotmachinesAccAwardState> stateList;
	public long costCount;
	public string itemId;
	public ActivityBase baseInfo;
	public Dictionary<int,List<ShowBonus>> bonusList;
	public List<Player_YaoyaoLeData> myDataList;
	public Dictionary<int,soltCost> costList;
	

	private YaoYaoLe ()
	{
		
	}
	public static YaoYaoLe getInstance ()
	{
		return instance != null ? instance : (instance = new YaoYaoLe ());
	}
	public void UpdateCostItemCount(){
        // Refreshes costCount from the pack count of itemId; the count must be current before
        // GetRedPointState compares it.
        costCount = PackListUtil.getInstance().getDragInfoVO(itemId, true).counts;
	}
	/// <summary>
	/// Red if the held count is strictly above any cost tier, if any player record has state 1, or
	/// if the bonus warehouse holds items. Example: costCount 5 against a tier count of 5 is not
	/// red, but 6 is.
	/// </summary>
	public bool GetRedPointState ()
	{
		foreach (var item in costList) {
		    if (costCount > item.Value.count)
			{
			    return true;
			}
		}
		for (int i = 0; i < myDataList.Count; i++) {
			if(myDataList[i].state==1){
				return true;
			}
		}
		if (BonusWareHouse.GetInstance ().cjItemList.Count>0) {
			return true;
		}
		return false;
	}
}

public class ShowBonus
{
	public int index;
	public ToolVO item;
}

public class soltCost
{
	public int index;
	public ToolVO item;
	public long count;
	public int gold;
}

public class Player_YaoyaoLeData
{
	public int index;
	public int totleCount;
	public List<ToolVO> itemList;
	public int state;
}
