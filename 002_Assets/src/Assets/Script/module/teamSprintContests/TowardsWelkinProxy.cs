/*
 * Sends the vote-panel, vote and ranking requests on the default connection and turns the replies
 * into static TowardsWelkinVO state. The constructor subscribes the two reply handlers by message
 * code. Each handler drops a reply with a nonzero error code without notifying anyone. Otherwise
 * it unpacks the protobuf body, stores the result and posts r_GetVotePanelInfo or
 * r_GetWelkinRankInfo for the mediators.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Patterns;
using Proto;

/// <summary>
/// 登峰造极: 投注面板, 投注, 排行 (协议 family 0102 00xx)
/// </summary>
public class TowardsWelkinProxy : Proxy
{
    public new static string NAME = "TowardsWelkinProxy";
    IConnection con;

    public TowardsWelkinProxy()
        : base(NAME)
    {
        con = ConnectionManager.getConnection("default");
        MsgUtil.addEventListener("50102001", rGetVotePanelInfo);
        MsgUtil.addEventListener("50102003", rGetWelkinRankInfo);
    }

    public void sGetVotePanelInfo()
    {
        con.sendMsg<BaseCmd>(new BaseCmd(10102001));
    }

    private void rGetVotePanelInfo(object bc)
    {
        if (((ByteCode)bc).getErrorCode() != 0) return;
        Proto50102001 msg = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50102001)) as Proto50102001;
        VoteData data = new VoteData();
        data.attackId = msg.attack_id;
        data.attackData = new UsData();
        data.attackData.nickname = msg.attack_name;
        data.attackMoney = msg.attack_money;
        UsData defence = new UsData();
        defence.nickname = msg.defence_name;
        // The reply carries a single defender, so defenceDataList gets exactly one entry, built
        // from that defender's name.
        data.defenceDataList.Add(defence);
        data.defenceMoney = msg.defence_money;
        data.myMoney = msg.my_money;
        // The server sends these flags as integers, and only the value 1 counts as true.
        data.isCanVote = msg.can_vote == 1;
        data.isCanWatch = msg.can_watch == 1;
        data.leftTime = msg.left_time;
        data.state = msg.state;
        TowardsWelkinVO.data = data;
        SendNotification("r_GetVotePanelInfo");
    }

    //投注: 0 攻方, 1 守方; 服务器回新的投注面板 (50102001)
    public void sVote(int index)
    {
        Proto10102002 vo = new Proto10102002();
        vo.vote_index = index;
        con.sendMsg<Proto10102002>(vo);
    }

    public void sGetWelkinRankInfo()
    {
        con.sendMsg<BaseCmd>(new BaseCmd(10102003));
    }

    private void rGetWelkinRankInfo(object bc)
    {
        if (((ByteCode)bc).getErrorCode() != 0) return;
        Proto50102003 msg = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50102003)) as Proto50102003;
        // Each reply replaces the old ranking with a fresh list rather than appending to it. The
        // list is typed as object so it can go straight into DragList.setListData.
        TowardsWelkinVO.rankingData = new List<object>();
        foreach (ProtoWelkinRank r in msg.rank_list) TowardsWelkinVO.rankingData.Add(toRankingData(r));
        TowardsWelkinVO.myRank = toRankingData(msg.my_rank);
        SendNotification("r_GetWelkinRankInfo");
    }

    private static RankingData toRankingData(ProtoWelkinRank r)
    {
        RankingData data = new RankingData();
        data.rank = r.rank;
        data.id = r.id;
        data.name = r.name;
        data.score = r.score;
        data.time = r.time;
        return data;
    }
}
