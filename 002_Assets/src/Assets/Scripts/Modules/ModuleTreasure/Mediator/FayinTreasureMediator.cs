/*
 * Connects the Fayin treasure window to PureMVC notifications: it wraps the window passed at
 * construction and forwards each subscribed notification to the matching window method, passing
 * the body on only for lottery info and draw results.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class FayinTreasureMediator : Mediator {

	public const string NAME = "FayinTreasureMediator";

	public FayinTreasureMediator(object viewComponent) : base(NAME, viewComponent) {

	}
    public FayinTreasureWindow FayinTreasureview
    {
        get { return ViewComponent as FayinTreasureWindow; }
    }


	/// <summary>
	/// Only names listed here reach HandleNotification, so a name added to the switch below must
	/// also be added here.
	/// </summary>
	public override IList<string> ListNotificationInterests() {

		IList<string> retVal = new List<string>();
        retVal.Add("UpdateFayinLottery");
        retVal.Add("rGetFayinAward");
        retVal.Add("updateMoney");
        retVal.Add("FayinBuyOneLottery");
        retVal.Add("FayinBuyTenLottery");
		return retVal;
	}

	/// <summary>
	/// The bodies go to SetAwareData and SetUIData untyped; those methods cast them to the msg
	/// types themselves.
	/// </summary>
	public override void HandleNotification(INotification notification) {

		string notiName = notification.Name;
		object body = notification.Body;

		switch (notiName) {
		    case "UpdateFayinLottery":
                 FayinTreasureview.SetAwareData(body);
			     break;
            case "rGetFayinAward":
                 FayinTreasureview.SetUIData(body);
			     break;
            case "updateMoney":
                 FayinTreasureview.UpdateMoney();
                 break;
            case "FayinBuyOneLottery":
                 FayinTreasureview.BuyOneLottery();
                 break;
            case "FayinBuyTenLottery":
                 FayinTreasureview.BuyTenLottery();
                 break;
		}

	}
}
