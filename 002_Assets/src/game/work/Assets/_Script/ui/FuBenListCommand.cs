/*
 * Handles a notification by reading its body and name and looking up the FuBenListProxy registered
 * under its NAME.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace  AssemblyCSharp
{
    public class FuBenListCommand:SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            object obj = notification.Body;
            string name = notification.Name;
            FuBenListProxy proxy = Facade.RetrieveProxy(FuBenListProxy.NAME) as FuBenListProxy;
        }
	}
}
