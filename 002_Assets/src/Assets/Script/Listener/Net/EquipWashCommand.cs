/*
 * Routes equipment-wash notifications to the matching EquipWashProxy method by notification name,
 * passing the body through unchanged except for "sOpenwash", whose body is first turned into text
 * and parsed as an unsigned integer.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using Proto;
using MiniJSON;

namespace AssemblyCSharp
{
    public class EquipWashCommand : SimpleCommand
    {
        private EquipWashProxy proxy;
        /// <summary>
        /// The proxy is looked up once, when the command is constructed, and reused by every
        /// Execute call on this instance.
        /// </summary>
        public EquipWashCommand()
        {
            proxy = Facade.RetrieveProxy(EquipWashProxy.NAME) as EquipWashProxy;
        }
        public override void Execute(INotification notification)
        {
            object body = notification.Body;
            string notiName = notification.Name;

            // Notification names not listed below fall through the switch and do nothing.
            switch (notiName)
            {
                case "sEquipWash":
                    {
                        proxy.SequipXilian(body);
                    }
                    break;
                case "sEquipWashSave":
                    {
                        proxy.sEquipWashSave(body);
                    }
                    break;
                case "sEquipWashInfo":
                    {
                        proxy.sEquipWashInfo(body);
                    }
                    break;
                case "sOpenwash":
                    {
                        // uint.Parse throws unless the body's text is a non-negative integer: "12"
                        // works, but "-1" fails, and a null body fails at ToString.
                        proxy.SopenXilian(uint.Parse(body.ToString()));
                    }
                    break;
                case "SupdateXilianCheck":
                    {
                        proxy.SupdateXilianCheck(body);
                    }
                    break;
            }
        }
    }
}
