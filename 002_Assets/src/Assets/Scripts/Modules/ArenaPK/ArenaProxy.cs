/*
 * Wraps the arena RPC client. The constructor looks up the registered C2UArena object and binds
 * four response callbacks to it. The public methods send async requests with 10 as the last
 * argument. Panel and rank replies are stored on ArenaManager and announced with rGetArenaPanel or
 * rGetArenaRank.
 */
using PureMVC.Patterns;

public class ArenaProxy : Proxy
{
    public static string NAME = "ArenaProxy";
    private idlrpc.RPCC2UArena RPCC2UArena;
    
    public ArenaProxy()
        : base(NAME)
    {
        RPCC2UArena = rpc.ObjectMgr.getRegisterBy("C2UArena") as idlrpc.RPCC2UArena;
        RPCC2UArena.getArenaRank_response = respArenaRank;
        RPCC2UArena.getArenaPanel_response = respArenaPanel;
        RPCC2UArena.getArenaReward_response = respArenaReward;
        RPCC2UArena.matchArena_response = respArenaMatch;
    }

    /// <summary>
    /// 请求竞技场面板
    /// </summary>
    public void getArenaPanel()
    {
        RPCC2UArena.getArenaPanel_async(10);
    }

    private void respArenaPanel(msg.ArenaPanel msg)
    {
        // A nonzero code shows its error text and leaves arenaInfo unchanged.
        if (msg.code == 0)
        { 
            ArenaManager.GetInstance().arenaInfo = msg;
            AppFacade.getInstance().SendNotification("rGetArenaPanel");
        }
        else
        {
            OperateAlert.getInstance().show(ErrorUtil.getValue(msg.code));
        }
    }

    /// <summary>
    /// 请求排行前100
    /// </summary>
    public void getArenaRank()
    {
        RPCC2UArena.getArenaRank_async(10);
    }

    private void respArenaRank(msg.ArenaRankList msg)
    {
        // Stored without any code check, then rGetArenaRank is sent.
        ArenaManager.GetInstance().rankData = msg.arenaList;
        AppFacade.getInstance().SendNotification("rGetArenaRank");
    }
    /// <summary>
    /// 请求领取奖励
    /// </summary>
    /// <param name="type">0-连胜 1-日排名</param>
    public void getReward(int type)
    {
        RPCC2UArena.getArenaReward_async(new msg.Int() { val = type }, 10);
    }

    private void respArenaReward(msg.ArenaAward msg)
    {
        // Only a zero code shows the reward text.
        if(msg.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(310123));
        }
    }

    /// <summary>
    /// 请求匹配
    /// </summary>
    public void toMatch()
    {
        RPCC2UArena.matchArena_async(10);
    }

    private void respArenaMatch(msg.RetCode msg)
    {
        if (msg.code == 0)
        { 
            
        }
    }
}
