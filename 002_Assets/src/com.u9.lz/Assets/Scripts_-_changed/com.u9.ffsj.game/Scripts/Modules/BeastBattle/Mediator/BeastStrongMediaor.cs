/*
 * Forwards beast-equipment strengthening notifications to a BeastStrongWindow. BeastProxy sends
 * "rBeastInfo" and "uBeastBag" after BeastManager is updated, and "rBeastStrong" after a
 * successful strengthen reply. "gChooseStrongBeast" comes from BeastStrongLeftCell clicks and
 * carries that cell's BeastEquipLeft.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;
using AssemblyCSharp;
using idlrpc;
using msg;

namespace AssemblyCSharp
{
    public class BeastStrongMediaor : Mediator
    {
        public new const string NAME = "BeastStrongMediaor";

        public BeastStrongMediaor(object viewComponent)
            : base("BeastStrongMediaor", viewComponent)
        {

        }

        public BeastStrongWindow getView()
        {
            return (ViewComponent as BeastStrongWindow);
        }
        public override IList<string> ListNotificationInterests()
        {
            return new List<string>()
			{
                "rBeastInfo",
                "gChooseStrongBeast",
				"uBeastBag",
                "rBeastStrong"
			};
        }
        public override void HandleNotification(INotification notification)
        {
            string eventName = notification.Name;
            object data = notification.Body;

            switch (eventName)
            {
                case "rBeastInfo":
                    {
                        getView().UpdateData();
                    } break;
                case "gChooseStrongBeast":
                    {
                        // This is a direct cast, so any body other than a BeastEquipLeft throws,
                        // while a null body passes through as null.
                        getView().ChargeUpdataMidle((BeastEquipLeft)data);
                    } break;
				case "uBeastBag":
					{
						getView().UpdataPanelStrong();
					} break;
                case "rBeastStrong":
                    {
                        // Only sent when the server code is 0, so the effect never plays for a
                        // rejected strengthen.
                        getView().PlayEffe();
                    } break;
            }
        }

    }
}
