/*
 * PureMVC command that looks up the registered WordBossProxy and forwards "sEnterWorldBoss" to its
 * send method; other names do nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class WorldBossCommand : SimpleCommand {
	public override void Execute(INotification notification){
		object data = notification.Body;
		string name = notification.Name;
		WordBossProxy wpro = Facade.RetrieveProxy(WordBossProxy.NAME) as WordBossProxy;

		switch(name){
			case "sEnterWorldBoss":		wpro.sEnterWorldBoss();			break;
		}
	}
}
