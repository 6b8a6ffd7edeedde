/*
 * Relays four PureMVC notifications to the ObtainTreasureView held as this mediator's view
 * component. PureMVC reads ListNotificationInterests to choose which notifications to deliver, and
 * HandleNotification forwards each one by name to the matching view method.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;
using Hashtable = System.Collections.Generic.Dictionary<string, object>;
using msg;

public class ObtainTreasureMediator : Mediator {
	public new const string  NAME = "ObtainTreasureMediator";
	
	public ObtainTreasureMediator(object viewComponent) : base(NAME, viewComponent){
		
	}
	
	/// <summary>
	/// The `as` cast yields null if the view component is not an ObtainTreasureView, so each
	/// handler below then throws a NullReferenceException.
	/// </summary>
	public ObtainTreasureView getView(){
		return (ViewComponent as ObtainTreasureView);
	}
	
	///重写该方法，返回关心的消息名字列表
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>{
			"rUpdateBossList",
			"rEnterOtSuccess",
			"rCopyInfo",
			"r_SingleTreasureBoss"
		};
	}
	
	///处理相应的消息
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch(name)
		{
		case "rUpdateBossList":
			getView().rUpdateBossList(body);			
			break;			
		case "rEnterOtSuccess":
			getView().rEnterOtSuccess();
			break;
		case "rCopyInfo":
			// The body is cast with `as`, so a body of any other type reaches the view as null.
			getView().rUpdateSingleInfo(body as CopyInfo);
			break;
		case "r_SingleTreasureBoss":
			getView().rUpdateSingleBoss();
			break;
		}
	}
}
