/*
 * Sends the three personal-battle requests through RPC objects looked up by registered name, and
 * on each reply stores the message in MeleeManager before broadcasting the notification
 * MeleeMediator listens for. Replies are only handled once the constructor has attached the
 * callbacks.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using idlrpc;


public class MeleeProxy : Proxy
{
    public static string NAME = "MeleeProxy";

    
    /// <summary>
    /// Both lookups run at construction and must succeed, since the constructor assigns callbacks
    /// on them.
    /// </summary>
    private RPCC2UPersonalBattle RPCC2UPersonalBattle = rpc.ObjectMgr.getRegisterBy("C2UPersonalBattle") as RPCC2UPersonalBattle;
    private RPCU2CPersonalBattle RPCU2CPersonalBattle = rpc.ObjectMgr.getRegisterBy("U2CPersonalBattle") as RPCU2CPersonalBattle;

    public MeleeProxy() : base(NAME)
    {

        RPCC2UPersonalBattle.getPersonalBattleInfo_response = rGetBaseInfo;
        RPCC2UPersonalBattle.getPersonalBattleRank_response = rGetRankInfo;
        RPCC2UPersonalBattle.getPersonalBattleReward_response = rGetReward;
        // A server-pushed update takes the same path as a base-info reply.
        RPCU2CPersonalBattle.updatePersonalBattleInfo = (cont, msg) => rGetBaseInfo(msg);
    }

    //获取基础信息
    public void sGetBaseInfo()
    {
        RPCC2UPersonalBattle.getPersonalBattleInfo_async(10);
    }

    private void rGetBaseInfo(msg.PersonalBattleInfo msg)
    {
        MeleeManager.getInstance().makeBaseInfo(msg);
        AppFacade.getInstance().SendNotification("rGetMeleeBaseInfo");
    }

    //获取排行榜信息
    public void sGetRankInfo()
    {
        RPCC2UPersonalBattle.getPersonalBattleRank_async(10);
    }

    private void rGetRankInfo(msg.PersonalBattleRankList msg)
    {
        MeleeManager.getInstance().makeRankList(msg.rankList);
        AppFacade.getInstance().SendNotification("rGetMeleeRankInfo");
    }

    //领取奖励
    public void sGetReward()
    {
        RPCC2UPersonalBattle.getPersonalBattleReward_async(10);
    }

    private void rGetReward(msg.PersonalBattleInfo msg)
    {
        // The reward reply carries fresh base info, so it reuses the base-info cache and
        // notification.
        MeleeManager.getInstance().makeBaseInfo(msg);
        AppFacade.getInstance().SendNotification("rGetMeleeBaseInfo");
    }
}
