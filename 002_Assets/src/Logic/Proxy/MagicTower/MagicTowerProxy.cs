/*
 * Serves the magic tower screen. Difficulty info and team selection are handled locally through
 * MagicInfoControl and answered with facade notifications, while sSavePeople sends a Proto10400937
 * message with the mover id over the default connection. No server responses are handled here.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Proto;
using AssemblyCSharp;

public class MagicTowerProxy : Proxy
{
    public static string NAME = "MagicTowerProxy";

    private IConnection con;
    public MagicTowerProxy()
        : base(NAME)
    {
        con = ConnectionManager.getConnection("default");

    }

    //为对应的难度数组赋值 返给界面显示
    public void sGetWindowInfo(int select)
    {
        TowerVO vo = MagicInfoControl.Instance.GetInfo(select);
        AppFacade.getInstance().SendNotification("rGetWindowInfo", vo);
    }

    public void sGetFubenTeam()
    {
       // The fuBenTeam menu opens only when FubenTeam passes its level check; otherwise FubenTeam
       // has already shown an alert.
       if( MagicInfoControl.Instance.FubenTeam())
       {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenTeam", 0, 0));
       }
    }


    public void sSavePeople(Int64 id)
    {
        Proto10400937 cmd = new Proto10400937 { mover_id = id };
        con.sendMsg<Proto10400937>(cmd);
    }
}
