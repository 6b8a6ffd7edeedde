/*
 * Maps each of four TopWar request notification names to the matching TopWarProxy send method; the
 * proxy is looked up once, when the command is built.
 */
using UnityEngine;
using PureMVC.Interfaces;

public class TopWarCommand : PureMVC.Patterns.SimpleCommand {
	private TopWarProxy proxy;
	public TopWarCommand(){
		proxy = Facade.RetrieveProxy(TopWarProxy.NAME) as TopWarProxy;
	}
	public override void Execute(INotification notification){
		object obj = notification.Body;
		string type = notification.Name;
		switch(type){
		case "sEnterTopWar":
			proxy.sEnterTopWar();
			break;
		case "sGetTopWarInfo":
			proxy.sGetTopWarInfo();
			break;
		case "sGetTopWarRank":
			// The body must be a boxed int; it is passed on as the refresh flag.
			proxy.sGetTopWarRank((int)obj);
			break;
		case "sExitTopWar":
			proxy.sExitTopWar();
			break;
		}
	}
}
