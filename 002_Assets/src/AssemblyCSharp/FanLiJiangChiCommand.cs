/*
 * Turns the "buyluckprize" notification into ActivityProxy.buyLuckPrize. The proxy is looked up
 * from the facade on every call, and other names are ignored.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
	/// <summary>
	/// 返利奖池: 抽奖
	/// </summary>
	public class FanLiJiangChiCommand : SimpleCommand
	{
		public override void Execute(INotification notification)
		{
			ActivityProxy proxy = Facade.RetrieveProxy(ActivityProxy.NAME) as ActivityProxy;
			switch (notification.Name)
			{
			case "buyluckprize":
				proxy.buyLuckPrize();
				break;
			}
		}
	}
}
