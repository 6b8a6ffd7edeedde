/*
 * Links a BeastBagPanel to two PureMVC notifications. "gBeastPart" passes its body to SetPartInfo,
 * and "uBeastBag" triggers UpdataPanel. Any other notification is ignored.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

namespace AssemblyCSharp
{
    public class BeastBagMediaor:Mediator
    {
        public new const string NAME = "BeastBagMediaor";

        public BeastBagMediaor(object viewComponent):base(BeastBagMediaor.NAME, viewComponent)
        {
        }
        public BeastBagPanel getView()
        {
            return this.ViewComponent as BeastBagPanel;
        }
        public override IList<string> ListNotificationInterests()
        {
            return new List<string>(){"gBeastPart","uBeastBag"};
        }

        public override void HandleNotification(INotification notification)
        {
            String name = notification.Name;
            object data = notification.Body;
            switch(name)
            {
                case "gBeastPart":
                    // The body is unboxed to int, so any other body type throws an
                    // InvalidCastException.
                    getView().SetPartInfo((int)data);
                    break;
                case "uBeastBag":
                    getView().UpdataPanel();
                    break;

            }
        }
    }
}
