/*
 * Routes three request notifications to CrazyAdventureProxy. Only "sendAnswer" reads the body, as
 * a ChooseInfo. The proxy is looked up once in the constructor, so it must already be registered
 * with the facade when this command is created.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using msg;

namespace AssemblyCSharp
{
    public class CrazyAdventureCommand : SimpleCommand
    {

        private CrazyAdventureProxy proxy;

        public CrazyAdventureCommand()
        {
            proxy = Facade.RetrieveProxy(CrazyAdventureProxy.NAME) as CrazyAdventureProxy;

        }

        public override void Execute(INotification notification)
        {
            object body = notification.Body;
            string name = notification.Name;
            // Names other than these three fall through and do nothing.
            switch (name)
            {
                case "sCrazyAnswerInfo":
                    proxy.getCrazyAnswerInfo();
                    break;
                case "sendAnswer":
                    proxy.sendAnswer((ChooseInfo)body);
                    break;
                case "sAnswerBoard":
                    proxy.getAnswerBoard();
                    break;
            }

        }

    }
}
