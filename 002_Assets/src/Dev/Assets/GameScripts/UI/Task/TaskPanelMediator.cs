/*
 * Lets PureMVC notifications drive a TaskPanel: it registers for four task notification names and
 * forwards two of them to the panel, either to rebuild the whole track list or to start the
 * limited-task countdown.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;

public class TaskPanelMediator : PureMVC.Patterns.Mediator
{
	public new const string NAME = "TaskPanelMediator";

	public TaskPanelMediator(object viewComponent)
		: base(TaskPanelMediator.NAME, viewComponent)
	{
	}

	public TaskPanel GetView()
	{
		return ViewComponent as TaskPanel;
	}

	public override IList<string> ListNotificationInterests()
	{
        return new List<string>
        { 
			"addTask",
			"removeTask",
			"updateTask",
            "taskupdatetime"
        };
	}

	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object type = notification.Body;

		switch(name)
		{
		// Add and remove need no action here, and no case reads the body.
		case "addTask":
			break;
		case "removeTask":
			break;
		case "updateTask":
            GetView().onLuaUpdateTaskAll();
			break;
        case "taskupdatetime":
                GetView().updateTime();
                break;
		}
	}
}
