/*
 * Holds client-side activity state in one lazily created shared instance: server data objects in
 * public fields, the cached "activity" config and derived counters. The YulingList checks form a
 * chain: qinglong must be finished before zhuque counts, qinglong and zhuque before whiteTiger,
 * and all three before tortoise, with kylin outside the chain; OpenWitchView, setRedyulin and
 * checkYulinred all apply this order. The fanpai methods rebuild and patch m_paiList from server
 * messages, and the zero-gift methods read, patch and count down the stored ZeroGiftPack. Other
 * red-point helpers scan recharge and exchange data for claimable entries.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;
public class ActivityManager
{

    private static ActivityManager instance;
    /// <summary>
    /// Cache of the "activity" config, filled on the first GetActivityconfig call.
    /// </summary>
    private Dictionary<string , object> Activityconfig = null;

    public YulingList YulingList = null;              //御灵活动信息
    /// <summary>
    /// Counters filled by GetPowernum; each is reset to zero on every call made while YulingList is
    /// set.
    /// </summary>
    public int getDragonnum= 0;
    public int getRosefinchnum = 0;
    public int getTigerfinchnum = 0;
    public int getTortoisefinchnum = 0;
    public int getkylinfinchnum = 0;
    public QitianList QitianList = null;            //祈天礼包信息
    public SevendaysignCell _SevendaysignCell = null;
    public JiziInfo JiziInfo = null;                //机子兑换信息
    public int Activitytype = 0;
    /// <summary>
    /// The same six activity ids that GetPunchRankstatebyid maps to KaifuKHList entries.
    /// </summary>
    public List<string> Activitylist = new List<string> { "100000005", "100000006", "100000015", "100000017", "100000010", "100000016" };
    public KaifuKHList KaifuKHList = null;	        //开服活动信息
    public string CurPumchid = "101";		        //开服排行榜当前显示列表里的Punchid
    //全民团购
    public int SingleActivityRechargestate = 0;
    public ActivityRecharge SingleActivityRecharge = null;
    public ActivityRechargeValue ActivityRechargeValue = null;
    public ActivityRecharge TotalActivityRecharge = null;
    public ActivityRechargeTValue ActivityRechargeTValue = null;
    public ActivityRechargeF ActivityRechargeF = null;
    public ActivityRechargeFValue ActivityRechargeFValue = null;
    //云购
    public ActivityYungou ActivityYungou = null;
    public ActivityYungouValue ActivityYungouValue = null;
    public ActivityJianbao ActivityJianbao = null;
    public ActivityJianbaoValue ActivityJianbaoValue = null;
    //开服抽宝
    public ActivityKFCB ActivityKFCB = null;
    public ActivityKFCBAllServerCount ActivityKFCBAllServerCount = null;
    public ActivityKFCBValue ActivityKFCBValue = null;
    //单身专享
    public ActivityRechargeB SingleActivityRechargenew = null;
    public ActivityRechargeValue ActivityRechargeValuenew = null;
    public int KFCBDay = 1;
    public int autoState = 0;

    public string rewardName = "";
    public GroupRechargeCell GroupRechargeCell = null;

    /*************************翻牌***********************/
    public ActivityFanpai ActivityFanpai = null;
    public ActivityPaiValue ActivityPaiValue = null;
    public ActivityFanpaiValue ActivityFanpaiValue = null;
    public int FanpaiLuckyCount = 0;        //获取福气总值
    public int FanpaiIndex = 0;             //当前打开序号
    public int FanpaiALLcount = 0;              //打开次数
    public List<PaiInfo> m_paiList = new List<PaiInfo>();       //可翻牌列表
    public List<ActivityAward> m_haveReward = new List<ActivityAward>();    //获得的奖励
    public bool isGetAllFu = false;         //是否自动翻牌
    public bool isOneOk = true;             //自动翻牌中
    public int paneldepth = 0;
    public ActivityFanpaiTopPrizeValue ActivityFanpaiTopPrizeValue = null;
    //活动用图集
    public UIAtlas actAtlas;
    //0元礼包活动数据
    private ZeroGiftPack _zeroGiftInfo = null;
    /// <summary>
    /// Cached model data for the zero-gift preview, built by getZeroUsData and dropped by
    /// clearZeroUsData.
    /// </summary>
    UsData zeroModelData = null;


    public Dictionary<string, string> douitem = new Dictionary<string, string>() {
        {"109","603000003"},
        {"208","603000003"},
        {"306","603000003"},
        {"108","603000003"},
        {"506","603000003"}
    };

    public static GameObject NowSelectwithSubCell = null;


    #region for game
    /// <summary>
    /// Node id chosen through setNowId; the GetisGet...Power methods look up this id in their
    /// lists.
    /// </summary>
    private int setId = 101;

    #endregion

    /// <summary>
    /// Creates the instance on the first call; later calls return the same object, so every field
    /// here is shared program-wide.
    /// </summary>
    public static ActivityManager GetInstance()
    {


        if (null == instance)

            instance = new ActivityManager();

        return instance;

    }
    /// <summary>
    /// Stores the type, then asks the facade to open DragonPowerPanel for type 1 and the "activity"
    /// module for any other value.
    /// </summary>
    public void OpenActivitybytype(int _type)
    {
        Activitytype = _type;
        if (Activitytype == 1)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("DragonPowerPanel"));
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity"));
        }
    }


    public void setNowId(int id)
    {
        setId = id;
    }
    public int getNowId()
    {
        return setId;
    }

    /// <summary>
    /// Opens the panel for the step OpenWitchView returns; that value is always 1 to 4, so exactly
    /// one case runs.
    /// </summary>
    public void OpenYulin()
    {
        switch (OpenWitchView())
        {
            case 1:
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("DragonPowerPanel"));
                break;
            case 2:
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RosefinchPowerPanel"));
                break;
            case 3:
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TigerPowerPanel"));
                break;
            case 4:
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TortoisePowerPanel"));
                break;
        }
    }
    /// <summary>
    /// Returns the first step of the chain not yet finished. Example: every qinglong node is
    /// finished and one zhuque node is in state 1, so checkzhuque is false, the middle test fails
    /// and the result is 2. YulingList must be set.
    /// </summary>
    public int OpenWitchView()
    {
        int i = 1;


        if (checktiger() && checkzhuque() && checkqinglong())
        {
            i = 4;
        }
        else if (checkzhuque() && checkqinglong())
        {
            i = 3;
        }
        else if (checkqinglong())
        {
            i = 2;
        }
        else
            i = 1;
        
        return i;
    }


    /// <summary>
    /// Loads the config on the first call and returns the same dictionary afterwards; a null load
    /// result is retried on the next call.
    /// </summary>
    public Dictionary<string, object> GetActivityconfig()
    {
        if (Activityconfig == null)
        {
            Activityconfig = ConfigManager.getInstance().getMiniJson("activity") as Dictionary<string, object>;
        }
        return Activityconfig;
    }
    /// <summary>
    /// Writes red-point states 370 to 374. States 370 and 374 follow qinglong and kylin directly,
    /// while 371, 372 and 373 are forced off until the earlier steps of the chain are finished, so
    /// a locked step never shows a red point.
    /// </summary>
    public void setRedyulin()
    {
        RedPointManager.GetInstance().SetState(370, checkqinglered());
        if (checkqinglong())
        {
            RedPointManager.GetInstance().SetState(371, checkzhuquered());

        }
        else
        {
            RedPointManager.GetInstance().SetState(371, false);

        }
        if (checkzhuque() && checkqinglong())
        {

            RedPointManager.GetInstance().SetState(372, checktiegerred());

        }
        else
        {

            RedPointManager.GetInstance().SetState(372, false);

        }
        if (checktiger() && checkqinglong() && checkzhuque())
        {

            RedPointManager.GetInstance().SetState(373, checkxuanwured());

        }
        else
        {

            RedPointManager.GetInstance().SetState(373, false);

        }
		RedPointManager.GetInstance().SetState( 374 , checkqilinered() );
    }
    /// <summary>
    /// True only when qinglong is non-empty and no node is in state 0 or 1; an empty list counts as
    /// not finished, which keeps every later step locked.
    /// </summary>
    public bool checkqinglong()
    {
        if (YulingList.qinglong.Count == 0)
        {
            return false;
        }

        foreach (YulingNode node in YulingList.qinglong)
        {
            if (node.state == 0 || node.state == 1)
            {
                return false;
            }
        }
        return true;
    }
    public bool checkzhuque()
    {
        if (YulingList.zhuque.Count == 0)
        {
            return false;
        }
        foreach (YulingNode node in YulingList.zhuque)
        {
            if (node.state == 0 || node.state == 1)
            {
                return false;
            }
        }

        return true;
    }
	/// <summary>
	/// True when any kylin node is in state 1, the claim-ready test used for red points; an empty
	/// list gives false.
	/// </summary>
	public bool checkqilinered()
	{
		if( YulingList.kylin.Count == 0 )
		{
			return false;
		}
		foreach (YulingNode node in YulingList.kylin)
		{
			if (node.state == 1)
			{
				return true;
			}
		}
		return false;
	}
    /// <summary>
    /// Same state-1 scan as checkqilinered, over tortoise.
    /// </summary>
    public bool checkxuanwured()
    {
        if (YulingList.tortoise.Count == 0)
        {
            return false;
        }
        foreach (YulingNode node in YulingList.tortoise)
        {
            if (node.state == 1)
            {
                return true;
            }
        }

        return false;
    }
    public bool checkzhuquered()
    {
        if (YulingList.zhuque.Count == 0)
        {
            return false;
        }
        foreach (YulingNode node in YulingList.zhuque)
        {
            if (node.state == 1)
            {
                return true;
            }
        }

        return false;
    }
    public bool checkqinglered()
    {
        if (YulingList.qinglong.Count == 0)
        {
            return false;
        }
        foreach (YulingNode node in YulingList.qinglong)
        {
            if (node.state == 1)
            {
                return true;
            }
        }
        return false;
    }
    public bool checktiegerred()
    {
        if (YulingList.whiteTiger.Count == 0)
        {
            return false;
        }
        foreach (YulingNode node in YulingList.whiteTiger)
        {
            if (node.state == 1)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Same finished test as checkqinglong, applied to whiteTiger.
    /// </summary>
    public bool checktiger()
    {
        if (YulingList.whiteTiger.Count == 0)
        {
            return false;
        }
        foreach (YulingNode node in YulingList.whiteTiger)
        {
            if (node.state == 0 || node.state == 1)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Aggregate red test that mirrors setRedyulin: qinglong and kylin count directly, zhuque only
    /// once qinglong is finished, whiteTiger once qinglong and zhuque are finished, and tortoise
    /// once all three are. YulingList must already be set.
    /// </summary>
    public bool checkYulinred()
    {
        
        foreach (YulingNode node in YulingList.qinglong)
        {
            if (node.state == 1)
            {
                return true;
            }
        }
       

        foreach (YulingNode node in YulingList.zhuque)
        {
            if (node.state == 1&&checkqinglong())
            {
                return true;
            }
        }
        foreach (YulingNode node in YulingList.tortoise)
        {
            if (node.state == 1 && checktiger()&&checkzhuque()&&checkqinglong())
            {
                return true;
            }
        }
        foreach (YulingNode node in YulingList.whiteTiger)
        {
            if (node.state == 1 && checkzhuque() && checkqinglong())
            {
                return true;
            }
        }
		foreach (YulingNode node in YulingList.kylin)
		{
			if (node.state == 1)
			{
				return true;
			}
		}
        return false;
    }
    /// <summary>
    /// Counts, per list, the nodes whose id is a key of the matching config section and whose state
    /// is 1 or 2; nodes absent from config are skipped. Example: three qinglong nodes in
    /// DragonPower with states 2, 1 and 0 give getDragonnum 2.
    /// </summary>
    public void GetPowernum()
    {
        if (YulingList == null)
            return;
        getDragonnum = 0;
        getRosefinchnum = 0;
        getTigerfinchnum = 0;
        getTortoisefinchnum = 0;
        getkylinfinchnum = 0;
        // Sections come from the cached config by dotted path; each one must exist, because the
        // loops below call ContainsKey on it.
        Dictionary<string,object> Dragonconfig = JsonUtil.getMiniObject(GetInstance().GetActivityconfig(), "100000002.DragonPower") as Dictionary<string,object>;
        Dictionary<string,object> Qilinconfig = JsonUtil.getMiniObject(GetInstance().GetActivityconfig(), "100000002.QilinPower") as Dictionary<string,object>;
        Dictionary<string,object> Rosefinchconfig = JsonUtil.getMiniObject(GetInstance().GetActivityconfig(), "100000002.RosefinchPower") as Dictionary<string,object>;
        Dictionary<string,object> Tigerconfig = JsonUtil.getMiniObject(GetInstance().GetActivityconfig(), "100000002.TigetPower") as Dictionary<string,object>;
        Dictionary<string,object> Tortoiseconfig = JsonUtil.getMiniObject(GetInstance().GetActivityconfig(), "100000002.TortoisePower") as Dictionary<string,object>;
       
        foreach (YulingNode node in YulingList.qinglong)
        {
            if (Dragonconfig.ContainsKey(node.id.ToString()))
            {
                if (node.state == 2||node.state==1)
                {
                    getDragonnum++;
                }
            }
        }
        foreach (YulingNode node in YulingList.zhuque)
        {
            if (Rosefinchconfig.ContainsKey(node.id.ToString()))
            {
                if (node.state == 2 || node.state == 1)
                {
                    getRosefinchnum++;
                }
            }
        }
        foreach (YulingNode node in YulingList.whiteTiger)
        {
            if (Tigerconfig.ContainsKey(node.id.ToString()))
            {
                if (node.state == 2 || node.state == 1)
                {
                    getTigerfinchnum++;
                }
            }
        }
        foreach (YulingNode node in YulingList.tortoise)
        {
            if (Tortoiseconfig.ContainsKey(node.id.ToString()))
            {
                if (node.state == 2 || node.state == 1)
                {
                    getTortoisefinchnum++;
                }
            }
        }
		foreach (YulingNode node in YulingList.kylin)
		{
			if( Qilinconfig.ContainsKey( node.id.ToString() ) )
			{
				if( node.state == 2 || node.state == 1 )
				{
					getkylinfinchnum++;
				}
			}
		}
        
    }

    /// <summary>
    /// Returns curVal of the whiteTiger node at the given position; index must lie inside the list,
    /// because the indexer runs before the null test.
    /// </summary>
    public int getCountTiger(int index = 0)
    {
        List<YulingNode> list = YulingList.whiteTiger;
        if(list != null && list[index] != null)
        {
            return list[index].curVal;
        }
        return 0;
    }
    /// <summary>
    /// Returns the state of the qinglong node whose id equals setId, or 0 when YulingList is null
    /// or no node matches, so 0 cannot tell a missing node from a node in state 0. The four methods
    /// below do the same for tortoise, kylin, whiteTiger and zhuque.
    /// </summary>
    public int GetisGetDragonPower()
    {

        if (YulingList == null)
        {
            return 0;
        }
        foreach (YulingNode node in YulingList.qinglong)
        {
            if (node.id == setId)
            {
                return node.state;
            }
        }
        return 0;
    }
    public int GetisGettortoisPower()
    {

        if (YulingList == null)
        {
            return 0;
        }
        foreach (YulingNode node in YulingList.tortoise)
        {
            if (node.id == setId)
            {
                return node.state;
            }
        }
        return 0;
    }
    public int GetisGetqilinPower()
    {

        if (YulingList == null)
        {
            return 0;
        }
        foreach (YulingNode node in YulingList.kylin)
        {
            if (node.id == setId)
            {
                return node.state;
            }
        }
        return 0;
    }
    
    public int GetisGettigerPower()
    {

        if (YulingList == null)
        {
            return 0;
        }
        foreach (YulingNode node in YulingList.whiteTiger)
        {
            if (node.id == setId)
            {
                return node.state;
            }
        }
        return 0;
    }
    public int GetisGetrosePower()
    {

        if (YulingList == null)
        {
            return 0;
        }
        foreach (YulingNode node in YulingList.zhuque)
        {
            if (node.id == setId)
            {
                return node.state;
            }
        }
        return 0;
    }

    public bool bosIsActive(double id, YulingNode node)
    {

        return node.mId.Contains(id);
    }
    /// <summary>
    /// Maps a ranking activity id to the state of its KaifuKHList entry; an unknown id returns 0.
    /// It reads the static instance, so GetInstance must have run and KaifuKHList must be set.
    /// </summary>
    public int GetPunchRankstatebyid(string id)
    {
        int state = 0;

        switch (id)
        {
            //等级
            case "100000005":
                state = instance.KaifuKHList.level.state;
                break;

            //坐骑
            case "100000006":
                state = instance.KaifuKHList.ride.state;
                break;

            case "100000017":
                state = instance.KaifuKHList.recharge.state;
                break;

            //女神
            case "100000015":
                state = instance.KaifuKHList.girlGod.state;
                break;
            //神兵
            case "100000010":
                state = instance.KaifuKHList.shenbing.state;
                break;
            //战力
            case "100000016":
                state = instance.KaifuKHList.ce.state;
                break;

        }

        return state;
    }
    /// <summary>
    /// Resets the recharge, jianbao, yungou and KFCB data and three ActivityProxy flags.
    /// YulingList, QitianList, JiziInfo, KaifuKHList, the fanpai data and the zero-gift data are
    /// kept. Does nothing before the instance exists.
    /// </summary>
    public static void ClearActivtyData()
    {
        if (null == instance)
            return;

        instance.ActivityRechargeF = null;
        instance.ActivityRechargeFValue = null;
        instance.SingleActivityRecharge = null;
        instance.ActivityRechargeValue = null;
        instance.TotalActivityRecharge = null;
        instance.ActivityRechargeTValue = null;

        instance.ActivityJianbao = null;
        instance.ActivityJianbaoValue = null;

        instance.ActivityYungou = null;
        instance.ActivityYungouValue = null;

        instance.ActivityKFCB = null;
        instance.ActivityKFCBAllServerCount = null;
        instance.ActivityKFCBValue = null;

        instance.ActivityRechargeValuenew = null;
        instance.SingleActivityRechargenew = null;

        ActivityProxy.firstRechargeGroup = false;
        ActivityProxy.rechargeUnit = false;
        ActivityProxy.addChargeActivit = false;
    }

    /// <summary>
    /// Returns the record for the given day, or a fresh record with day 1 and count 0 when there is
    /// no data or no match. For example, asking for day 3 with no match yields day 1, count 0.
    /// </summary>
    public ActivityKFCBRecord GeActivityKFCBRecordtbydat(int day)
    {
        ActivityKFCBRecord record = new ActivityKFCBRecord();
        record.day = 1;
        record.count = 0;
        if (null != ActivityKFCBValue)
        {
            List<ActivityKFCBRecord> list = ActivityKFCBValue.record;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].day == day)
                {
                    record = list[i];
                    break;
                }
            }
        }
        return record;
    }

    /// <summary>
    /// 按索引排序
    /// </summary>
    /// <returns></returns>
    public List<PaiInfo> ReturnfpLeftInfo()
    {
        // Sorts m_paiList in place by ascending m_index, restoring the order after
        // UpdataOnePaiData appends replaced entries at the end; callers receive m_paiList itself.
        m_paiList.Sort(delegate(PaiInfo a, PaiInfo b)
        {
            return a.m_index - b.m_index;
        });
        return m_paiList;
    }
    /// <summary>
    /// Rebuilds m_paiList from the message and recounts FanpaiALLcount as the number of entries in
    /// state 1. Example: states 1, 0 and 1 give a count of 2.
    /// </summary>
    public void UpdatafpData(ActivityFanpaiValue msg)
    {
        FanpaiALLcount = 0;
        PaiInfo teamvo = null;
        m_paiList.Clear();
        
        for (int i = 0; i < msg.list.Count; i++)
        {
            teamvo = new PaiInfo();
            teamvo.m_index = msg.list[i].index;
            teamvo.m_state = msg.list[i].state;
            teamvo.m_lucky = msg.list[i].lucky;
            teamvo.itemList = msg.list[i].itemList;
            if (msg.list[i].state == 1)
            {
                FanpaiALLcount++;
            }
            m_paiList.Add(teamvo);
        }
    }
    /// <summary>
    /// Replaces the entry with the message's index by a new PaiInfo appended at the end and
    /// notifies "updateCell" with it, then adds one to FanpaiALLcount.
    /// </summary>
    public void UpdataOnePaiData(ActivityPaiValue msg)
    {
        for (int i = 0; i < m_paiList.Count; i++)
        {
            if (m_paiList[i].m_index == msg.index)
            {
                m_paiList.Remove(m_paiList[i]);
                PaiInfo teamvo = null;
                teamvo = new PaiInfo();
                teamvo.m_index = msg.index;
                teamvo.m_state = msg.state;
                teamvo.m_lucky = msg.lucky;
                teamvo.itemList = msg.itemList;
                m_paiList.Add(teamvo);
                AppFacade.getInstance().SendNotification("updateCell", teamvo);
            }
        }
        FanpaiALLcount++;
    }
    /// <summary>
    /// Replaces m_haveReward with the message's top prize award list.
    /// </summary>
    public void UpdatapaiReward(ActivityFanpaiTopPrizeValue msg)
    {
        m_haveReward.Clear();
        for (int i = 0; i < msg.topPrize.awardList.Count; i++)
        {
            m_haveReward.Add(msg.topPrize.awardList[i]);
        }
    }

		/// <summary>
		/// Keeps the server zero-gift pack by reference; the getters, updaters and countdown below
		/// all read or change this object.
		/// </summary>
		public void makeZeroGiftInfo(ZeroGiftPack vo)
		{
				_zeroGiftInfo = vo;
		}

		/// <summary>
		/// Returns the state of the entry with this index, or 0 when no pack is stored or no entry
		/// matches.
		/// </summary>
		public int getZeroGiftStatusByIndex(int index)
		{
				if (_zeroGiftInfo != null) {
						for (int i = 0; i < _zeroGiftInfo.list.Count; ++i) {
								if (_zeroGiftInfo.list[i].index == index) {
										return _zeroGiftInfo.list[i].state;
								}
						}
				}

				return 0;
		}

		public int getZeroGiftrebateStateByIndex(int index)
		{
				if (_zeroGiftInfo != null) {
						for (int i = 0; i < _zeroGiftInfo.list.Count; ++i) {
								if (_zeroGiftInfo.list[i].index == index) {
										return _zeroGiftInfo.list[i].rebateState;
								}
						}
				}
				
				return 0;
		}

		/// <summary>
		/// Red test for one zero-gift button. It is false once the entry's time reaches 0. Index 1
		/// is lit when its state is 1, and any other index is lit when its state is 0 and the
		/// player can pay the goldBuy of config item index minus one, since config entries start at
		/// 0 while these indexes start at 1. Example: index 3 reads config item 2.
		/// </summary>
		public bool getZeroActBtnRedShow(int index)
		{
				if (_zeroGiftInfo != null) {
						for (int i = 0; i < _zeroGiftInfo.list.Count; ++i) {
								if (_zeroGiftInfo.list[i].index == index) {
										if (_zeroGiftInfo.list[i].time <= 0) {
												return false;
										}
				
										if (index == 1) {
												return _zeroGiftInfo.list[i].state == 1;
										} else {
												return (_zeroGiftInfo.list[i].state == 0) && MoneyConfig.isEnoughMoney(ActivityConfig.getZeroActMoneyByIndex(_zeroGiftInfo.list[i].index - 1) , 3);
										}
								}
						}
				}
				return false;
		}

		/// <summary>
		/// Lit when any entry is in state 1. The first entry with index above 1 and state 0 ends
		/// the scan, and its affordability alone decides the result, so entries after it are not
		/// checked.
		/// </summary>
		public bool getZeroActIconRedShow()
		{
				if (_zeroGiftInfo != null) {
						for (int i = 0; i < _zeroGiftInfo.list.Count; ++i) {
								if (_zeroGiftInfo.list[i].state == 1) {
										return true;
								} else {
										if (_zeroGiftInfo.list[i].index > 1 && _zeroGiftInfo.list[i].state == 0) {
												return MoneyConfig.isEnoughMoney(ActivityConfig.getZeroActMoneyByIndex(_zeroGiftInfo.list[i].index - 1) , 3);
										}
								}
						}
				} 
				return false;
		}

		/// <summary>
		/// Writes the new state into every entry whose index matches; nothing happens when no pack
		/// is stored.
		/// </summary>
		public void updateZeroGiftStatusByIndex(int index , int val)
		{
				if (_zeroGiftInfo != null) {
						for (int i = 0; i < _zeroGiftInfo.list.Count; ++i) {
								if (_zeroGiftInfo.list[i].index == index) {
										_zeroGiftInfo.list[i].state = val;
								}
						}
				}	
		}

		/// <summary>
		/// Swaps in the updated entry object for the matching index, so later reads see all of its
		/// fields.
		/// </summary>
		public void updateZeroGiftPackValue(ZeroGiftPackValue data)
		{
				if (_zeroGiftInfo != null) {
						for (int i = 0; i < _zeroGiftInfo.list.Count; ++i) {
								if (_zeroGiftInfo.list[i].index == data.index) {
										_zeroGiftInfo.list[i] = data;
								}
						}
				}
		}

		// 得到0元礼包倒计时
		// curindex:当前打开窗口的索引
		public long getZeroGiftTime(int curindex = -1)
		{
				if (_zeroGiftInfo != null) {
						// The default of -1 selects the whole pack's endTime; any other value
						// gives that entry's own time, and 0 is returned when nothing matches.
						if (curindex == -1) {
								return (long)_zeroGiftInfo.endTime;
						}
						for (int i = 0; i < _zeroGiftInfo.list.Count; ++i) {
								if (_zeroGiftInfo.list[i].index == curindex) {
										return (long)_zeroGiftInfo.list[i].time;
								}
						}
				}
				return 0;
		}

    /// <summary>
    /// Lit when any exchange both has all its materials in the pack and still has uses left; false
    /// when there is no JiziInfo or no exchanges.
    /// </summary>
    public bool JiZiRed()
    {


        if (JiziInfo == null)
        {
            return false;
        }
        List<JiziExchange> list = JiziInfo.exchanges;
        if (list == null || list.Count == 0)
        {
            return false;
        }

        for (int i = 0; i < list.Count; i++)
        {

            if (cherkMaterial(list[i]) && getTimeJizi(list[i]))
            {
                return true; ;
            }
        }
        return false;


    }
    /// <summary>
    /// Reads the exchange's Material list from config at 100000001.jizi.&lt;index&gt;.Material,
    /// where the first value of each element is an item id. It checks only that the pack holds more
    /// than zero of each listed item; a missing or empty list gives false.
    /// </summary>
    public bool cherkMaterial(JiziExchange jizinew)
    {

        List<object> MaterialData = JsonUtil.getMiniObject(GetInstance().GetActivityconfig(), "100000001.jizi." + jizinew.index + ".Material") as List<object>;
        if (MaterialData != null && MaterialData.Count != 0)
        {
            for (int i = 0; i < MaterialData.Count; i++)
            {
                List<object> _tempInfo = MaterialData[i] as List<object>;
                if (PackListUtil.getInstance().getDragInfoVO(_tempInfo[0].ToString(), true).counts <= 0)
                {
                    return false;
                }
            }


        }
        else
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// A config limit of 0 means no limit and always passes; otherwise the exchange passes while
    /// remainCount is not 0.
    /// </summary>
    public bool getTimeJizi(JiziExchange jizinew)
    {

        int jizilimit = JsonUtil.getInt(GetInstance().GetActivityconfig(), "100000001.jizi." + jizinew.index + ".limit");
        if (jizilimit == 0)
        {
            return true;
        }
        if (jizinew.remainCount == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Red tests over recharge data: this one and getRedTotState look for a value equal to 1, while
    /// getRedSingState and getRedSingnewState accept any value above 0. All of them return false
    /// when the data is missing or empty.
    /// </summary>
    public bool getRedFirState()
    {

        if (ActivityRechargeFValue == null || ActivityRechargeFValue.list == null || ActivityRechargeFValue.list.Count == 0)
        {
            return false;
        }
        foreach (ActivityRechargeFList li in ActivityRechargeFValue.list)
        {
            foreach (ActivityRechargeValueItem item in li.valueList)
            {
                if (item.value == 1)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool getRedSingState()
    {

        if (ActivityRechargeValue == null || ActivityRechargeValue.valueList == null || ActivityRechargeValue.valueList.Count == 0)
        {
            return false;
        }
        foreach (ActivityRechargeValueItem item in ActivityRechargeValue.valueList)
        {
            if (item.value > 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool getRedTotState()
    {

        if (ActivityRechargeTValue == null || ActivityRechargeTValue.valueList == null || ActivityRechargeTValue.valueList.Count == 0)
        {
            return false;
        }
        foreach (ActivityRechargeValueItem item in ActivityRechargeTValue.valueList)
        {
            if (item.value == 1)
            {
                return true;
            }
        }
        return false;
    }

		// 减0元礼包倒计时
		public void reduceZeroGiftTime()
		{
				// Runs only while the pack's endTime is above 0. Each call takes one from endTime
				// and from every entry time still above 0, so entry times stop at 0.
				if (_zeroGiftInfo != null && _zeroGiftInfo.endTime > 0) {
						_zeroGiftInfo.endTime--;
						for (int i = 0; i < _zeroGiftInfo.list.Count; ++i) {
								if (_zeroGiftInfo.list[i].time > 0) {
										_zeroGiftInfo.list[i].time--;
								}
						}
				}
		}

		/// <summary>
		/// Builds the preview model once from current player data. On each call it then clears the
		/// fashion list and adds the fashion for the given cloth id if FashionManager finds one.
		/// The same object is returned every time, so a model held by an earlier caller changes
		/// too; clearZeroUsData forces a rebuild.
		/// </summary>
		public UsData getZeroUsData(int cloth)
		{
				if (zeroModelData == null) {
						zeroModelData = new UsData();
						zeroModelData.occCareer = PlayerData.getInstance().data.occCareer;
						zeroModelData.cid = PlayerData.getInstance().data.cid;
						zeroModelData.srcCid = PlayerData.getInstance().data.srcCid;
						zeroModelData.category = PlayerData.getInstance().data.category;
						zeroModelData.nickname = "";
						zeroModelData.hp = 1;
						zeroModelData.kind = AnKind.USER;
						zeroModelData.IsUI = true;
						zeroModelData.dir = 0;
						zeroModelData.isShowFahion = true;
				}
				zeroModelData.fashionList.Clear();
				FashionVO fVo = FashionManager.GetInstance().RetrunFashionVo(cloth, zeroModelData.career);
				if (fVo != null) {
						zeroModelData.fashionList.Add(ToolUtil.PART_CLOTH, fVo);
				}
				return zeroModelData;
		}

		public void clearZeroUsData()
		{
				zeroModelData = null;
		}

		/// <summary>
		/// Returns the ActivityRechargeTValue item whose index matches, or null when that data is
		/// missing or no item matches.
		/// </summary>
		public ActivityRechargeValueItem CheckiscanGet(int index)
		{
				ActivityRechargeValueItem type = null;

				if (GetInstance().ActivityRechargeTValue == null)
				{
						return type;
                
				}

				foreach (ActivityRechargeValueItem item in GetInstance().ActivityRechargeTValue.valueList)
				{
						if (item.index == index)
						{
								type = item;
								break;
						}
				}
				return type;
		}

    /// <summary>
    /// Same test as getRedSingState, over the data stored in ActivityRechargeValuenew.
    /// </summary>
    internal bool getRedSingnewState()
    {
        if (ActivityRechargeValuenew == null || ActivityRechargeValuenew.valueList == null || ActivityRechargeValuenew.valueList.Count == 0)
        {
            return false;
        }
        foreach (ActivityRechargeValueItem item in ActivityRechargeValuenew.valueList)
        {
            if (item.value > 0)
            {
                return true;
            }
        }
        return false;
    }
}

/// <summary>
/// One flippable card in m_paiList, built from server data by UpdatafpData and UpdataOnePaiData.
/// </summary>
public class PaiInfo
{
  public  int m_index = 0;        //序列号
  public int m_state = 0;         //状态
  public bool m_lucky = false;    //是否有福气奖励
  public ActivityAwardList itemList;  //玩家获取列表
}
