/*
 * Routes rename replies to the rename panel that owns this mediator: rresetplayername closes a
 * resetRoleNamePanel and rresetfactionname closes a resetFactionNamePanel. Each panel creates one
 * with itself as the view component and registers it under the shared NAME.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

namespace AssemblyCSharp
{
    /// <summary>
    /// 改名面板的Mediator
    /// </summary>
    public class resetNameMediator : Mediator
    {
        /// <summary>
        /// Both panels register and remove their mediator under this name.
        /// </summary>
        public new const string NAME = "resetNameMediator";

        public resetNameMediator(object viewComponent) : base(NAME, viewComponent)
        { }

        /// <summary>
        /// view and getview cast the same component, and the cast that does not match the owner's
        /// type yields null, so each notification suits only its own panel.
        /// </summary>
        public resetFactionNamePanel view
        {
            get
            {
                return ViewComponent as resetFactionNamePanel;
            }
        }

        public resetRoleNamePanel getview
        {
            get
            {
                return ViewComponent as resetRoleNamePanel;
            }
        }

        public override IList<string> ListNotificationInterests()
        {
            IList<string> list = new List<string>()
            {
                "rresetplayername",
                "rresetfactionname"
            };
            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            string type = notification.Name;
            object body = notification.Body;
            switch (type)
            {
                case "rresetplayername":
                    getview.closePanel();
                    break;
                case "rresetfactionname":
                    view.closePanel();
                    break;
                default:
                    break;
            }
        }
    }
}
