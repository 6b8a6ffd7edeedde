/*
 * Routes the five divine request notifications to DivineProxy, turning the name into a refresh
 * flag or a type: 1 for once and 2 for all.
 */
using AssemblyCSharp;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
    public class DivineCommand : SimpleCommand
    {
        private DivineProxy proxy;

        public DivineCommand()
        {
            // The proxy is looked up at construction, so it must be registered before this command
            // is built.
            proxy = Facade.RetrieveProxy(DivineProxy.NAME) as DivineProxy;

        }
        public override void Execute(PureMVC.Interfaces.INotification notification)
        {
            string name = notification.Name;
            object body = notification.Body;

            switch (name)
            {
                case "sDivineOpenPanel":
                case "sDivineAndRefresh":
                    proxy.sOpenPanel(name == "sDivineAndRefresh");
                    break;
                case "sDivineOnce":
                case "sDivineAll":
                    proxy.sDivine(name == "sDivineOnce" ? 1 : 2);
                    break;
                case "sDivineClosePanel":
                    proxy.sClosePanel();
                    break;
            }
        }
    }
}
