/*
 * Handles outgoing WealthyFromSky requests. "s_GetWealthyInfo" asks the proxy for info and then
 * rank, and "s_CloseWealthy" sends the close request. The proxy is looked up once per command
 * instance, on first use.
 */
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class WealthyFromSkyCommand: SimpleCommand
{
    // 数据操作对象
    WealthyFromSkyProxy proxy;
    public override void Execute(INotification notification)
    {
        object body = notification.Body;
        string name = notification.Name;
        if(proxy==null)
            proxy = Facade.RetrieveProxy(WealthyFromSkyProxy.NAME) as WealthyFromSkyProxy;

        switch (name)
        {
            case "s_GetWealthyInfo": //发送获取列表
				proxy.sGetWealthyInfo();
                proxy.sGetWealthyRank();
                break;
            case "s_CloseWealthy" :	//关闭窗口
                proxy.sCloseWindow();
                break;
        }
    }
}
