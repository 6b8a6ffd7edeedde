/*
 * A PureMVC mediator that routes the holiday window's notifications to BaseHoliDayWindow methods.
 * Every name in ListNotificationInterests has a case in the switch, and every case is listed.
 * Cases pass the body on where the view method takes one. rUpdateHoliDayShaksOpen, rOpenLuckyBox
 * and rOpenPayReturn all go to OpenNowActivityPanel with their body. Close and update messages go
 * to activity-specific methods. Two listed names, rclickJCBox and rStartComsumGiftBonus, reach the
 * switch and do nothing.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class HoliDayMediator : Mediator
{
	public new const string NAME = "HoliDayMediator";
	
	public HoliDayMediator(object viewComponent) : base(NAME, viewComponent)
	{
		
	}
	
	public BaseHoliDayWindow getView()
	{
		return this.ViewComponent as BaseHoliDayWindow;
	}
	
	
	/// <summary>
	/// The facade delivers only names returned here, so removing one means its case below never
	/// runs.
	/// </summary>
	public override IList<string> ListNotificationInterests()
	{
		return new List<string> { 
			"rHoliDayShakings_GetBonus",
			"rHoliDayShakings_GetBonusBox",
			
			"rUpdateHoliDayShaksOpen",
			"rUpdateHoliDayShaksClose",
			"rUpdateHoliDayShaksPlayerData",

			"rgetInfoJC",
			"rclickJCBox",
			"rwishUpdate",
			"rWishHolidayOpen",
			"rWishHolidayClose",
		    "playmoveeffect",
		    "rClearShade",
		    "rOpenShade",
		    "updateMoney",
        
   		    "rGetLuckBoxInfo",
 		    "rGetPayBonus",
		    "rGetComsumeBonus",
		    "rGetOpenLuckBox",
		    "rOpenLuckyBox",
		    "rCloseLuckyBox",
		    "UpDataOpenBoxMaxInfo",

		    "rOpenPayReturn",
		    "rClosePayReturn",
		    "rUpdatePayReturnInfo",

            "RefreshPackItem",
            "rStartComsumGiftBonus",
            "rCloseComsumGiftBonus",
            "rUpdateComsumGiftBonus",
            "rGetComsumGiftBonus"
		};
	}
	
	public override void HandleNotification(INotification notification)
	{
		string type = notification.Name;
		object data = notification.Body;
		switch (type)
		{
		case "rHoliDayShakings_GetBonus":
			getView().GiveBonusBack(data);
			break;
			
		case "rHoliDayShakings_GetBonusBox":
			getView().GiveBonusBoxBack();
			break;
			
		case "rUpdateHoliDayShaksOpen":
			getView().OpenNowActivityPanel(data);
			break;
			
		case "rUpdateHoliDayShaksClose":
			getView().CloseShakingPanel();
			break;
			
		case "rUpdateHoliDayShaksPlayerData":
			getView().UpdatePlayerShakingData();
			break;

		case "updateMoney":
			getView().UpdateMoney();
			break;

		case "rgetInfoJC":
			getView().UpdataWishAllList();
			break;
		case "rclickJCBox":
			
			break;
		// The wish effect is played before the wish base info is refreshed.
		case "rwishUpdate":
			getView().PlayWishALLEffect();
			getView().updateWishBaseInfo();
			break;
		case "rWishHolidayOpen":
			getView().WishOpen();
			break;
		case "playmoveeffect":
			getView().PlayWisheff();
			break;
		case "rWishHolidayClose":
			getView().WishClose();
			break;

		case "rClearShade"://清除主窗口特效
			getView().clearShade();
			break;
		case "rOpenShade":
			getView().openShade();
			break;
		// The body is passed on so the view can recompute its red points.
		case "RefreshPackItem":
			getView().UpdateAllRedPoint(data);
			break;
		case "rGetLuckBoxInfo":
			getView().BackLuckBoxInfo();
			break;
		case "rGetPayBonus":
			getView().UpdateRechangeState();
			break;
		case "rGetComsumeBonus":
			getView().UpdateComsumState();
			break;
		case "rGetOpenLuckBox":
			getView().GetBigBoxBack(data);
			break;

		case "UpDataOpenBoxMaxInfo":
			getView().UpDataOpenBoxMaxInfo();
			break;

		case "rOpenLuckyBox":
			getView().OpenNowActivityPanel(data);
			break;

		case "rCloseLuckyBox":
			getView().CLoseLuckyBox();
			break;

		case "rOpenPayReturn":
			getView().OpenNowActivityPanel(data);
			break;

		case "rClosePayReturn":
			getView().CLosePayReturn();
			break;

		case "rUpdatePayReturnInfo":
			getView().UpdatePayBack(data);
			break;

		// This name is received but has no action.
		case "rStartComsumGiftBonus":
			break;
		case "rCloseComsumGiftBonus":
			getView().CloseComsumGiftBonus();
			break;
		case "rUpdateComsumGiftBonus":
			getView().UpdateComsumGiftState();
			break;
		// The body is forwarded unchanged to the view's GetComsumBonusBack.
		case "rGetComsumGiftBonus":
			getView().GetComsumBonusBack(data);
			break;
		}
	}
}
