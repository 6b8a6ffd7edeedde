/*
 * Connects the ladder UI to the server. The constructor looks up the two registered RPC objects
 * and points their response and push delegates at this proxy's r* handlers. Public s* methods send
 * asynchronous requests. Data replies are stored in the SkyStairMgr singleton and followed by a
 * PureMVC notification so panels re-read the data; purchase and reward replies only show a
 * floating message when the code is 0. Push updates carry an opt field: 0 replaces the cached data
 * and any other value merges into it.
 */
using idlrpc;
using msg;
using AssemblyCSharp;
/**
 * @创建时间:[2016/10/10]
 * @功能说明:天梯Proxy类
 *
 **/
public class SkyStairProxy : PureMVC.Patterns.Proxy
{
    /// <summary>
    /// The type name is used as this proxy's registry name and passed to the base constructor.
    /// </summary>
    public static string NAME = typeof(SkyStairProxy).ToString();

    private RPCC2UAllPvp RPCC2UAllPvp = null;
    private RPCU2CAllPvp RPCU2CAllPvp = null;

    /** 构造器 */
    public SkyStairProxy() : base(NAME)
    {
        // The RPC objects are found by their registered names and cast with as. One object carries
        // request/response calls, the other server pushes.
        RPCC2UAllPvp = rpc.ObjectMgr.getRegisterBy("C2UAllPvp") as RPCC2UAllPvp;
        RPCU2CAllPvp = rpc.ObjectMgr.getRegisterBy("U2CAllPvp") as RPCU2CAllPvp;

        // Replies are only routed to SkyStairMgr once these delegates are assigned, which happens
        // when this proxy is constructed.
        RPCC2UAllPvp.getCrossPvpInfo_response = rSkyStairBaseInfo;
        RPCC2UAllPvp.getLadderTask_response = rGetMissionInfo;
        RPCC2UAllPvp.buyChance_response = rBuyTimes;
        RPCC2UAllPvp.startCrossPvpMatch_response = rSkyStairStartMatch;
        RPCC2UAllPvp.getHonorAwardInfo_response = rGetHonorRewardInfo;
        RPCC2UAllPvp.getHonorAward_response = rGetHonorReward;
        RPCC2UAllPvp.getSeasonTopInfo_response = rGetHundredInfo;
        RPCC2UAllPvp.getTaskAward_response = rGetMissionReward;

        // Server-initiated pushes; these handlers also receive an rpc.Context.
        RPCU2CAllPvp.updateLadderTask = rUpdateMissionInfo;
        RPCU2CAllPvp.updateCrossPvpInfo = rUpdateStairBaseInfo;
        RPCU2CAllPvp.updateHonorAwardInfo = rUpdateHonorRewardInfo;
    }

    /** 发送天梯面板基础数据 */
    public void sSkyStairBaseInfo()
    {
        RPCC2UAllPvp.getCrossPvpInfo_async(10);
    }
    /** 接收天梯面板基础数据 */
    private void rSkyStairBaseInfo(CrossPvpInfo msg)
    {
        SkyStairMgr.getInstance().makeBasePanelInfo(msg);
        // Base info, honour info and season-top replies all raise this same notification, so
        // listeners refresh on any of them.
        AppFacade.getInstance().SendNotification("rGetSkyStairInfo");
    }
    /** 接收更新天梯面板基础数据 */
    private void rUpdateStairBaseInfo(rpc.Context cont, CrossPvpInfo msg)
    {
        SkyStairMgr.getInstance().makeBasePanelInfo(msg);
        AppFacade.getInstance().SendNotification("rGetSkyStairInfo");
        // 活动主界面图标
        UnityEngine.GameObject iconOb = TopRightManager.GetInstance().GetIcon("kuafutianti");
        // The activity icon is shown only when needIcon is 1 and hidden for any other value. If
        // the icon is not found, this step is skipped.
        if (iconOb != null)
        {
            iconOb.gameObject.SetActive(msg.needIcon == 1);
        }
    }

    /** 发送请求荣誉奖励列表 */
    public void sGetHonorRewardInfo()
    {
        RPCC2UAllPvp.getHonorAwardInfo_async(10);
    }
    /** 接收荣誉奖励列表 */
    private void rGetHonorRewardInfo(HonorAwardInfo msg)
    {
        SkyStairMgr.getInstance().makeHonorRewardList(msg);
        AppFacade.getInstance().SendNotification("rGetSkyStairInfo");
    }
    /** 接收更新荣誉奖励列表 */
    private void rUpdateHonorRewardInfo(rpc.Context cont, HonorAwardInfo msg)
    {
        // opt 0 replaces the cached honour data; any other value merges claimed ids into it.
        if (msg.opt == 0)
        {
            SkyStairMgr.getInstance().makeHonorRewardList(msg);
        }
        else
        {
            SkyStairMgr.getInstance().updateHonorRewardList(msg);
        }
        AppFacade.getInstance().SendNotification("rGetSkyStairInfo");
    }
    /** 发送领取荣誉奖励 */
    public void sGetHonorReward(int id)
    {
        // The reward id travels wrapped in an Int message.
        RPCC2UAllPvp.getHonorAward_async(new Int() { val = id}, 10);
    }
    /** 接收领取荣誉奖励 */
    private void rGetHonorReward(RetCode msg)
    {
        if (msg.code == 0) { FloatTextControl.addCenterMulti(LanUtil.getValue(108190)); }
    }

    /** 开始匹配 type=0开始匹配，type=1取消匹配 */
    public void sSkyStairStartMatch(int type)
    {
        // type 0 starts matching and 1 cancels, wrapped in an Int message.
        RPCC2UAllPvp.startCrossPvpMatch_async(new Int() { val = type }, 10);
    }
    /** 匹配结果 */
    private void rSkyStairStartMatch(RetCode msg)
    {
        // A successful reply needs no action here. Any non-zero code raises a notification so the
        // UI can leave its matching state.
        if (msg.code == 0)
        {
            
        }
        else
        {
            AppFacade.getInstance().SendNotification("rSkyStairAgainsStoptMatch");
        }
    }

    /** 发送购买挑战次数 */
    public void sBuyTimes()
    {
        RPCC2UAllPvp.buyChance_async(10);
    }
    /** 购买挑战次数成功 */
    private void rBuyTimes(RetCode msg)
    {
        if (msg.code == 0) { FloatTextControl.addCenterMulti(LanUtil.getValue(288035)); }
    }

    /** 发送请求活动任务 */
    public void sGetMissionInfo()
    {
        RPCC2UAllPvp.getLadderTask_async(10);
    }
    /** 接收活动任务 */
    private void rGetMissionInfo(LadderTaskInfo msg)
    {
        SkyStairMgr.getInstance().makeMissionInfo(msg);
        AppFacade.getInstance().SendNotification("rSkyStairMissionInfo");
    }
    /** 接收更新任务 */
    private void rUpdateMissionInfo(rpc.Context cont, LadderTaskInfo msg)
    {
        // Same opt rule as the honour push: 0 replaces the task list, otherwise matching tasks are
        // replaced in place.
        if (msg.opt == 0)
        {
            SkyStairMgr.getInstance().makeMissionInfo(msg);
        }
        else
        {
            SkyStairMgr.getInstance().updateMissionInfo(msg);
        }
        AppFacade.getInstance().SendNotification("rSkyStairMissionInfo");
    }
    /** 发送领取任务奖励 */
    public void sGetMissionReward(int id)
    {
        RPCC2UAllPvp.getTaskAward_async(new Int() { val =    id }, 10);
    }
    /** 接收领取任务奖励 */
    public void rGetMissionReward(RetCode msg)
    {
        if (msg.code == 0) { FloatTextControl.addCenterMulti(LanUtil.getValue(108190)); }
    }

    /** 发送获取赛季前100 */
    public void sGetHundredInfo(int s)
    {
        // The requested season is sent in a SeasonTopReq.
        RPCC2UAllPvp.getSeasonTopInfo_async(new SeasonTopReq() { season = s }, 10);
    }
    /** 接收赛季前100数据 */
    public void rGetHundredInfo(SeasonTopPanel msg)
    {
        SkyStairMgr.getInstance().makeSeasonTopInfo(msg);
        // 数据够了刷新排行榜界面
        AppFacade.getInstance().SendNotification("rGetSkyStairInfo");
    }
}
