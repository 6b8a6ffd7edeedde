/*
 * Links the artifact notifications to the ArtifactWindow that creates and registers this mediator.
 * ListNotificationInterests decides which notifications reach HandleNotification, and each of
 * those is forwarded to one window method. Notifications not named in the list never arrive here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;

public class ArtifactMediator : Mediator
{
    public new const string NAME = "ArtifactMediator";
    public ArtifactMediator(System.Object viewComponent)
        : base(NAME, viewComponent)
    {
    }

    public ArtifactWindow getView()
    {
        return ViewComponent as ArtifactWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            "updateArtifactHp",
            "updateArtifactAttack",
            "updateArtifactCrit",
            "RefreshPackItem",
			"uOpenOrUpdateGrownDouble",
            "rArtifactAddExp"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string t = notification.Name;
        System.Object o = notification.Body;
        switch(t)
        {
            case "updateArtifactHp":
                getView().UpdateHp();
                break;
            case "updateArtifactAttack":
                getView().UpdateAttack();
                break;
            case "updateArtifactCrit":
                getView().UpdateCrit();
                break;
			case "uOpenOrUpdateGrownDouble":
				// The body is the bonus type; the window compares its string form.
				getView().UpdateDouleBonusState(o);
				break;

            case "RefreshPackItem":
                getView().UpdateItem();
                break;
            case "rArtifactAddExp":
                // The body is the non-zero code sent by ArtifactProxy. buyItem acts on only one
                // code.
                getView().buyItem(o.ToString());
                break;
                
            default:
                break;
        }
        
    }
}
