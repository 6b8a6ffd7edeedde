/*
 * Connects the level award notifications to LevelAwardWindow. "r_GetLvAwardInfo" passes the reward
 * list to SetData, and "r_GetLvAward" passes the claimed level to rGetAward.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class LevelAwardMediator : Mediator
{
    public new const String NAME = "LevelAwardMediator";

    public LevelAwardMediator(object viewComponent)
        : base(LevelAwardMediator.NAME, viewComponent)
    {
        
    }

    public LevelAwardWindow getView()
    {
        // Returns null if the view component is not a LevelAwardWindow.
        return ViewComponent as LevelAwardWindow;
    }


    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        { 
            "r_GetLvAwardInfo","r_GetLvAward"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string name= notification.Name;
        object body= notification.Body;
        switch (name)
        {
            // The bodies must be a List<Proto.ProtoLvlReward> and a boxed int level, as the proxy
            // sends them; other types make the casts throw.
            case "r_GetLvAwardInfo": getView().SetData((List<Proto.ProtoLvlReward>)body); break;
            case "r_GetLvAward": getView().rGetAward((int)body); break;
        }
    }
}
