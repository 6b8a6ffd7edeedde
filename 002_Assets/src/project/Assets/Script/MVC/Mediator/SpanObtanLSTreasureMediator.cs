/*
 * A PureMVC mediator for a SpanObtanLSTreasureWindow: it listens only for "rUpdateBossList" and
 * hands that notification's body, as a msg.BossList, to the window's refreshInfo.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;
/// <summary>
/// 获取临时宝箱
/// </summary>
namespace AssemblyCSharp
{
	class SpanObtanLSTreasureMediator : Mediator
	{
		public new const string NAME = "SpanObtanLSTreasureMediator";

		public SpanObtanLSTreasureMediator(object viewComponent) : base(NAME, viewComponent)
		{

		}

		public SpanObtanLSTreasureWindow getView
		{
			get { return ViewComponent as SpanObtanLSTreasureWindow; }
		}

		public override IList<string> ListNotificationInterests()
		{
			// Only names returned here are routed to HandleNotification, so a new case below also
			// needs its name added to this list.
			return new List<string>()
			{
				"rUpdateBossList",//更新页面
			};
		}
		
		/// <summary>
		/// 消息隔断
		/// </summary>
		/// <param name="notification"></param>
		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			object data = notification.Body;
			switch( name )
			{
				 //更新页面
				case "rUpdateBossList":
					// The body is cast with as, so a body of any other type reaches refreshInfo as
					// null.
					getView.refreshInfo(data as msg.BossList);
					break;

			}
		}

	}
}
