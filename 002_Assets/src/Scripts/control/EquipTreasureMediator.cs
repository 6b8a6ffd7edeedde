/*
 * Forwards equipment-lottery results from the facade to the EquipTreasureWindow it wraps, mostly
 * handing the notification body straight to a setter on the window. Some notifications only
 * trigger a refresh that ignores the body, such as updateMoney, rScoreExchange and BuyOneLottery.
 * The mediator does no casting or checking of its own, so the window setters are responsible for
 * interpreting each body.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;

public class EquipTreasureMediator : Mediator
{
	public new const string NAME = "EquipTreasureMediator";

	public EquipTreasureMediator(object viewComponent) : base(NAME, viewComponent)
	{
	}

	/// <summary>
	/// Returns null if the view component is not an EquipTreasureWindow, and then every handler
	/// below would throw.
	/// </summary>
	public EquipTreasureWindow EquipTreasureView
	{
		get{ return ViewComponent as EquipTreasureWindow;}
	}
	
	public override IList<string> ListNotificationInterests()
	{
		IList<string> lst = new List<string>();
		
		lst.Add("rGetEquipAward");
		lst.Add("rGetCreditsShop");
		lst.Add("rScoreExchange");
		lst.Add("rGetEquipCJAffiche");
		lst.Add("rGetEquipLotteryList");
		lst.Add("rGetEquipMaxInfo");
		lst.Add("rGetEquipAwardBag");
		// Only notifications named here reach HandleNotification.
		lst.Add("updateMoney");
		lst.Add("rEquipCJPerson");
		lst.Add("RefreshPackItem");
		lst.Add("BuyOneLottery");
		lst.Add("BuyTenLottery");
  		return lst;
	}
	
	public override void HandleNotification(INotification notification)
	{
		string noticeName = notification.Name;
		object obj = notification.Body;
		
		switch(noticeName)
		{
		case "rGetEquipAward":
			EquipTreasureView.SetUIData(obj);
			break;
		case "rGetCreditsShop":
			EquipTreasureView.SetCreditsShopData(obj);
			break;
		case "rScoreExchange":
			EquipTreasureView.ScoreExchange();
			break;
		case "rGetEquipCJAffiche":
			EquipTreasureView.SetAffiche(obj);
			break;
		case "rGetEquipLotteryList":
			EquipTreasureView.SetLotteryData(obj);
			break;
		case "updateMoney":
			EquipTreasureView.UpdateMoney();
			break;
		case "rGetEquipAwardBag":
			EquipTreasureView.SetEquipAwardBagData();
			break;
		// The personal draw record and the server-wide announcement share one display method.
		case "rEquipCJPerson":
			EquipTreasureView.SetAffiche(obj);
			break;
		// A bag refresh only redraws the money label on this window.
		case "RefreshPackItem":
			EquipTreasureView.UpdateMoneyText();
			break;
		case "BuyOneLottery":
			EquipTreasureView.BuyOneLottery();
			break;
		case "BuyTenLottery":
			EquipTreasureView.BuyTenLottery();
			break;
		}
	}
}
