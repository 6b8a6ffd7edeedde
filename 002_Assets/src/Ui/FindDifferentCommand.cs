/*
 * Routes four find-the-difference notification names to the matching FindDifferentProxy request;
 * any other name does nothing.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
    public class FindDifferentCommand : SimpleCommand
    {
        private FindDifferentProxy proxy;

        public FindDifferentCommand()
        {
            // The proxy is looked up once per command instance. If none is registered under that
            // name, the as-cast leaves it null.
            proxy = Facade.RetrieveProxy(FindDifferentProxy.NAME) as FindDifferentProxy;
        }

        public override void Execute(INotification notification)
        {
            object body = notification.Body;
            string name = notification.Name;
            switch (name)
            {
                case "getdifferentInfo":
                    proxy.getdifferentInfo();
                    break;
                case "sendAnswerDiff":
                    proxy.sendAnswerDiff();
                    break;
                case "reqAddTiLi":
                    proxy.reqAddTiLi();
                    break;
                case "getFindDiffAward":
                    // The body must be a boxed int, which is the tier number AdditionalWindow
                    // sends; anything else fails the cast.
                    proxy.getFindDiffAward((int)body);
                    break;
            }
        }
    }
}
