/*
 * Routes four artifact notification names to the matching ArtifactProxy requests, casting the body
 * to the type each one expects. Other names do nothing.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using msg;
using AssemblyCSharp;


public class ArtifactCommand : SimpleCommand {

	private ArtifactProxy proxy;

	public override void Execute (INotification notification)
	{

		object Body = notification.Body;

		string Name = notification.Name;
		// The proxy is looked up by name on the first Execute and reused while this command
		// instance lives.
		if(proxy == null)
		{
			proxy = Facade.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;
		}


		switch (Name)
		{

		case CommandName.sArtifactGetInfo:
			proxy.sGetSB();
			break;

		case CommandName.sArtifactAddExp:
			proxy.sAddSBExp((addShenbingExp)Body);
			break;

        case CommandName.sArtifactAddExpAuto:
            proxy.sAutoAddSBExp((int)Body);
            break;

		case CommandName.sArtifactOpen:
			proxy.sOpenSB((Int)Body);
			break;
		}
    }
}
