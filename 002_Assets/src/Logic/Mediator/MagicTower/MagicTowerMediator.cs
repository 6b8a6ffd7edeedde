/*
 * Hands the difficulty data for the magic tower screen to its view. MagicTowerProxy.sGetWindowInfo
 * builds a TowerVO and broadcasts it as rGetWindowInfo, and this mediator passes it to
 * MagicTowerWindow.SetData. It registers interest in no other notification.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
using System.Collections.Generic;


public class MagicTowerMediator : Mediator
{
    public const string NAME = "MagicTowerMediator";
    public MagicTowerMediator(object viewComponent)
        : base(NAME, viewComponent)
    {
    }
    public MagicTowerWindow getView() {
        return ViewComponent as MagicTowerWindow;
    }
    public override System.Collections.Generic.IList<string> ListNotificationInterests()
    {
        return new System.Collections.Generic.List<string>()
        {  
            "rGetWindowInfo"
        };
    }
    public override void HandleNotification(INotification notification)
    {

        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rGetWindowInfo":                         //显示本层难度和奖励信息
                // If the body is not a TowerVO, the as cast passes null to SetData.
                getView().SetData(body as TowerVO);
                break;

        }
    }
}
