/*
 * Forwards two WealthyFromSky reply notifications from the proxy to the window. "r_GetWealthyInfo"
 * is sent after the info reply has been stored in WealthyData and calls rSetData.
 * "r_NewWealthyInfo" calls rNewData. Neither passes the notification body to the window.
 */
using PureMVC.Patterns;
using System.Collections.Generic;
using AssemblyCSharp;

public class WealthyFromSkyMediator : Mediator
{
    public const string NAME = "WealthyFromSkyMediator";
    public WealthyFromSkyMediator(object viewComponent)
        : base(NAME, viewComponent)
    { }

    public WealthyFromSkyWindow getView()
    {
        return (ViewComponent as WealthyFromSkyWindow);
    }


    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        {
            "r_GetWealthyInfo",//获取天降财神列表
            "r_NewWealthyInfo"
        };
    }

    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;

        switch (name)
        {
            case "r_GetWealthyInfo"://初始化  
                getView().rSetData();
                break;

            case "r_NewWealthyInfo" :   //数据更新
                   getView().rNewData();
                   break;
        }
    }
}
