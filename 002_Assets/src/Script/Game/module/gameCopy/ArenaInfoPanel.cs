/*
 * Arena copy info panel that keeps all of the base-class layout and only supplies its mediator,
 * which the base registers once the atlas has loaded and removes on destroy.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

/// <summary>
/// 竞技场信息界面
/// </summary>
public class ArenaInfoPanel : BaseCopyInfoPanel {
	protected override void registerMediator() {
		AppFacade.getInstance().RegisterMediator(new ArenaInfoMediator(this));
	}
	
	protected override void removeMediator() { 
		AppFacade.getInstance().RemoveMediator(ArenaInfoMediator.NAME);
	}

}
