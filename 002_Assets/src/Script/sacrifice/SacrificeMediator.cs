/*
 * Refreshes SacrificeWindow's info panel whenever ball info arrives. Its only interest is
 * R_SACRIFICE_BALL_INFO, which SacrificePorxy sends after copying the reply into SacrificeUtil.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 祭坛祭祀窗口的 mediator: 球的信息到了就刷新下面的祭祀信息
/// </summary>
public class SacrificeMediator : Mediator
{
	public new const string NAME = "SacrificeMediator";

	public SacrificeMediator(object view) : base(NAME, view) { }

	public override IList<string> ListNotificationInterests()
	{
		return new List<string> { NotiConst.R_SACRIFICE_BALL_INFO };
	}

	public override void HandleNotification(INotification notification)
	{
		(ViewComponent as SacrificeWindow).UpdateInfo();
	}
}
