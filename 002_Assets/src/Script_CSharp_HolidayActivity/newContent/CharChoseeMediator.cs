/*
 * Connects CharChoseePanel to notifications. It listens only for "u_tactivity_choselabel" and
 * answers by calling the panel's updateLabel. The panel registers it in OnStart and removes it by
 * name in OnDestroy.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using msg;

namespace AssemblyCSharp
{
    class CharChoseeMediator : PureMVC.Patterns.Mediator
    {
        public new const string NAME = "CharChoseeMediator";

        public CharChoseeMediator(object viewComponent)
            : base(CharChoseeMediator.NAME, viewComponent)
        {
        }

        /// <summary>
        /// Yields null when the view component is not a CharChoseePanel.
        /// </summary>
        public CharChoseePanel getView()
        {
            return (this.ViewComponent as CharChoseePanel);
        }

        public override IList<string> ListNotificationInterests()
        {
            var tempList = new List<string>();
            tempList.Add("u_tactivity_choselabel");
            return tempList;
        }

        public override void HandleNotification(INotification notification)
        {
            string name = notification.Name;
            object body = notification.Body;
            switch (name)
            {
                case "u_tactivity_choselabel":
                    getView().updateLabel();
                    break;
                default:
                    break;
            }
        }
    }
}
