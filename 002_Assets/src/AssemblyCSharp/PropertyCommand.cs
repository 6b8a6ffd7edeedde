/*
 * Handles the "roleAttrFreeToRoleAttr" notification by unpacking its int array body and passing
 * the values to PropertyProxy, which sends the attribute allocation request; any other
 * notification name falls through the switch and is ignored.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

namespace AssemblyCSharp
{
    public class PropertyCommand:SimpleCommand
    {
        private PropertyProxy proxy;


        public PropertyCommand()
        { 
            proxy =  this.Facade.RetrieveProxy(PropertyProxy.NAME) as PropertyProxy;
        }


        public override void Execute(INotification notification)
        {
            System.Object body = notification.Body;
            switch (notification.Name)
            {
                case "roleAttrFreeToRoleAttr":

                    int[] attrPoints = (int[])body; //这个结果 就是 通知发过来的 消息

                    // The body must hold at least four entries, in the order the proxy takes them:
                    // power, agile, strength, wisdom.
                    proxy.sRoleAttrFreeToRoleAttr(attrPoints[0], attrPoints[1], attrPoints[2], attrPoints[3]);

                    break;
       
            }
        }
    }
}
