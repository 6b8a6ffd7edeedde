/*
 * Routes change-life notifications to ChangeLifeProxy, turning each recognised name into one proxy
 * call; names not listed fall through the switch with no effect. The proxy is looked up from the
 * facade on first use and kept in a field for later executions.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class ChangeLifeCommand : SimpleCommand
{
    ChangeLifeProxy proxy;

    public override void Execute(INotification notification)
    {
        base.Execute(notification);

        string NotificationName = notification.Name;
        object NotificationBody = notification.Body;

        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(ChangeLifeProxy.NAME) as ChangeLifeProxy;
        }

        switch (NotificationName)
        {
            case "sEnterChangeLife":
                proxy.SgetChangeOcc();
                break;
            case "sDoChangeLife":
                // The body is turned into text and parsed, so it must be an int or a numeric
                // string; anything else throws before any request is sent.
                proxy.SfinishChangeOcc(int.Parse(NotificationBody.ToString()));
                break;
            case "slightingGird":
                proxy.SlightingGird(int.Parse(NotificationBody.ToString()));
                break;
            case "sChangeLifeSkillAttrGetInfo":
                    proxy.GetChangeOccAttrInfo();
                break;
            case "sChangeLifeSkillAttrClear":
                proxy.ClearSkillPoint();
                break;
            case "sChangeLifeSkillAttrLevel":
                List<ChangeoccSkillAttrLevelVO> levelList = (List<ChangeoccSkillAttrLevelVO>)NotificationBody;
                proxy.SkillAttrPointLevelUp(levelList);
                break;
                
        }
    }
}
