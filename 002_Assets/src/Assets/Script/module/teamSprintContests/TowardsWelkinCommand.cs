/*
 * Routes request notifications to TowardsWelkinProxy by notification name. The proxy is fetched
 * once in the constructor, so it must already be registered when the command is built.
 * s_EnterTowardsWelkin and s_AskWatch are accepted but do nothing, and s_Vote unboxes its body as
 * an int.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class TowardsWelkinCommand : SimpleCommand
{
    TowardsWelkinProxy proxy;
    public TowardsWelkinCommand()
    {
        proxy = Facade.RetrieveProxy(TowardsWelkinProxy.NAME) as TowardsWelkinProxy;
    }

    override public void Execute(INotification notification)
    {
        object body = notification.Body;
        string name = notification.Name;
        switch (name)
        {
            case "s_EnterTowardsWelkin":
                break;
            case "s_GetVotePanelInfo":
                proxy.sGetVotePanelInfo();
                break;
            case "s_Vote":
                proxy.sVote((int)body);
                break;
            case "s_GetWelkinRankInfo":
                proxy.sGetWelkinRankInfo();
                break;
            case "s_AskWatch":
                break;
        }
    }
}
