using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;

/// <summary>
/// 副本相关
/// </summary>
public class GameCopyCommand : SimpleCommand
{
	private FuBenProxy proxy;

    private GameCopyCommand()
		: base()
    {
		proxy = Facade.RetrieveProxy(FuBenProxy.NAME) as FuBenProxy;
	}

    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        object body = notification.Body;
		string name = notification.Name;
        int x = 0, y = 0;
	}
}
