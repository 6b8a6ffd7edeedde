#region 模块信息
/*==========================================
// 模块名：StrongCommand
// 模块描述：强化命令操作
//==========================================*/
#endregion 模块信息
public class StrongCommand : PureMVC.Patterns.SimpleCommand
{
    //引用数据模型
    private StrongProxy proxy;
    /// <summary>
    /// Routes three notification names to StrongProxy; any other name does nothing.
    /// </summary>
    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        object data = notification.Body;
        string type = notification.Name;
        // The proxy is looked up on first use and kept for later notifications.
        if (proxy == null) proxy = Facade.RetrieveProxy(StrongProxy.NAME) as StrongProxy;
        switch (type)
        {
            case "sStrongInfo":
                proxy.sStrongInfo();
                break;
            case "sGetResTips":
                proxy.sGetResTips();
                break;
            case "sOneKeyStrong":
                // The body must be a boxed int, because it is unboxed directly.
                proxy.sOneKeyStrong((int) data);
                break;
        }
    }
}
