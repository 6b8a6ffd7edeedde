/*
 * Mediator that forwards the rFactionProtectWinInfo notification to its FactionProtectWindow,
 * passing the body to rInfo.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
    public class FactionProtectMediaor : Mediator
    {
        public new const string NAME = "FactionProtectMediaor";

        public FactionProtectMediaor(object viewComponent) : base(NAME, viewComponent) {

        }

        public FactionProtectWindow getView() {
            return ViewComponent as FactionProtectWindow;
        }

        public override IList<string> ListNotificationInterests() {
            return new List<string>() { "rFactionProtectWinInfo"};
        }

        public override void HandleNotification(INotification notification) {
            string name = notification.Name;
            object obj = notification.Body;

            switch (name) {
                case "rFactionProtectWinInfo":
                    // The body must be a Hashtable or the cast throws; if the view component is
                    // not a FactionProtectWindow, getView returns null and the call throws.
                    getView().rInfo((System.Collections.Hashtable)obj);
                    break;
            }
        }
    }
}
