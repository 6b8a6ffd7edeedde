/*
 * Forwards r_GetWelkinRankInfo to TowardsWelkinRankWin.SetData; the proxy posts it once
 * TowardsWelkinVO.rankingData and myRank are filled. The window registers this mediator in OnStart
 * and removes it in destroy, so only an open window receives the reply.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class TowardsWelkinRankMediator : Mediator
{
    public new const string NAME = "TowardsWelkinRankMediator";

    public TowardsWelkinRankMediator(object viewCompontent) : base(NAME, viewCompontent) { }

    public TowardsWelkinRankWin getView()
    {
        return ViewComponent as TowardsWelkinRankWin;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string> { "r_GetWelkinRankInfo"
            };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "r_GetWelkinRankInfo":
                getView().SetData();
                break;
        }
    }
}
