/*
 * Routes four notifications to FactionSkillWindow: a skill click goes to returnClickSkill,
 * "rFactionSkill" and "rLearnFactionSkill" go to returnSkills and returnUpgradeSkills, and
 * "initFactionSkillItem" goes to returnInitItem. Bodies are cast directly, so a body of the wrong
 * type throws InvalidCastException.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;

public class FactionSkillMediator : Mediator
{
	public const string NAME = "FactionSkillMediator";

	public new FactionSkillWindow view
	{
		get
		{
			// The "as" cast gives null if the view component is not a FactionSkillWindow.
			return this.ViewComponent as FactionSkillWindow;
		}
	}

	/// <summary>
	/// Registered under this name, which FactionSkillWindow.destroy removes through MediatorName.
	/// </summary>
	public FactionSkillMediator(object viewComponent) : base("FactionSkillMediator", viewComponent)
	{
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string>
		{
			"clickFactionSkill",
			"rFactionSkill",
			"rLearnFactionSkill",
			"initFactionSkillItem"
		};
	}

	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		string text = name;
		if (text != null)
		{
			if (text == "clickFactionSkill")
			{
				this.view.returnClickSkill((FactionSkillItemVO)body);
				return;
			}
			if (text == "rFactionSkill")
			{
				this.view.returnSkills((Hashtable)body);
				return;
			}
			if (text == "rLearnFactionSkill")
			{
				this.view.returnUpgradeSkills((Hashtable)body);
				return;
			}
			if (text == "initFactionSkillItem")
			{
				this.view.returnInitItem((string)body);
				return;
			}
		}
	}
}
