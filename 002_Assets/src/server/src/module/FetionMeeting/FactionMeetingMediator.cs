/*
 * Connects FactionMeetingWindow to faction meeting updates. It listens only for
 * "rPartyRewardInfo", which FactionMeetingProxy sends after storing new reward data in
 * FactionMeetingManager. On that notification it calls the window's updateInfo and ignores the
 * notification body, so the window must read the stored data itself.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;
using msg;
using idlrpc;

namespace AssemblyCSharp
{
    public class FactionMeetingMediator : Mediator
    {
        public new const string NAME = "FactionMeetingMediator";

        public FactionMeetingMediator(object viewComponent)
            : base(NAME, viewComponent)
        {
        }
        public FactionMeetingWindow view
        {
            get { return ViewComponent as FactionMeetingWindow; }
        }

        public override IList<string> ListNotificationInterests()
        {
            IList<string> list = new List<string>();
            list.Add("rPartyRewardInfo");
            return list;
        }

        public override void HandleNotification(INotification notification)
        {

            string name = notification.Name;
            object vo = notification.Body;
            switch (name)
            {
                case "rPartyRewardInfo":
                    view.updateInfo();
                    break;


            }

        }



    }
}
