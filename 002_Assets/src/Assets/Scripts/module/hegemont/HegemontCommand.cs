/*
 * Routes three hegemony notifications to HegemontProxy: sRankHegemont and sHegemontAllRank unbox
 * their body as an int page, sEnterHegemont needs no body, and any other name is ignored after the
 * proxy lookup.
 */
using System;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;
using Proto;

namespace AssemblyCSharp
{
	public class HegemontCommand: SimpleCommand
	{
		
		public HegemontCommand() : base()
		{
		}

		public override void Execute(INotification notification)
		{
			object obj = notification.Body;
			String type = notification.Name;
			HegemontProxy pro = Facade.RetrieveProxy(HegemontProxy.NAME) as HegemontProxy;
			switch(type){
			case "sRankHegemont":
				pro.sMapRank((int)obj);
				break;
			case "sEnterHegemont":
				pro.sEnterHegeMont();
				break;
			case "sHegemontAllRank":
				pro.sPlayerInfoRank((int)obj);
				break;
			}
		}
	}
}
