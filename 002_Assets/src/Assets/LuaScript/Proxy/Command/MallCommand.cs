/*
 * Routes mall notifications to MallProxy. "sGetMallInfo" needs an int body and asks for a catalog;
 * "sMallBuy" needs a msg.BuyGoods body and sends a purchase. Other names are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp {

    public class MallCommand : SimpleCommand {

        MallProxy proxy;

        public MallCommand() {
            // MallProxy must already be registered when the command is built, or proxy stays null.
            proxy = Facade.RetrieveProxy(MallProxy.NAME) as MallProxy;
        }

        public override void Execute(INotification notification) {
            object data = notification.Body;
            string name = notification.Name;

            switch (name) {
                case "sGetMallInfo":
                    proxy.sGetStoreCatalogInfo((int)data);
                    break;
                case "sMallBuy":
                    proxy.sBuyStoreItem((msg.BuyGoods)data);
                    break;
            }
        }
    }
}
