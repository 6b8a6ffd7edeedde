/*
 * Refreshes AIFuBenRankWindow when the proxy's replies arrive: the ranking reply rebuilds the list
 * and the reward reply rebuilds the reward text. The window reads its data itself, so no
 * notification body is used here.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

using AssemblyCSharp;

/// <summary>
/// 极限副本排行榜: shows the ranks and the reward button as the proxy answers
/// </summary>
public class AIFuBenRankMediator : Mediator
{
	public new const string NAME = "AIFuBenRankMediator";

	public AIFuBenRankMediator( object viewComponent ) : base(NAME, viewComponent)
	{
	}

	public AIFuBenRankWindow view
	{
		get { return ViewComponent as AIFuBenRankWindow; }
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string>(){"R_AIFUBEN_RANKDATA",
			"R_AIFUBEN_REWARD"
		};
	}

	public override void HandleNotification( INotification notification )
	{
		switch (notification.Name) {
		case "R_AIFUBEN_RANKDATA":
			view.setListData();
			break;
		case "R_AIFUBEN_REWARD":
			view.setRewardTxt();
			break;
		default:
			break;
		}
	}
}
