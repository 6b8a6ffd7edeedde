/*
 * Mediator that passes each rFactionProtectRank notification body to
 * FactionProtectRank.setRankingData; the window registers it in OnStart and removes it by NAME in
 * destroy.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
    public class FactionProtectRankMediator : Mediator
    {
        public new const string NAME = "FactionProtectRankMediator";

		public FactionProtectRankMediator(object viewComponent):base(NAME, viewComponent)
        {
        
        }

		public FactionProtectRank getView() {
			return ViewComponent as FactionProtectRank;
		}

        public override IList<string> ListNotificationInterests() {
            return new List<string>() { "rFactionProtectRank"};
        }

        public override void HandleNotification(INotification notification) {
            string name = notification.Name;
            object obj = notification.Body;

            switch (name) {
                case "rFactionProtectRank":
                    // The body must be a List<object>, because any other type makes the cast
                    // throw.
                    getView().setRankingData((List<object>)obj);
                    break;
            }
        }
    }
}
