/*
 * Mediator that relays wing-advancement notifications to its WingRefinWindow view component, each
 * handled name mapping to one view method.
 */
using System;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class WingRefinMediator : Mediator
{ 
	public new const string NAME = "WingRefinMediator";

	public WingRefinMediator(System.Object viewComponent) : base(NAME, viewComponent)
	{
	}

	public WingRefinWindow view
	{
		get{ return ViewComponent as WingRefinWindow; }
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string>() { 
			"ShowChoiceMes",// 羽翼进阶主界面
			"sgetredpointdata", // 获取装备进阶红点数据
			"rActiveWing",	// 激活及升级羽翼回调
			"rwingrefin", 	// 羽翼进阶回调
			"Choicewingindex",			// 点击从羽翼界面进入进阶,通过此选择进入哪个面板
			"rUpdateBodyEquip",//更新身上装备
			"RefreshPackItem"
		};
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		System.Object body = notification.Body;

		// Each case calls one view method and ignores the body, except Choicewingindex, which
		// forwards it.
		switch(name)
		{			
		case "ShowChoiceMes":
			view.InitData(); 
			break;

		case "sgetredpointdata":
			view.GotoInitData();
			break;

		case "Choicewingindex":
			// The body is passed as text, so any body type works as long as its string form is
			// what ChangemodelbyCell expects.
			view.ChangemodelbyCell(body.ToString());
			break;

		case "rActiveWing":
			view.ActiveWingOrUP_back();	
			break;

		case "rwingrefin":
			view.RefinWing_back();
			break;
		case "rUpdateBodyEquip":
			break;
		case "RefreshPackItem":			// 位置发生变化时
			break;
		}
	}


}
