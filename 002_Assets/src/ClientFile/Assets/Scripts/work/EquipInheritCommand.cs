/*
 * Passes the "sEquipInherit" notification to EquipInheritProxy, which it looks up once in the
 * constructor. The body, a Hashtable built by the inherit window, is handed on unchanged, and any
 * other notification name is ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class EquipInheritCommand : SimpleCommand 
{
    EquipInheritProxy proxy;
    public EquipInheritCommand()
    {
        proxy = Facade.RetrieveProxy(EquipInheritProxy.NAME) as EquipInheritProxy;
    }

	public override void Execute(INotification notification)
	{
        object param = notification.Body;
        string notificationName = notification.Name;
		switch(notificationName)
		{
		    case "sEquipInherit":
                proxy.sEquipInherit(param);
		        break;
		}
	}
}
