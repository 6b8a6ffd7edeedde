/*
 * Turns three lottery notifications into server requests: the constructor fetches the proxy, and
 * Execute maps each known notification name to the matching proxy send call, ignoring the body.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

using UnityEngine;
public class FayinTreasureCommand : SimpleCommand
{
    private FayinTreasureProxy proxy;
    public FayinTreasureCommand()
    {
        // The proxy is looked up once per command instance, so it must already be registered when
        // the command is built.
        proxy = Facade.RetrieveProxy(FayinTreasureProxy.NAME) as FayinTreasureProxy;
    }
    public override void Execute(INotification notification)
    {
        object obj = notification.Body;
        string name = notification.Name;
        switch (name)
        {
            case "sGetFayinAward":
               proxy.sGetFaYinCJInfo();
                break;
            case "FayinOneLottery":
               proxy.sfayinOnceCJ();
                break;
            case "FayinTenLottery":
               proxy.sfayinTentimesCJ();
                break;
        }
    }
}
