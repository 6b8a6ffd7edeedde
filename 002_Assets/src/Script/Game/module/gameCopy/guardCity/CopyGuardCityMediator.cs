/*
 * Forwards six facade notifications to a CopyGuardCityPanel. The two visibility notifications
 * parse their body as a bool for showEverything or rIconsShow. The copy-info, damage-rank,
 * guard-object and tips notifications pass their raw body on to the matching panel method. getView
 * uses an as-cast, so a view of another type yields null.
 */
using System.Collections;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;
/// <summary>
/// 守护协会副本信息mediator
/// </summary>
public class CopyGuardCityMediator : Mediator {
	public new const string NAME = "CopyGuardCityMediator";
	
	public CopyGuardCityMediator(object viewComponent)
		: base(NAME, viewComponent){}
	
	public CopyGuardCityPanel getView()
	{
		return (ViewComponent as CopyGuardCityPanel);
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>(){"rCopyFactionGuardCopyInfo", "TaskAndTeamVisible", "EnterToprightState",
									"uUpdateFactionGuardDamage", 
									"uUpdateFactionGuardObj", 
									"uUpdateFactionGuardTips"};
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name){
		case "rCopyFactionGuardCopyInfo":
			getView().rUpdate_PetCopyPanel(body); break;
		case "TaskAndTeamVisible":
			getView().showEverything(bool.Parse(body.ToString())); break;
		case "EnterToprightState":
			getView().rIconsShow(bool.Parse(body.ToString())); break;
		case "uUpdateFactionGuardDamage":
			getView().updataRank(body); break;
		case "uUpdateFactionGuardObj":
			getView().updataGuardObj(body); break;
		case "uUpdateFactionGuardTips":
			getView().showTimerHint(body); break;
		default:
			break;
		}
	}
}
