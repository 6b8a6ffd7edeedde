/*
 * Routes achievement notifications to AchievementProxy. The proxy is looked up once, in the
 * constructor, by its NAME from the facade. Only "sGetAchievementAward" uses the notification
 * body, passed on as a string. Names that match no case do nothing.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class AchievementCommand:SimpleCommand
	{
		private AchievementProxy proxy;
		
		public AchievementCommand()
		{
			proxy = Facade.RetrieveProxy (AchievementProxy.NAME) as AchievementProxy;
		}
		public override void Execute (INotification notification)
		{
            object _body = notification.Body;
            switch (notification.Name)
			{
			case "getOverviewInfo":
				proxy.getOverviewInfo();
				break;
			case "sGetAchievementAward":
                    // The body is turned into a string with ToString, so a null body throws here.
                    proxy.getAchievementReward(_body.ToString());
				break;
			case "getPersonGrownUp":
				proxy.getPersonGrownUp();
				break;
            case "getPetCulture":
				proxy.getPetCulture();
				break;
            case "getEquipBuild":
				proxy.getEquipBuild();
				break;
            case "getActivityDaily":
				proxy.getActivityDaily();
				break;
            case "getSocialRelation":
				proxy.getSocialRelation();
				break;
            case "getKindJourney":
				proxy.getKindJourney();
				break;
			}
		}
	}
}
