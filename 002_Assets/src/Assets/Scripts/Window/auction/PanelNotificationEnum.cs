/// <summary>The auction panels' notifications, by name (ToString() is the notification's name).</summary>
public enum PanelNotificationEnum
{
	/// <summary>
	/// Renaming a member changes the notification name that is sent and listened for.
	/// </summary>
	sAuctionOnBuy,
	sContinueAuctionItem,
	sGetBackAuctionItem,
}
