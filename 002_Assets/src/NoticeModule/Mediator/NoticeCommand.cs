/*
 * PureMVC command that forwards the body of two notice notifications to NoticeProxy; any other
 * notification name falls through the switch and does nothing.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
namespace AssemblyCSharp
{
	public class NoticeCommand : SimpleCommand
	{
		NoticeProxy proxy;

		public NoticeCommand()
		{
			// The proxy is fetched once per command instance, so NoticeProxy has to be registered
			// with the facade before this command runs.
			proxy = Facade.RetrieveProxy(NoticeProxy.NAME) as NoticeProxy;
		}

		public override void Execute (INotification notification)
		{
			object msg = notification.Body;
			string name = notification.Name;
			
			switch(name)
			{
				case NoticeConst.rUpdateFashionTime:
				{
					proxy.rUpdateFashionTime(msg);
					break;
				}
				case NoticeConst.noticeIconOpen:
				{
					proxy.noticeIconOpen(msg);
					break;
				}
			}
		}
	}
}
