/*
 * A PureMVC mediator linking a MailWindow view to mail notifications. It registers interest in
 * eight names and turns four of them into view refreshes: the list, the detail view, clearing all
 * selections and the buttons' grey state. The other four reach HandleNotification but match no
 * case and cause no action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class MailMediator : Mediator
{
    public new const string NAME = "MailMediator";

    public MailMediator(object viewComponent)
        : base(NAME, viewComponent)
    {
    }

    public MailWindow getView()
    {
        // Returns null if the view component is not a MailWindow.
        return ViewComponent as MailWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        {
			"rMailDetailInfo",
			"rDeleteMail",
			"rSubmitAllAttachment",
			"rSubmitAttachment",
			"haveNewMail",
			"rMailList",
			"rsetmail",
			"r_updatabtn",
        };
    }

    public override void HandleNotification(INotification notification)
    {
        String noteName = notification.Name;
        object body = notification.Body;

        switch (noteName)
        {
			case "rMailList":
				getView().initlistdata();
				break;
			case "rMailDetailInfo":
				getView().initShowdata();
				break;
			case "rsetmail":
				getView().CancelallSelected ();
				break;
			case "r_updatabtn":
				getView().setBtnIsGray();
				break;
		}
	}
}
