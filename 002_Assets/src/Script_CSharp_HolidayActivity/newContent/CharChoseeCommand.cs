/*
 * Handles the "choose_getaward" notification by parsing its body as an integer and passing it to
 * ActivityProxy.getRechargeSelect. Every other name is ignored.
 */
namespace AssemblyCSharp
{
    public class CharChoseeCommand : PureMVC.Patterns.SimpleCommand
    {
        public override void Execute(PureMVC.Interfaces.INotification notification)
        {
            object body = notification.Body;
            string name = notification.Name;

            ActivityProxy proxy = Facade.RetrieveProxy(ActivityProxy.NAME) as ActivityProxy;

            switch (name)
            {
                case "choose_getaward":
                    proxy.getRechargeSelect(int.Parse(body.ToString()));
                    break;
            }
        }
    }
}
