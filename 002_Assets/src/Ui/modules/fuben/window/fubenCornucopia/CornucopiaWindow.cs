/*
 * On start it saves itself as the static instance, builds the pot choice panel and registers a
 * CornucopiaMediator. Notifications then reach the choose and showGame methods. destroy undoes all
 * three.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 聚宝盆副本窗口: 选一个盆 (铜/银/金, ChooseCorWindow) 后进入
/// </summary>
public class CornucopiaWindow : Window
{
	public static CornucopiaWindow instance;

	private CornucopiaMediator mediator;
	private ChooseCorWindow choosePanel;

	protected override void OnStart()
	{
		instance = this;
		setSize(1000, 570);
		gameObject.name = "fubenCornucopia";
		choosePanel = UICreate.create<ChooseCorWindow>(content);
		mediator = new CornucopiaMediator(this);
		// Without registering, corSelectPeng and showCorGamePanel never reach this window.
		AppFacade.getInstance().RegisterMediator(mediator);
	}

	/// <summary>点了一个盆 (1 铜, 2 银, 3 金)</summary>
	public void choose(int index)
	{
		choosePanel.choose(index);
	}

	/// <summary>选盆的答复: 选盆的面板让给游戏 (游戏的面板不在源码里)</summary>
	public void showGame()
	{
		choosePanel.gameObject.SetActive(false);
	}

	public override void destroy()
	{
		instance = null;
		// The mediator is removed by name so a closed window gets no more notifications, and a
		// later window can register again under the same name.
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		choosePanel.dispose();
		base.destroy();
	}
}
