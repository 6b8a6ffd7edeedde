/*
 * Connects PureMVC notifications to ExtractEquipWindow. It declares interest in five notification
 * names and forwards three of them to view methods, passing the notification body unchanged. The
 * other two are accepted but do nothing.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using System.Collections;
using System;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

public class ExtractEquipMediator : Mediator
{

    public const string NAME = "ExtractEquipMediator";

    public ExtractEquipMediator(System.Object viewComponent)
        : base(NAME, viewComponent)
    {

    }

    /// <summary>
    /// The as-cast yields null if the view component is not an ExtractEquipWindow.
    /// </summary>
    public ExtractEquipWindow GetView()
    {
        return ViewComponent as ExtractEquipWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>(){
            "rOpenHole ",
            "rTackOutBall",
            "rinlayJCBall",
            "rUpdateBodyEquip",
            "rUpdatePackEquip",
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object obj = notification.Body;
        switch (name)
        {
            case "rOpenHole ":
                
                break;
            case "rTackOutBall":
                // A take-out result carries no body the window needs; it acts on its currently
                // selected cell instead.
                GetView().TackOutBack();
                break;
            case "rinlayJCBall":
                break;
            case "rUpdateBodyEquip":
                // The body is compared as a string against the selected equipment's part for worn
                // items, or against its uuid in the pack variant below.
                GetView().OpenHoleBack(obj);
                break;
            case "rUpdatePackEquip":
                GetView().OpenHoleBack_Pack(obj);
                break;
        }
    }
}
