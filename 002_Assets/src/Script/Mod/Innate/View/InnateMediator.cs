/*
 * Binds the innate skill window to notifications sent by InnateProxy. A raised skill refreshes the
 * point display, a reset clears part points, and a free point change updates that count. The other
 * subscribed names reach HandleNotification but trigger nothing there.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using System.Collections;

public class InnateMediator : Mediator
{
    public new const string NAME = "InnateMediator";


    public InnateMediator(object InnateCommand)
        : base(NAME, InnateCommand)
    { }

    /// <summary>
    /// Returns null if the view component is not a SkillInnateWindow, and the handlers below then
    /// throw.
    /// </summary>
    public SkillInnateWindow getView()
    {
        return this.ViewComponent as SkillInnateWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>
        {
            "r_GetInnateInfo",
            "r_AddSkillPoint",
            "r_ReSetPoint",
            "r_UpdateInnateInfo",
            "r_UpdateInnateSkill",
            "r_UpdateInnateFreePoint"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string _nftName = notification.Name;
        object _nftData = notification.Body;
        switch (_nftName)
        {
            case "r_GetInnateInfo":
                break;
            case "r_AddSkillPoint":
                getView().UpdatePointUI();
                break;
            case "r_ReSetPoint":
                getView().ReSetPartPoint();
                break;
            case "r_UpdateInnateInfo":
                break;
            case "r_UpdateInnateSkill":
                break;
            case "r_UpdateInnateFreePoint":
                getView().ChangeFreePoint();
                break;
        }
    }
}
