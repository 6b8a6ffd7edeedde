/*
 * Routes five notifications to ForeverEquipWindow, each name calling one public method. The view
 * is taken with an as cast, so the view component must be that window type or the view is null.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using System;
using msg;

/*乾坤宝典*/
public class ForeverEquipMediator : Mediator
{

	public ForeverEquipMediator(System.Object viewComponent,string NAME):base(NAME,viewComponent){
	}
    public ForeverEquipWindow view
    {
		get
		{
			return ViewComponent as ForeverEquipWindow;
		}
	}
	public override IList<string> ListNotificationInterests(){
		return new List<string>(){"GetCompoundInfo","CLICK_CompoundMAINTYPE","showsue","playeffe","GetCompoundInfo1"};
	}

	public override void HandleNotification(INotification notification){
		string type= notification.Name;
		object body=notification.Body;
		switch(type){
		// The body is passed through unchanged; OnChangeMainType expects a Hashtable.
		case "CLICK_CompoundMAINTYPE":
			view.OnChangeMainType(body);
			break;
		case "GetCompoundInfo":
			view.Initdata();
			break;
		case "GetCompoundInfo1"://进去这个面板的时候 默认初始化
			view.InitShowdata();
				break;
		case "showsue":
			view.Initsueshow();
				break;
		case "playeffe":
			view.PlayEffe();
			break;

		}
	}

}
