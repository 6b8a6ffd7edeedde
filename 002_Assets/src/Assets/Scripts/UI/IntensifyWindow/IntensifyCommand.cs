/*
 * A PureMVC command that routes two notifications to IntensifyProxy. "sGetIntensifyEquipInfo"
 * passes the notification body on, while "sIntensifyEquip" ignores the body and sends the RPC
 * enhance request for the currently selected cell.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
    public class IntensifyCommand : SimpleCommand
    {
        private IntensifyProxy proxy;
        public IntensifyCommand()
        {
            // The proxy is looked up when the command is built, so it has to be registered with
            // the facade before the command runs.
            proxy = Facade.RetrieveProxy(IntensifyProxy.NAME) as IntensifyProxy;
        }

        public override void Execute(INotification notification)
        {
            object data = notification.Body;
            string name = notification.Name;
            switch (name)
            {
                case "sGetIntensifyEquipInfo":
                    proxy.sGetIntensifyEquipInfo(data);
                    break;
                case "sIntensifyEquip":
                    proxy.SendIntensify();
                    break;
            }


        }
    }

}
