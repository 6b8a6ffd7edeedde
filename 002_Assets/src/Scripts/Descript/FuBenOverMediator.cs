/*
 * Routes three PureMVC notifications to the FuBenOverPopup view component by name. The result
 * payload goes to setData, the card payload goes to setCardData, and the list payload goes to
 * onLeftTime.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using UnityEngine;
using PureMVC.Patterns ;

public class FuBenOverMediator : Mediator
{
    public new const string NAME = "FuBenOverMediator";

    public FuBenOverMediator(string mediatorName = null, Component viewComponent = null)
        : base(mediatorName, viewComponent)
    {
    }

    /// <summary>
    /// Yields null when the registered view component is not a FuBenOverPopup.
    /// </summary>
    public FuBenOverPopup view
    {
        get
        {
            return this.ViewComponent as FuBenOverPopup;
        }
    }


    public override IList<string> ListNotificationInterests()
    {
        return new List<String>()
        {
            "rFubenResult","rTurnCard","rFubenList"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string key = notification.Name;
        object body = notification.Body;

        // Each body is cast with as, so a payload of an unexpected type reaches the view method as
        // null.
        switch (key)
        {
            case "rFubenResult":

                view.setData(body as Proto.Proto80400906);

                break;
            case "rTurnCard":

                view.setCardData(body as Proto.Proto50400910);

                break;
            case "rFubenList":

                view.onLeftTime(body as Proto.Proto50400918);

                break;
        }
    }
}
