/*
 * Connects CrazyAdventureWindow to the notification bus. It listens for "rCrazyAnswerInfo", which
 * CrazyAdventureProxy sends after storing the question info in CrazyAdventureManager, and answers
 * it by calling the window's futureOpenOrStart.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using msg;

namespace AssemblyCSharp
{
    public class CrazyAdventureMediator : Mediator
    {
        public new const string NAME = "CrazyAdventureMediator";




        public CrazyAdventureMediator(object viewComponent)
            : base(NAME, viewComponent)
        {




        }

        public CrazyAdventureWindow view
        {
            // Uses "as", so a view component of any other type makes this property null.
            get { return (ViewComponent as CrazyAdventureWindow); }
        }



        public override IList<string> ListNotificationInterests()
        {
            // Handle "rAnswerBoard" here as well, or the facade will not route it to this
            // mediator.
            return new List<string>
			{
                "rCrazyAnswerInfo", "rAnswerBoard",
			};
        }

        public override void HandleNotification(INotification notification)
        {
            string name = notification.Name;
            object body = notification.Body;
            switch (name)
            {
                case "rCrazyAnswerInfo":
                    view.futureOpenOrStart();
                    break;
                case "rAnswerBoard":
                    break;
            }

        }

    }
}
