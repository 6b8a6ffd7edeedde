/*
 * Maps title and designation notifications onto PlayerTitleProxy calls. The proxy is looked up
 * once in the constructor, so it must already be registered with the facade when the command is
 * created. Names not in the switch do nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class PlayerTitleCommand : SimpleCommand
{
    private PlayerTitleProxy proxy;

    public PlayerTitleCommand()
        : base()
    {
        proxy = Facade.RetrieveProxy(PlayerTitleProxy.NAME) as PlayerTitleProxy;
    }
    public override void Execute(INotification notification)
    {

        object data = notification.Body;
        string name = notification.Name;
        switch (name)
        {
            case "sgetplayertitle"://获取
                proxy.SgetTitle();
                break;
            case "supgradeTitle"://提升
                proxy.SupgradeTitle();
                break;
            case "sgetDesignation"://获取成就
                proxy.SgetDesignation();
                break;
            case "sgetDesignationAttr"://获取属性
                proxy.SgetDesignationAttr();
                break;
            case "sadornDesignation"://装备成就
                // The body is parsed through ToString, so an int or a numeric string both work. A
                // null body throws NullReferenceException, and non-numeric text throws
                // FormatException.
                proxy.SadornDesignation(int.Parse(data.ToString()));
                break;
            case "sdisboardDesignation"://卸下成就
                proxy.SdisboardDesignation(int.Parse(data.ToString()));
                break;



        }
    }
}
