/*
 * Receives the "s" talisman soul notifications and forwards each one to the matching
 * TalismanSoulProxy method. Names it does not handle are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class TalismanSoulCommand : SimpleCommand
{
	public override void Execute(INotification notification)
	{
		object body = notification.Body;
		string name = notification.Name;
		TalismanSoulProxy talismanSoulProxy = Facade.RetrieveProxy(TalismanSoulProxy.NAME) as TalismanSoulProxy;
		string text = name;
		if (text != null)
		{
			if (!(text == "sGetTalismanSoulInfo"))
			{
				if (!(text == "sActivityTalismanSoul"))
				{
					if (!(text == "sSoulTalisman"))
					{
						if (text == "sChangeTalisman")
						{
							talismanSoulProxy.sChangeTalisman(body);
						}
					}
					else
					{
						talismanSoulProxy.sSoulTailsman(body);
					}
				}
				else
				{
					// The activation notification carries an int body, and the cast fails on other
					// types.
					talismanSoulProxy.sActivityTalisman((int)body);
				}
			}
			else
			{
				talismanSoulProxy.sGetTalismanInfo();
			}
		}
	}
}
