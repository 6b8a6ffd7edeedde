/*
 * A PureMVC mediator that feeds a RecomFriendPanel. It subscribes to two notifications:
 * "rAddFriendToList" forwards its double body to updataAddFriend, and "Raddallfriend" calls
 * updataAddAllFriend. Any other name is ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;
using msg;

namespace AssemblyCSharp
{
    public class RecomFriendMediaor : Mediator
    {
        /// <summary>
        /// `new` hides the base NAME; this string is the key the mediator is registered under.
        /// </summary>
        new public const string NAME = "RecomFriendMediaor";

        public RecomFriendMediaor(object viewComponent)
            : base(NAME, viewComponent)
        {

        }

        /// <summary>
        /// Returns null if the view component is not a RecomFriendPanel.
        /// </summary>
        public RecomFriendPanel getView { get { return (this.ViewComponent as RecomFriendPanel); } }

        public override IList<string> ListNotificationInterests()
        {
            return new List<string> 
        {
          "rAddFriendToList",
          "Raddallfriend"
         
        };
        }

        public override void HandleNotification(INotification notification)
        {
            String noteName = notification.Name;
            string key = noteName;

            object body = notification.Body;
            switch (key)
            {
                case "rAddFriendToList":
                    // The body must be a boxed double; any other type makes the unbox throw
                    // InvalidCastException.
                    getView.updataAddFriend((double)body);
                    break;

                case "Raddallfriend":
                    getView.updataAddAllFriend();
                    break;

                default:
                    break;
            }
            
        }

    }
}
