/*
 * Routes PureMVC soul notifications to SoulProxy. Each known name calls one proxy request, after
 * casting or parsing the body as that request needs, and unknown names are ignored.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;


namespace AssemblyCSharp
{
    class SoulCommand : SimpleCommand
    {
        SoulProxy proxy;

        public SoulCommand()
        {
            // The proxy is fetched once, when the command is constructed.
            proxy = Facade.RetrieveProxy(SoulProxy.NAME) as SoulProxy;
        }

        public override void Execute(INotification notification)
        {
            string name = notification.Name;
            object body = notification.Body;

            switch (name)
            {
                case "sGetSoulInfo":
                    proxy.sGetSoulInfo();
                    break;
                case "sSoulLevelUpItem":
                    // Both level-up notifications need a SoulLevelUpVO body; any other type throws
                    // InvalidCastException.
                    proxy.sLevelUpItem((SoulLevelUpVO)body);
                    break;
                case "sSoulLevelUpEquip":
                    proxy.sLevelUpEquip((SoulLevelUpVO)body);
                    break;
                case "sSoulOpen":
                    // The body's text is parsed as an int, so non-numeric text throws
                    // FormatException.
                    proxy.sOpenSoul(int.Parse(body.ToString()));
                    break;
                case "sAutoEatSoul":
                    proxy.SendAutoEatSoul(body);
                    break;
                default:
                    break;
            }
        }
    }
}
