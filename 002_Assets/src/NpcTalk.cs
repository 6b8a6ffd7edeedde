/*
 * Keeps a global id of the NPC being talked to, plus a PureMVC mediator that links an NpcTalkPopup
 * to notifications; when a task-commit notification arrives, the mediator destroys the popup.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class NpcTalkConfig
{
    /// <summary>
    /// 全局保存记录玩家和那个npc对话用
    /// </summary>
    public static int selectNpcId = 0;
}

public class NpcTalkMediator : Mediator
{
    /// <summary>
    /// Declared with new, so it hides the NAME constant inherited from Mediator.
    /// </summary>
    public new const string NAME = "NpcTalkMediator";

    public NpcTalkMediator(string mediatorName = null, Component viewComponent = null) : base(mediatorName, viewComponent)
    {
        
    }

	public NpcTalkPopup view
	{
		get
		{
			// The as cast gives null when the view component is not an NpcTalkPopup.
			return ViewComponent as NpcTalkPopup;
		}
	}
	
	public override IList<string> ListNotificationInterests()
	{
        // Only these two notification names reach HandleNotification.
        return new List<string>()
        {
			"rNpcTaskList",
            "rCommitTask"
        };
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name)
        {
			case "rNpcTaskList":
				break;
            case "rCommitTask":
                {
                    view.destroy();
                    break;
                }
		}
	}
}
