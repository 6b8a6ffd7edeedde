/*
 * Requests ranking lists from the server and routes the replies. sGetRanKList sends the rank type
 * through the C2URank RPC object and remembers it; the response handler deals only with failure,
 * clearing the ranking grid or, for type 65536, putting the recharge ranking window into its
 * no-data state. The lists arrive through U2CRank handlers registered in the constructor. Most of
 * them send a non-empty list as a notification for RankingMediator and clear the grid when it is
 * empty, while the recharge list goes straight to RechargeRankWindow.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using idlrpc;
using msg;
using rpc;
using AssemblyCSharp;

public class RankingProxy : Proxy
{
	public static string NAME = "RankingProxy";
	private RPCC2URank RPCC2URank;      //请求
	private RPCU2CRank RPCU2CRank;		//返回
	private IConnection con;		//用户链接
    /**
     * rankType 排行类型
     */
	private int rankType = 0;
	/// <summary>
	/// Both RPC objects must already be registered under C2URank and U2CRank, because the handlers
	/// are assigned right after the lookup.
	/// </summary>
	public RankingProxy () : base (NAME)
	{

		con = ConnectionManager.getConnection ("default");
			// 初始化URank对象句柄
		RPCC2URank = ObjectMgr.getRegisterBy ("C2URank") as RPCC2URank;
		RPCC2URank.getRankList_response = rGetRankList;

		// 初始化U2CRank对象句柄；
		RPCU2CRank = ObjectMgr.getRegisterBy ("U2CRank") as RPCU2CRank;
		RPCU2CRank.updateRankCe = rUpdateRankCe;			//根据战斗力获取排行回调
		RPCU2CRank.updateRankLevel = rUpdateRankLevel;		//根据等级获取排行回调
		RPCU2CRank.updateRankRide = rUpdateRankRide;		// 坐骑
		RPCU2CRank.updateRankPet = rUpdateRankPet;			// 战械
		RPCU2CRank.updateRankOffline = rUpdateRankOffline;	// 离线挂机
		RPCU2CRank.updateRankGem = rUpdateRankGem;			// 宝石
		RPCU2CRank.updateRankDiamond = rUpdateRankDiamond;	// 钻石伙伴
		RPCU2CRank.updateRankStrong = rUpdateRankStrong;

		RPCU2CRank.updateRankFayinLevel = rUpdateRankFayinLevel;	// 法印
		RPCU2CRank.updateRankShenbingLevel = rUpdateRankShenbing;	// 神兵
		RPCU2CRank.updateRankWingCE = rUpdateRankWingCE;		// 战翼
		RPCU2CRank.updateRankCrosspvp = rUpdateRankCrosspvp;	// 天梯

		RPCU2CRank.updateRankTodayDiamond = rUpdateRankTodayDiamond;//钻石伙伴等级排行
        RPCU2CRank.updateRankGirlGodCE = updateRankGirlGodCE;//添加女神等级排行

        RPCU2CRank.updateRankRecharge = updateRankRecharge;//添加月充值排行

	}
    //刷新充值排行
    private void updateRankRecharge(Context cont, RankRechargeList msg)
    {
        DebugManager.Log("返回充值排行信息");
        // A non-empty list fills the recharge window; an empty one shows its no-data state
        // instead.
        if (msg.list.Count>0)
        {
            RechargeRankWindow.instance.InitRankData(msg);
        }
        else
        {
            RechargeRankWindow.instance.NoneData();
        }
    }

    //刷新女神战力排行
    private void updateRankGirlGodCE(Context cont, RankGirlGodCEList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankGirlList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}

    private void rUpdateRankTodayDiamond(Context cont, RankTodayDiamondList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankDiamondList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}

	private void rUpdateRankCrosspvp(Context cont, RankCrosspvpScoreList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankTiantiList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}

	private void rUpdateRankWingCE(Context cont, RankWingCEList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankWingCEList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}

	private void rUpdateRankShenbing(Context cont, RankShenbingLevelList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankShenbingList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}

	private void rUpdateRankFayinLevel(Context cont,RankFayinLevelList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankfayinList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}

	private void rUpdateRankStrong(Context cont ,RankStrongList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankStrongList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}

	private void rUpdateRankDiamond (Context cont, RankDiamondList msg)
	{

	}

	private void rUpdateRankGem(Context cont ,RankGemList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankGemList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}

	private void rUpdateRankOffline(Context cont ,RankOfflineList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRanktuojiList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}

	private void rUpdateRankPet(Context cont , RankPetList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankfaqiList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}

	private void rUpdateRankRide(Context cont , RankRideList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankZuoQiList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}


	/**
	 * cont ==null,me==>null
	 **/
	private void rUpdateRankLevel (Context cont, RankLvlList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankLevelList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}
	
	/**
	 * cont ==null,me==>null
	 **/
	private void rUpdateRankCe (Context cont, RankCEList msg)
	{
		if (msg.list.Count > 0) {
			SendNotification ("rGetRankAttackList", msg);
		} else {
			RankingWindow.RemoveGrid ();
		}
	}
	


	/// <summary>
	/// Code 0 does nothing here, since the list itself comes through a U2CRank handler. rankType
	/// holds the type of the latest request, so when requests overlap, a failure is attributed to
	/// the later one.
	/// </summary>
	private void rGetRankList (RetCode msg)
	{
		if (msg.code == 0) {
            
		} else {
			DebugManager.Log ("获取排行榜信息失败:" + rankType);
		    if(rankType== 65536)
		    {
		        RechargeRankWindow.instance.NoneData();
		    }
		    else
		    {
                RankingWindow.RemoveGrid();
		    }
		    return;
		}
	}
	
	/// <summary>
	/// type may be any object whose ToString is an integer, such as the int 1 or the string "1";
	/// anything else makes int.Parse throw before a request is sent.
	/// </summary>
	public void sGetRanKList (object type)
	{
        RankType req = new RankType();
        req.bit = int.Parse(type.ToString());
		// Stored so that rGetRankList can choose which window to clear on failure.
		rankType = req.bit;
        RPCC2URank.getRankList_async(req, 10);
    }
}
