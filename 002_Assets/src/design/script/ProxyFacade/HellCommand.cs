/*
 * Maps three notification names onto HellProxy requests, and any other name is ignored.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
	public class HellCommand : SimpleCommand
	{
		public override void Execute(INotification notification)
		{
			HellProxy proxy = Facade.RetrieveProxy(HellProxy.NAME) as HellProxy;
			switch (notification.Name)
			{
			case "sHellList":
				proxy.sGetTelvarelJieList();
				break;
			case "sHellBaizeWear":
				// Because of the cast, any body that is not a HellBaizeWearVO reaches sWearBaize
				// as null.
				proxy.sWearBaize(notification.Body as HellBaizeWearVO);
				break;
			case "sHellYingZhaoLevelUp":
				proxy.sLevelUpYingZhao();
				break;
			}
		}
	}
}
