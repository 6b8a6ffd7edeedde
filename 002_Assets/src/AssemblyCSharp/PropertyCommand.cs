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
            System.Object obj = notification.Body;
            string name = notification.Name;
            switch (name)
            {
                case "roleAttrFreeToRoleAttr":

                    int[] aaa = (int[])obj; //这个结果 就是 通知发过来的 消息

                    proxy.sRoleAttrFreeToRoleAttr(aaa[0], aaa[1], aaa[2], aaa[3]);

                    break;
       
            }
        }
    }
}
