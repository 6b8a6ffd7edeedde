/*
 * Routes treasure notifications by name to the matching TreasureProxy request method. The proxy is
 * fetched from the facade on first use and cached. Only sTakeOutTreasureStock passes the
 * notification body on, and names not listed have no effect.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class TreasureCommand : SimpleCommand
{
	private TreasureProxy proxy;

	public override void Execute(INotification notification)
	{
		base.Execute(notification);
		string name = notification.Name;
		object body = notification.Body;
		if (this.proxy == null)
		{
			this.proxy = (base.Facade.RetrieveProxy(TreasureProxy.NAME) as TreasureProxy);
		}
		string text = name;
		switch (text)
		{
		case "sTreasurePanelInfo":
			this.proxy.sTreasurePanelInfo();
			break;
		case "sTreasureRecord":
			this.proxy.sTreasureRecord();
			break;
		case "sDrawOnce":
			this.proxy.sDrawOnce();
			break;
		case "sDrawTenTimes":
			this.proxy.sDrawTenTimes();
			break;
		case "sDrawFiftyTimes":
			this.proxy.sDrawFiftyTimes();
			break;
		case "sOpenTreasure":
			this.proxy.sOpenTreasure();
			break;
		case "sCloseTreasure":
			this.proxy.sCloseTreasure();
			break;
		case "sFreeDraw":
			this.proxy.sFreeDraw();
			break;
		case "sTreasureStockInfo":
			this.proxy.sTreasureStockInfo();
			break;
		case "sTakeOutTreasureStock":
			this.proxy.sTakeOutTreasureStock(body);
			break;
		}
	}
}
