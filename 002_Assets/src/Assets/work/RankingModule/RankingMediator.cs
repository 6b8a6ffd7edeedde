/*
 * Forwards each ranking-list notification sent by RankingProxy to the matching setter on the
 * RankingWindow it was built with, passing the server list message through unchanged. Every name
 * in ListNotificationInterests has a case in HandleNotification.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;
using System.Collections;

public class RankingMediator : Mediator
{
	
	public new const string NAME = "RankingMediator";
	
	public RankingMediator (object viewComponent) : base (NAME, viewComponent)
	{
		
	}
	
	/// <summary>
	/// Casts the view component on each access; the result is null if the component is not a
	/// RankingWindow.
	/// </summary>
	public RankingWindow view {
		get {
			return ViewComponent as RankingWindow;
		}
	}
	
	/// <summary>
	/// A name missing from this list is never delivered to HandleNotification even when it has a
	/// case, so the list and the switch must change together.
	/// </summary>
	public override IList<string>  ListNotificationInterests ()
		
	{
		return new List<string>() { 
			"rGetRankAttackList",
			"rGetRankZuoQiList"
			, "rGetRankLevelList"
			, "rGetRankfaqiList"
			, "rGetRankfayinList"
			, "rGetRankGemList"
			, "rGetRankStrongList"

			, "rGetRankShenbingList"
			, "rGetRankWingCEList"
			, "rGetRankTiantiList"
			, "rGetRanktuojiList"
			, "rGetRankDiamondList"
			, "rGetRankGirlList"
		};
	}
	
	public override void HandleNotification (INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name) {
		case "rGetRankAttackList":
			view.setAttackDatas (body);
			break;
		case "rGetRankLevelList":
			view.setLevelDatas (body);
			break;
		case "rGetRankZuoQiList":
			view.SetZuoQiData (body);
			break;
		case "rGetRankfaqiList":
			view.SetfaqiData (body);
			break;
		case "rGetRankfayinList":
			view.SetFaYinData (body);
			break;
		case "rGetRankGemList":
			view.SetGemData (body);
			break;
		case "rGetRanktuojiList":
			view.SetOffLineData (body);
			break;
		case "rGetRankStrongList":
			view.SetStrongData (body);
			break;
		case "rGetRankShenbingList":
			view.SetShenBingData (body);
			break;

		case "rGetRankWingCEList":
			view.SetWingCEData (body);
			break;
		case "rGetRankTiantiList":
			view.SetTiantiData (body);
			break;

		case "rGetRankDiamondList":
			view.SetDiamondData (body);
			break;
		case "rGetRankGirlList":
			view.SetGirlListData (body);
			break;
		}
	}
	
}
