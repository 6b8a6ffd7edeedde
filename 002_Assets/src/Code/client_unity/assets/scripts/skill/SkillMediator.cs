/*
 * PureMVC mediator that routes four skill notifications to a SkillWindow view. A received skill
 * list refreshes its data, scheme updates reach only SkillActiveWindow views, and the selection
 * and description notifications pass their bodies, cast to SkillSelectedVO or int. The caller
 * supplies the name, so each window type registers and removes its own instance.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Interfaces;
using System.Collections.Generic;
using PureMVC.Patterns;

public class SkillMediator : Mediator
{
    public SkillMediator(object viewComponent,string NAME)
        : base(NAME, viewComponent)
	{
	}

    public SkillWindow getView()
    {
        return ViewComponent as SkillWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string> { "rSkillList" ,"updateSkillScheme","sSelectSkill","updateSkillDesc" };
	}
	
	public override void HandleNotification(INotification notification)
	{
        string name = notification.Name;
        object body = notification.Body;
        
        switch(name)
        {
            case "rSkillList":
                getView().SetSkillData();
                break;
            case "updateSkillScheme":
                // Other window types make this cast yield null and skip the update.
                SkillActiveWindow activeWindow = getView() as SkillActiveWindow;
                if (activeWindow != null)
                    activeWindow.UpdateSkillScheme();
                break;
            case "sSelectSkill":
                getView().SetSelectedSkill((SkillSelectedVO)body);
                break;
            case "updateSkillDesc":
                getView().UpdateDesc((int)body);
                break;
        }
	}
}
