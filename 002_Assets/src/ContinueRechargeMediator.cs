/*
 * Passes PureMVC notifications to a ContinueRechargeWindow view, handling world level updates and
 * recharge state replies by calling the matching window method.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using System.Collections;

public class ContinueRechargeMediator : Mediator
{
    public new const string NAME = "ContinueRechargeMediator";

    public ContinueRechargeMediator(object view)
        : base(ContinueRechargeMediator.NAME, view)
    {
    }


    //get view component.   获取视图
    public new ContinueRechargeWindow getView()
    {
        return ViewComponent as ContinueRechargeWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        // Each name must match a case label in HandleNotification exactly, including the differing
        // first-letter case of rGetContinueRecharge and RGetContinueRechargeReward.
        return new List<string>() { "updateWorldLevel", "rGetContinueRecharge", "RGetContinueRechargeReward" };
    }
    public override void HandleNotification(INotification notification)
    {
        string nottification_name = notification.Name;
        object body = notification.Body;
   
        switch (nottification_name)
        {
            case "updateWorldLevel"://世界等级
                // The body is passed through untouched, and the window reads it.
                getView().SetWorldLevel(body);
                break;
            case "rGetContinueRecharge"://返回服务器领奖状态
                // The body is not passed on here.
                getView().SetContinueRechargeData();
                break;
            case "RGetContinueRechargeReward"://返回服务器领奖奖励道具
               
                break;
           
        }
    }
}
