/*
 * Routes god soul request notifications to GodSoulProxy, casting each body to the type that proxy
 * call takes; names not listed are ignored.
 */
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class GodSoulCommand : SimpleCommand{
	private GodSoulProxy proxy;
	
	public override void Execute (INotification notification){
		object obj=notification.Body;
		string name=notification.Name;

		// The proxy is looked up on the first Execute and reused afterwards.
		if(proxy==null)
		{
			proxy=Facade.RetrieveProxy(GodSoulProxy.NAME) as GodSoulProxy;
		}
		switch(name)
		{
		case "sGodSoulGetInfo":
			proxy.sGetInfo();
			break;
		case "sGodSoulLevelUp":
			proxy.sLevelUp((int)obj);
			break;
		case "sGodSoulInlay":
			proxy.sInlay((msg.InlayShenhun)obj);
			break;
		case "sGodSoulTakeDown":
			proxy.sTakeDown((int)obj);
			break;
		case "sGodSoulDecompose":
			proxy.sDecompose((List<string>)obj);
			break;
		case "sGodSoulDecomposeAuto":
			proxy.sAutoDecompose((bool)obj);
			break;
		}
	}

}
