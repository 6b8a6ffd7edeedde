/*
 * Routes beast-related notifications to matching BeastProxy requests, passing the notification
 * body as the argument wherever the request takes one.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
    public class BeastCommand : SimpleCommand
    {
        BeastProxy proxy;
        /// <summary>
        /// The proxy is looked up once, at construction, so BeastProxy has to be registered with
        /// the facade before this command is created.
        /// </summary>
        public BeastCommand()
        {
            proxy = Facade.RetrieveProxy(BeastProxy.NAME) as BeastProxy;
        }

        public override void Execute(INotification notification)
        {
            object info = notification.Body;
            // Notification names without a case are ignored.
            switch (notification.Name)
            {
                case "sBeastInfo":
                    proxy.SendGetBestInfo();
                    break;
                case "sOpenBeastCount":
                    proxy.SendOpenBeast();
                    break;
                case "sPutoffBeast":
                    proxy.SendPutOffEquip(info);
                    break;
                case "sBeastStrong":
                    proxy.SendStrongBeaste(info);
                    break;
                case "sBeastHelp":
                    proxy.SendHelpFight(info);
                    break;
                case "sBeastNoHelp":
                    proxy.SendNoHelp(info);
                    break;
                case "s_offBeastAll":
                    proxy.SendoffAll(info);
                    break;
                case "sSellBeast":
                    proxy.SendSellBeast(info);
                    break;
            }
        }
    }
}
