/*
 * Forwards the "s_ResolveEquip" notification body to EquipResolveProxy.sResolveEquip; the proxy is
 * looked up once in the constructor, so it must be registered before this command is created.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class EquipResolveCommand : SimpleCommand
{
    private EquipResolveProxy proxy;
    public EquipResolveCommand():base()
    {
        proxy = Facade.RetrieveProxy(EquipResolveProxy.NAME) as EquipResolveProxy;
    }

    public override void Execute(INotification notification)
    {
        object body = notification.Body;
        string n = notification.Name;
        switch (n)
        {
            case "s_ResolveEquip":
                proxy.sResolveEquip(body);
                break;
        }
    }
}
