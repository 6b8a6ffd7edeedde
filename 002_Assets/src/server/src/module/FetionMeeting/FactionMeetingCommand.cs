/*
 * Routes the "sPartyRewardInfo" and "getpickUpPeach" notifications to the matching
 * FactionMeetingProxy request. The proxy is fetched by name in the constructor, so it must be
 * registered before this command is created. Other names are ignored.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;
using idlrpc;

namespace AssemblyCSharp
{
    public class FactionMeetingCommand : SimpleCommand
    {
        private FactionMeetingProxy proxy;
        public FactionMeetingCommand()
        {
            proxy=Facade.RetrieveProxy(FactionMeetingProxy.NAME) as FactionMeetingProxy;
        }

        public override void Execute(INotification notification)
        {
            object data = notification.Body;
            string m_name = notification.Name;
            switch (m_name)
            {
                case ("sPartyRewardInfo"):
                    proxy.getRewardInfo();
                    break;
                case ("getpickUpPeach"):
                    proxy.getpickUpPeach();
                    break;
                default:
                    break;

            }
        }
    }
}
