/*
 * A PureMVC command that maps sky-stair request notifications, by name, to SkyStairProxy request
 * methods fetched through the Facade, passing an integer parsed from the body where a method needs
 * one.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class SkyStairCommand : SimpleCommand
{
    private SkyStairProxy proxy;

    public override void Execute(INotification notification)
    {
        object oBody = notification.Body;
        string notificationName = notification.Name;

        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(SkyStairProxy.NAME) as SkyStairProxy;

            switch (notificationName)
            {
                case "sGetSkyStairInfo":
                    proxy.sSkyStairBaseInfo();
                    break;
                case "sSkyStartMatch":
                    // The body's ToString must parse as an int; a null body or non-numeric text
                    // throws before the proxy is called.
                    proxy.sSkyStairStartMatch(int.Parse(oBody.ToString()));
                    break;
                case "sSkyStairBuyTimes":
                    proxy.sBuyTimes();
                    break;
				case "sSkyStairMissionInfo":
					proxy.sGetMissionInfo();
					break;
                case "sSkyStairGetMissionReward":
                    proxy.sGetMissionReward(int.Parse(oBody.ToString()));
                    break;
				case "sSkyStairGetHonorInfo":
					proxy.sGetHonorRewardInfo();
					break;
                case "sSkyStairGetHonorReward":
                    proxy.sGetHonorReward(int.Parse(oBody.ToString()));
                    break;
                case "sSkyStairSeasonTopInfo":
                    proxy.sGetHundredInfo(int.Parse(oBody.ToString()));
                    break;
            }
        }
    }
}
