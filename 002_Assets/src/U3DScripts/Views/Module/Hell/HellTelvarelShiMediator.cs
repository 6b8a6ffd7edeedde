/*
 * Relays four PureMVC notifications to the HellTelvarelShiWindow held as the view component: a
 * rate group, a skill upgrade result, a skill-point update and a model visibility flag. Bodies are
 * cast directly, so senders must pass an int for setRateGroup and a bool for
 * sSetHellTelvarelModel.
 */
using System.Collections.Generic; 
using PureMVC.Interfaces; 

namespace AssemblyCSharp
{
    public class HellTelvarelShiMediator : PureMVC.Patterns.Mediator
    {
        /// <summary>
        /// new hides the base Mediator's NAME, and this string is the one passed to the base
        /// constructor.
        /// </summary>
        public new const string NAME = "HellTelvarelShiMediator";

        public HellTelvarelShiMediator(object viewComponent)
            : base(HellTelvarelShiMediator.NAME, viewComponent)
        {
        }

        public HellTelvarelShiWindow view
        {
            get { return ViewComponent as HellTelvarelShiWindow; }
        }
        

        override public IList<string> ListNotificationInterests()
        {
            return new List<string>() {
                "setRateGroup",
                "rSkillUpgrade",
                "skillUpdateSP",
                "sSetHellTelvarelModel",
            };
        }

        override public void HandleNotification(INotification notification)
        {
            string name = notification.Name;
            object body = notification.Body;

            switch (name)
            {
                case "setRateGroup":
                    {
                        view.SetRateGroup((int)body);
                        break;
                    }

                case "rSkillUpgrade":
                    {
                        view.UpdateSkillData();
                        break;
                    }

                case "skillUpdateSP":
                    {
                        view.UpdateSkillSP();
                        break;
                    }

                case "sSetHellTelvarelModel":
                    {
                        view.setModelVisible((bool)body);
                        break;
                    }
            }
        }
    }
}
